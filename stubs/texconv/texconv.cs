// Stands in for Windows-only texconv.exe: -y -m N -o folder file keeps N mip levels of a DDS file.
using System;
using System.IO;

internal static class TexConv
{
    static void Main(string[] args)
    {
        var dds = File.ReadAllBytes(args[5]);
        int levels = int.Parse(args[2]);
        int height = BitConverter.ToInt32(dds, 12);
        int width = BitConverter.ToInt32(dds, 16);
        int size = 128;

        for (int level = 0; level < levels; level++)
        {
            // DXT1 to DXT5: 4x4 blocks of 8 bytes (DXT1) or 16.
            if ((dds[80] & 4) != 0)
                size += (width + 3) / 4 * ((height + 3) / 4) * (dds[87] == '1' ? 8 : 16);
            else
                size += (width * BitConverter.ToInt32(dds, 88) + 7) / 8 * height;
            width = Math.Max(1, width / 2);
            height = Math.Max(1, height / 2);
        }

        Array.Resize(ref dds, size);
        BitConverter.GetBytes(levels).CopyTo(dds, 28);
        File.WriteAllBytes(Path.Combine(args[4], Path.GetFileNameWithoutExtension(args[5]) + ".dds"), dds);
    }
}
