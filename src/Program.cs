/*
 * Entry point that runs MipKiller.Main.Run on a single-threaded apartment thread.
 */
using System;

namespace MipKiller
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            MipKiller.Main.Run();
        }
    }
}
