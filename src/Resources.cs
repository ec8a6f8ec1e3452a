/*
 * Exposes the embedded texconv.exe resource as a byte array, copying the whole manifest stream
 * into a fresh array on every property read.
 */
using System.IO;

namespace MipKiller.My.Resources
{
    internal static class Resources
    {
        internal static byte[] texconv
        {
            get
            {
                var bytes = new MemoryStream();
                typeof(Resources).Assembly.GetManifestResourceStream("texconv.exe").CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
