/*
 * Sets up a MySQL install for one test and tears it down afterwards. The constructor finds the
 * stubs folder and puts it first on PATH. It points NET_MY_INI and NETSH_RULES at this install's
 * my.ini and rules file, then runs setup-install to create the install and start its server. Tests
 * read the server's pid and run SQL through the install's own mysql.exe. Dispose stops the service
 * and deletes the whole folder.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace MySQLConfigurator.Tests
{
    // A stand-in install made by stubs/setup-install, its server running, with stubs/ on PATH and the
    // settings that the NET and netsh stand-ins read pointing at it.
    internal sealed class StandInInstall : IDisposable
    {
        public const string Password = "s3cret'pw";
        /// <summary>
        /// Read once when the type loads, so every constructor puts stubs in front of the same PATH
        /// instead of in front of an earlier prefix.
        /// </summary>
        private static readonly string OriginalPath = Environment.GetEnvironmentVariable("PATH");
        public readonly string Folder = FormDriver.NewFolder();
        public readonly string Ini;
        public readonly string Rules;

        public StandInInstall(string name, int port)
        {
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a folder holds a stubs directory.
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
            {
                stubs = Path.GetDirectoryName(stubs);
            }

            stubs = Path.Combine(stubs, "stubs");
            Ini = Path.Combine(Folder, name, "my.ini");
            Rules = Path.Combine(Folder, "firewall-rules");
            // The colon separator makes this a Unix PATH.
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + OriginalPath);
            Environment.SetEnvironmentVariable("NET_MY_INI", Ini);
            Environment.SetEnvironmentVariable("NETSH_RULES", Rules);
            // setup-install takes the install folder, the root password and the port, in that
            // order.
            Run(Path.Combine(stubs, "setup-install"), $"\"{Path.GetDirectoryName(Ini)}\" \"{Password}\" {port}");
        }

        public string ServerPid => File.ReadAllText(Path.Combine(Path.GetDirectoryName(Ini), "mysqld.pid"));

        public string Sql(string sql)
        {
            // -N drops column headers, so the output holds only rows with tab-separated columns.
            return Run(Path.Combine(Path.GetDirectoryName(Ini), "bin", "mysql.exe"), $"-uroot \"-p{Password}\" -N -e \"{sql}\"");
        }

        private static string Run(string cmd, string args)
        {
            var p = Process.Start(new ProcessStartInfo(cmd, args) { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before waiting, because a full pipe would block
            // the child and the wait would never end.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }

        public void Dispose()
        {
            // Stops the server through the NET script, which finds it through NET_MY_INI. That
            // variable is therefore cleared only after this call.
            Run("NET", "stop MySQL");
            Environment.SetEnvironmentVariable("NET_MY_INI", null);
            Directory.Delete(Folder, true);
        }
    }
}
