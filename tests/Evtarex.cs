using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace evtarex.Tests
{
    /// <summary>
    /// Runs the real evtarex.exe, which the project reference copies beside the test exe, with Mono.
    /// </summary>
    static class Evtarex
    {
        internal static readonly string Ordner = AppDomain.CurrentDomain.BaseDirectory;
        internal static readonly string NormDE = Path.Combine(Ordner, "IK_EC2_02_de.sikdb");

        /// <summary>
        /// Writes the input lines, runs the mode and returns what the program printed; the output
        /// file's lines, or null when it wrote none, come back in ausgabe.
        /// </summary>
        internal static string Run(string modus, string[] eingabe, out string[] ausgabe, string[] args = null)
        {
            string inFile = Path.GetTempFileName();
            string outFile = inFile + ".out";
            File.WriteAllLines(inFile, eingabe);
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Ordner, "evtarex.exe") + "\" "
                + (args != null ? string.Join(" ", args) : modus + " \"" + inFile + "\" \"" + outFile + "\""))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                StandardOutputEncoding = System.Text.Encoding.UTF8,
                WorkingDirectory = Ordner
            };
            // Mono writes the console in the charset that LANG names, ASCII without one.
            start.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (Process p = Process.Start(start))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                ausgabe = File.Exists(outFile) ? File.ReadAllLines(outFile) : null;
                File.Delete(inFile);
                File.Delete(outFile);
                return text;
            }
        }

        /// <summary>
        /// The value of one "key value" line of a -p output.
        /// </summary>
        internal static string Wert(string[] zeilen, string schluessel)
        {
            return zeilen.First(z => z.StartsWith(schluessel + " ")).Substring(schluessel.Length + 1);
        }

        internal static string[] Suche(params string[] eingabe)
        {
            string[] ausgabe;
            Run("-f", eingabe, out ausgabe);
            return ausgabe;
        }
    }
}
