/*
 * Extracts the embedded texconv tool into a relative "bin" folder if it isn't already there, lets
 * the user pick a .dds file, and runs texconv on it, blocking until it exits. Output goes to the
 * chosen file's own folder. Any exception ends the run and is written to a log file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using MipKiller.My.Resources;

namespace MipKiller
{
    internal static class Main
    {
        public const string TexConvFilename = "bin\\texconv.exe";

        [STAThread]
        public static void Run()
        {
            try
            {
                if (!Directory.Exists("bin"))
                    Directory.CreateDirectory("bin");

                if (!File.Exists(TexConvFilename))
                    File.WriteAllBytes(TexConvFilename, Resources.texconv);

                var dlg = new OpenFileDialog();
                dlg.Filter = "DirectDraw Surface (*.dds)|*.dds";

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    var outDir = Path.GetDirectoryName(dlg.FileName);
                    // For a drive root such as "C:\", the trailing backslash would escape the
                    // closing quote on the command line, so "." is appended to give "C:\.".
                    if (outDir != null && outDir.EndsWith("\\"))
                        outDir += ".";

                    // For texconv, -y allows overwriting, so the source file itself can be
                    // replaced; -m 1 keeps one mip level.
                    var args = "-y -m 1 -o" + " \"" + outDir + "\"" +
                        " \"" + dlg.FileName + "\"";

                    var proc_info = new ProcessStartInfo(TexConvFilename, args);

                    Console.WriteLine("args: " + args);

                    using (var proc = Process.Start(proc_info))
                        proc.WaitForExit();

                    Console.WriteLine("Done.");
                } else
                {
                    Console.WriteLine("Canceled.");
                }
            }
            catch (Exception ex)
            {
                // WriteAllText replaces the log, so only the latest failure is kept.
                File.WriteAllText("mipkiller log.txt", ex.ToString() + "\r\n\r\n");
            }
        }
    }
}
