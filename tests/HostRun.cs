using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace CarShopCS.Tests
{
    // Runs a fresh host on the mod's build, as a player would, and gives back what it printed.
    static class HostRun
    {
        /// <summary>
        /// The tests run from a folder one level below the build, so the build is the parent of the
        /// base directory.
        /// </summary>
        static readonly string build = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
        public static readonly string Shipped = Path.Combine(build, "scripts", "CarShop.ini");

        // The mod with the shipped CarShop.ini, or with the text of another.
        public static string Run(string ini, params string[] commands)
        {
            // Each run gets its own scripts folder, so no two runs share an ini or the mod's copy.
            string scripts = Path.Combine(Path.GetTempPath(), "carshop-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(scripts);
            File.Copy(Path.Combine(build, "scripts", "CarShop.net.dll"), Path.Combine(scripts, "CarShop.net.dll"));
            File.WriteAllText(Path.Combine(scripts, "CarShop.ini"), ini ?? File.ReadAllText(Shipped));
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(build, "Host.exe") + "\" \"" + scripts + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using (Process host = Process.Start(start))
            {
                // The host reads one command per line, and closing the input ends its list of
                // commands.
                host.StandardInput.Write(string.Join("\n", commands) + "\n");
                host.StandardInput.Close();
                // Output is read while the host runs, so a full output pipe cannot stall it before
                // the timeout.
                Task<string> output = host.StandardOutput.ReadToEndAsync();
                if (!host.WaitForExit(30000)) host.Kill();  // the game hangs
                // After a kill, this waits for the exit so the folder can be deleted and the
                // output is complete.
                host.WaitForExit();
                Directory.Delete(scripts, true);
                return output.Result;
            }
        }
    }
}
