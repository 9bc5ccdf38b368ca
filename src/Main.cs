/*
 * Finds an installed MySQL server, shows chosen [mysqld] settings from its my.ini, and on save
 * writes them back, restarts the service, opens the firewall port and grants remote root access.
 * Main_Load probes fixed install folders in priority order and sets the shared fields iniFile,
 * exeFile, MySQLVersion and MySQLServiceName, which every later step reads; the browse button can
 * replace them. LoadPage checks the ini and fills the controls from it. The restart button writes
 * the ini, with a backup, before running a chain of command-line steps that stops at the first
 * failure. External tools run through Execute, which merges the output text, or
 * ExecuteWithFeedback, which returns the exit code and logs failures.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace MySQLConfigurator
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fields are set before InitializeComponent, so nothing reads a null path. Main_Load then
        /// runs when the form first loads and replaces these defaults, including the all-false
        /// firewall profile.
        /// </summary>
        public Main()
        {
            Load += new EventHandler(Main_Load);
            iniFile = "";
            exeFile = "";
            MySQLVersion = "";
            MySQLServiceName = "";
            ManuallySelectedIni = false;
            Invalidated += Main_Invalidated;
            myFirewallProfile = new FirewallProfile();
            InitializeComponent();
        }

        /// <summary>
        /// Holds which firewall profiles are both active and enabled, as filled in by
        /// FetchFirewallProfile. IsPrivateOrDomainEnabled is derived from the other flags rather
        /// than read on its own.
        /// </summary>
        public class FirewallProfile
        {
            public bool IsPrivateOrDomainEnabled;
            public bool PublicProfile;
            public bool PrivateProfile;
            public bool DomainProfile;

            // Constructor to initialize the boolean fields to false
            public FirewallProfile()
            {
                IsPrivateOrDomainEnabled = false;
                PublicProfile = false;
                PrivateProfile = false;
                DomainProfile = false;
            }
        }

        /// <summary>
        /// Candidate paths for one server version. An empty or unset path makes the later
        /// File.Exists checks fail, which is how a version with no install is skipped.
        /// </summary>
        public struct MySQLFilePath
        {
            public string iniFile64Bit;
            public string iniFile32Bit;
            public string exeFile64Bit;
            public string exeFile32Bit;
            public string sql_mode;
        }

        /// <summary>
        /// Filled in Main_Load. btnBrowse_Click later reads their exe paths, so a version whose
        /// folder was not found leaves a null exe path there.
        /// </summary>
        private MySQLFilePath MySQL50;
        private MySQLFilePath MySQL57;
        private MySQLFilePath MySQL80;
        private MySQLFilePath MySQL84;
        private MySQLFilePath MySQL846;
        /// <summary>
        /// Shared state read by every step. MySQLVersion is compared as a literal string: "5.0",
        /// "5.7", "8.0", "8.4" or "8.4.6".
        /// </summary>
        private string iniFile;
        private string exeFile;
        private string MySQLVersion;
        private string MySQLServiceName;

        private bool ManuallySelectedIni;
        private FirewallProfile myFirewallProfile;

        private string DetermineMySqlBitVersion()
        {
            string result = default;

            return result;
        }

        /// <summary>
        /// A blank or all-space password stops here before anything is written. WriteINIFile runs
        /// before the password is checked, so the ini changes and their backup stay on disk even
        /// when a later step fails.
        /// </summary>
        private void btnRestartMySQL_Click(object sender, EventArgs e)
        {
            txtRootPassword.Text = txtRootPassword.Text.Trim();
            if (txtRootPassword.Text.Length == 0)
            {
                _ = MessageBox.Show("Please enter your MySQL Root Password", "DalreVik", MessageBoxButtons.OK);
                txtRootPassword.Focus();
                return;
            }

            WriteINIFile();
            Cursor = Cursors.WaitCursor;
            try
            {
                // The && chain runs each step only if the one before returned true. Example: a
                // wrong password makes ValidatePassword return false, so the service is not
                // restarted and the firewall and grants are left alone. Each step shows its own
                // message on failure.
                bool success = ValidatePassword() && RestartMySQLService() && OpenFirewall() && AllowRemoteAccess();
                if (success)
                {
                    _ = MessageBox.Show("All operations completed successfully.", "DalreVik", MessageBoxButtons.OK);
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // Runs whether the chain succeeded or not, so the form shows what is now in the ini
            // file.
            LoadPage();
        }

        // Restart MySQL service using the service name (no hard-coded name) and wait until restart finishes.
        private bool RestartMySQLService()
        {
            bool rslt = default;
            try
            {
                // Stop then start the detected service name.
                Execute("NET", $"Stop {MySQLServiceName}");
                string r = Execute("NET", $"START {MySQLServiceName}");

                if (r.Contains("started successfully") == false)
                {
                    _ = MessageBox.Show($"Restart MySQL Service result = {r}", "MySQL Service", MessageBoxButtons.OK);
                    rslt = false;
                }
                else
                {
                    rslt = true;
                }
            }
            catch (Exception ex)
            {
                _ = MessageBox.Show($"Problem restarting MySQL Service at {MySQLServiceName}. Restart manually.", "DalreVik", MessageBoxButtons.OK);
            }

            return rslt;
        }

        /// <summary>
        /// The fixed-name rule is always deleted first, so repeated saves leave at most one copy.
        /// When the checkbox is cleared, the rule is simply removed and the method returns true.
        /// The added rule allows inbound TCP 3306 on the Private and Domain profiles only. The
        /// netsh output must contain "ok", ignoring case, to count as success.
        /// </summary>
        private bool OpenFirewall()
        {
            bool rslt;
            string result = "";
            result = Execute("netsh", @"advfirewall firewall delete rule name=""MySQL Server For GALMEVIO""");
            if (chkWindowsFirewall.Checked == true)
            {
                result = Execute("netsh", @"advfirewall firewall add rule name=""MySQL Server For GALMEVIO"" dir=In action=allow protocol=tcp localport=3306 profile=Private,Domain");
                if (result.ToLower().Contains("ok") == false)
                {
                    _ = MessageBox.Show(result, "DalreVik", MessageBoxButtons.OK);
                    rslt = false;
                    return rslt;
                }
            }

            rslt = true;
            return rslt;
        }

        /// <summary>
        /// Runs "show tables" against the mysql database with the given root password. Only output
        /// containing "access denied", ignoring case, returns false; any other output counts as
        /// success.
        /// </summary>
        private bool ValidatePassword()
        {
            bool rslt;
            string result;
            // check to see if a valid database password was entered
            string passwordArg = QuoteArgument("-p" + txtRootPassword.Text.Trim());
            result = Execute(exeFile, $@"-uroot {passwordArg} mysql -e ""show tables""");
            if (result.ToLower().Contains("access denied"))
            {
                _ = MessageBox.Show("MYSQL Access Denied - most likey Invalid root password", "DalreVik", MessageBoxButtons.OK);
                rslt = false;
            }
            else
            {
                rslt = true;
            }

            return rslt;
        }

        // Allow remote access to the entire server for MySQL - not just for DalreVik databases.
        private bool AllowRemoteAccess()
        {
            string result = "";
            bool rslt = false;
            string password = txtRootPassword.Text.Trim();
            string passwordArg = QuoteArgument("-p" + password);
            string sqlPassword = EscapeSqlLiteral(password);

            // Build SQL for 8.0 / 8.4 / 8.4.6 (single string, semicolons between statements)
            string sqlBlock = $@"CREATE USER IF NOT EXISTS 'root'@'%' IDENTIFIED WITH mysql_native_password BY '{sqlPassword}'; " +
                              $@"GRANT ALL PRIVILEGES ON *.* TO 'root'@'%' WITH GRANT OPTION; FLUSH PRIVILEGES;";

            string args = $@"-uroot {passwordArg} -e {QuoteArgument(sqlBlock)}";

            // Only these three literal strings take the CREATE USER path. "5.0", "5.7" and any
            // other value take the GRANT ... IDENTIFIED BY form below.
            if (MySQLVersion == "8.0" || MySQLVersion == "8.4" || MySQLVersion == "8.4.6")
            {
                // The int exit code is turned into a string and compared with "0". The -1 returned
                // when the process cannot start also counts as failure.
                result = ExecuteWithFeedback(exeFile, args).ToString();
                if (result.Trim() != "0")
                {
                    rslt = false;
                }
                else
                {
                    rslt = true;
                }
            }
            else // older behaviour for 5.x
            {
                string grantSql = $"GRANT ALL PRIVILEGES On *.* To 'root'@'%' IDENTIFIED BY '{sqlPassword}' WITH GRANT OPTION; FLUSH PRIVILEGES;";
                // The mysql client prints nothing for a successful GRANT and FLUSH run with -e.
                // Any returned text, including merged error output, is shown and treated as
                // failure.
                result = Execute(exeFile, $@"-uroot {passwordArg} mysql  -e {QuoteArgument(grantSql)}");
                if (result.Trim() != "")
                {
                    _ = MessageBox.Show(result, "DalreVik", MessageBoxButtons.OK);
                    rslt = false;
                }
                else
                {
                    rslt = true;
                }
            }

            return rslt;
        }

        // Quote a single command-line argument following the Windows argument parsing rules.
        private static string QuoteArgument(string value)
        {
            var sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    // Backslashes are only counted here. How many to write depends on the next
                    // character, so they are held until it is seen.
                    backslashes++;
                    continue;
                }

                if (c == '"')
                {
                    // Before a quote, 2n+1 backslashes yield n literal backslashes followed by a
                    // literal quote.
                    sb.Append('\\', backslashes * 2 + 1);
                    sb.Append('"');
                }
                else
                {
                    // Before any other character, backslashes have no special meaning and are
                    // written as they are.
                    sb.Append('\\', backslashes);
                    sb.Append(c);
                }

                backslashes = 0;
            }

            // Backslashes at the very end come just before the closing quote, so they are doubled.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        // Escape a value for use inside a single-quoted MySQL string literal.
        private static string EscapeSqlLiteral(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Output is returned as all of stdout followed by all of stderr, not interleaved, and with
        /// no exit code. Callers decide success by searching this text. UseShellExecute must be
        /// false for the streams to be redirected.
        /// </summary>
        private string Execute(string cmd, string args)
        {
            using var p = new Process();
            var pstart = new ProcessStartInfo(cmd, args);
            pstart.UseShellExecute = false;
            pstart.RedirectStandardOutput = true;
            pstart.RedirectStandardError = true;
            pstart.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo = pstart;
            p.Start();
            string stdoutOutput, stderrOutput;
            using (var stdoutReader = p.StandardOutput)
            {
                stdoutOutput = stdoutReader.ReadToEnd();
            }

            using (var stderrReader = p.StandardError)
            {
                stderrOutput = stderrReader.ReadToEnd();
            }

            return stdoutOutput + stderrOutput;
        }

        // Run a command and provide detailed feedback + logging
        private int ExecuteWithFeedback(string cmd, string args)
        {
            var output = new StringBuilder();
            var error = new StringBuilder();
            var LogLocation = @"C:\ProgramData\DalreVik\MySQLConfiguratorError.log";

            using (var process = new Process())
            {
                process.StartInfo.FileName = cmd;
                process.StartInfo.Arguments = args;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.CreateNoWindow = true;

                // Data is null once the stream ends, so only real lines are appended.
                process.OutputDataReceived += (sender, e) => { if (e.Data != null) output.AppendLine(e.Data); };
                process.ErrorDataReceived += (sender, e) => { if (e.Data != null) error.AppendLine(e.Data); };

                try
                {
                    process.Start();
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();
                    process.WaitForExit();

                    string outputText = output.ToString();
                    string errorText = error.ToString();

                    if (process.ExitCode != 0)
                    {
                        // Show clean message to user
                        _ = MessageBox.Show(
                            $"❌ Command failed:\r\n{errorText}",
                            "MySQL Command Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error
                        );

                        // Log the error detail (arguments may contain credentials)
                        string logDetail =
                            $"[{DateTime.Now}] ERROR executing: {cmd} (arguments omitted)\r\n" +
                            $"{errorText}\r\n";
                        // Creates the log folder if needed; this does nothing when it already
                        // exists.
                        new FileInfo(LogLocation).Directory.Create();
                        File.AppendAllText(LogLocation, logDetail);
                    }

                    return process.ExitCode;
                }
                catch (Exception ex)
                {
                    // Show concise error to user
                    _ = MessageBox.Show(
                        $"❌ Process execution error:\r\n{ex.Message}",
                        "Execution Error",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );

                    // Log exception details (arguments may contain credentials)
                    string logDetail =
                        $"[{DateTime.Now}] EXCEPTION executing: {cmd} (arguments omitted)\r\n" +
                        $"{ex}\r\n";
                    new FileInfo(LogLocation).Directory.Create();
                    File.AppendAllText(LogLocation, logDetail);
                    return -1;
                }
            }
        }

        /// <summary>
        /// Detection is first match wins, in this order: 8.4.6, 8.4, 8.0, 5.7 32-bit, 5.7 64-bit,
        /// 5.0 64-bit, 5.0 32-bit. When nothing is found, the paths stay empty with version "5.0"
        /// and service "MySQL", and LoadPage then asks the user to browse.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            // Populate the structure with INI file paths
            MySQL50.iniFile32Bit = "C:\\Program Files (x86)\\MySQL\\MySQL Server 5.0\\my.ini";
            MySQL50.iniFile64Bit = "C:\\ProgramData\\MySQL\\MySQL Server 5.0\\my.ini";
            MySQL50.exeFile32Bit = "C:\\Program Files (x86)\\MySQL\\MySQL Server 5.0\\bin\\mysql.exe";
            MySQL50.exeFile64Bit = "C:\\Program Files\\MySQL\\MySQL Server 5.0\\bin\\mysql.exe";

            MySQL57.iniFile32Bit = "C:\\Program Files (x86)\\MySQL\\MySQL Server 5.7\\my.ini";
            MySQL57.iniFile64Bit = "C:\\ProgramData\\MySQL\\MySQL Server 5.7\\my.ini";
            MySQL57.exeFile32Bit = "C:\\Program Files (x86)\\MySQL\\MySQL Server 5.7\\bin\\mysql.exe";
            MySQL57.exeFile64Bit = "C:\\Program Files\\MySQL\\MySQL Server 5.7\\bin\\mysql.exe";

            // A custom folder install wins over the standard 8.4 layout for the MySQL846 entry.
            if (Directory.Exists(@"C:\mysql846"))
            {
                // Custom Install
                MySQL846.iniFile32Bit = ""; // no longer a 32-bit version
                MySQL846.iniFile64Bit = "C:\\mysql846\\my.ini";
                MySQL846.exeFile32Bit = ""; // no longer a 32-bit version
                MySQL846.exeFile64Bit = "C:\\mysql846\\bin\\mysql.exe";
                MySQL846.sql_mode = "ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,ALLOW_INVALID_DATES";
            }
            else
            {
                // Default Install
                MySQL846.iniFile32Bit = ""; // no longer a 32-bit version
                MySQL846.iniFile64Bit = "C:\\ProgramData\\MySQL\\MySQL Server 8.4\\my.ini";
                MySQL846.exeFile32Bit = ""; // no longer a 32-bit version
                MySQL846.exeFile64Bit = "C:\\Program Files\\MySQL\\MySQL Server 8.4\\bin\\mysql.exe";
                MySQL846.sql_mode = "ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,ALLOW_INVALID_DATES";
                // If the ProgramData ini is missing, My.ini in the program folder is tried. If
                // neither exists, the path is emptied so File.Exists rejects it below. The default
                // MySQL846 entry uses the same paths as MySQL84, so a standard 8.4 install is
                // picked up here first.
                if (!File.Exists(MySQL846.iniFile64Bit))
                {
                    MySQL846.iniFile64Bit = "";
                    if (Directory.Exists(@"C:\Program Files\MySQL\MySQL Server 8.4") == true && File.Exists(@"C:\Program Files\MySQL\MySQL Server 8.4\My.ini") == true)
                        MySQL846.iniFile64Bit = @"C:\Program Files\MySQL\MySQL Server 8.4\My.ini";
                }
            }

            // MySQL84 is filled only when an 8.4 folder exists. Otherwise its fields stay null and
            // File.Exists(null) returns false, so it is skipped in the chain below.
            if (Directory.Exists(@"C:\ProgramData\MySQL\MySQL Server 8.4") || Directory.Exists(@"C:\Program Files\MySQL\MySQL Server 8.4"))
            {
                MySQL84.iniFile32Bit = ""; // no longer a 32-bit version
                MySQL84.iniFile64Bit = "C:\\ProgramData\\MySQL\\MySQL Server 8.4\\my.ini";
                MySQL84.exeFile32Bit = ""; // no longer a 32-bit version
                MySQL84.exeFile64Bit = "C:\\Program Files\\MySQL\\MySQL Server 8.4\\bin\\mysql.exe";
                MySQL84.sql_mode = "ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,ALLOW_INVALID_DATES";
                if (!File.Exists(MySQL84.iniFile64Bit))
                {
                    MySQL84.iniFile64Bit = "";
                    if (Directory.Exists(@"C:\Program Files\MySQL\MySQL Server 8.4") == true && File.Exists(@"C:\Program Files\MySQL\MySQL Server 8.4\My.ini") == true)
                        MySQL84.iniFile64Bit = @"C:\Program Files\MySQL\MySQL Server 8.4\My.ini";
                }
            }

            if (Directory.Exists(@"C:\ProgramData\MySQL\MySQL Server 8.0") || Directory.Exists(@"C:\Program Files\MySQL\MySQL Server 8.0"))
            {
                MySQL80.iniFile32Bit = ""; // no longer a 32-bit version
                MySQL80.iniFile64Bit = "C:\\ProgramData\\MySQL\\MySQL Server 8.0\\my.ini";
                MySQL80.exeFile32Bit = ""; // no longer a 32-bit version
                MySQL80.exeFile64Bit = "C:\\Program Files\\MySQL\\MySQL Server 8.0\\bin\\mysql.exe";
                MySQL80.sql_mode = "ERROR_FOR_DIVISION_BY_ZERO,NO_ENGINE_SUBSTITUTION,ALLOW_INVALID_DATES";
                if (!File.Exists(MySQL80.iniFile64Bit))
                {
                    MySQL80.iniFile64Bit = "";
                    if (Directory.Exists(@"C:\Program Files\MySQL\MySQL Server 8.0") == true && File.Exists(@"C:\Program Files\MySQL\MySQL Server 8.0\My.ini") == true)
                        MySQL80.iniFile64Bit = @"C:\Program Files\MySQL\MySQL Server 8.0\My.ini";
                }
            }

            // With a standard 8.4 install this branch wins, because MySQL846 holds the same ini
            // path. The version becomes "8.4.6" while the service name falls back to MySQL84.
            if (File.Exists(MySQL846.iniFile64Bit))
            {
                iniFile = MySQL846.iniFile64Bit;
                exeFile = MySQL846.exeFile64Bit;
                MySQLVersion = "8.4.6";
                MySQLServiceName = Directory.Exists(@"C:\mysql846") ? "MySQL846" : "MySQL84"; // a default install runs as MySQL84
                Text = "MySQL (8.4.6) / DalreVik Configuration Utility";
            }
            else if (File.Exists(MySQL84.iniFile64Bit))
            {
                iniFile = MySQL84.iniFile64Bit;
                exeFile = MySQL84.exeFile64Bit;
                MySQLVersion = "8.4";
                MySQLServiceName = "MySQL84";
                Text = "MySQL (8.4) / DalreVik Configuration Utility";
            }
            else if (File.Exists(MySQL80.iniFile64Bit))
            {
                iniFile = MySQL80.iniFile64Bit;
                exeFile = MySQL80.exeFile64Bit;
                MySQLVersion = "8.0";
                MySQLServiceName = "MySQL80";
                Text = "MySQL (8.0) / DalreVik Configuration Utility";
            }
            else if (File.Exists(MySQL57.iniFile32Bit))
            {
                iniFile = MySQL57.iniFile32Bit;
                exeFile = MySQL57.exeFile32Bit;
                MySQLVersion = "5.7";
                MySQLServiceName = "MySQL57";
                Text = "MySQL (5.7) / DalreVik Configuration Utility";
            }
            else if (File.Exists(MySQL57.iniFile64Bit))
            {
                iniFile = MySQL57.iniFile64Bit;
                exeFile = MySQL57.exeFile64Bit;
                MySQLVersion = "5.7";
                MySQLServiceName = "MySQL57";
                Text = "MySQL (5.7 - 64) / DalreVik Configuration Utility";
            }
            else if (File.Exists(MySQL50.iniFile64Bit))
            {
                iniFile = MySQL50.iniFile64Bit;
                exeFile = MySQL50.exeFile64Bit;
                MySQLVersion = "5.0";
                Text = "MySQL (5.0 - 64) / DalreVik Configuration Utility";
                MySQLServiceName = "MySQL"; // 5.0 service name default
            }
            else if (File.Exists(MySQL50.iniFile32Bit))
            {
                iniFile = MySQL50.iniFile32Bit;
                exeFile = MySQL50.exeFile32Bit;
                MySQLVersion = "5.0";
                MySQLServiceName = "MySQL";
                Text = "MySQL (5.0) / DalreVik Configuration Utility";
            }
            else
            {
                iniFile = "";
                exeFile = "";
                MySQLVersion = "5.0";
                MySQLServiceName = "MySQL";
                Text = "MySQL (5.0 Default) / DalreVik Configuration Utility";
            }

            // Warns only when a path was chosen but the client exe is missing. Loading continues
            // either way, and the restart steps later fail when they try to run it.
            if (exeFile.Length > 0 && !File.Exists(exeFile))
            {
                _ = MessageBox.Show("Cannot find " + exeFile, "DalreVik", MessageBoxButtons.OK);
            }

            // Read once at startup; null means the query failed. TimerStartup_Tick reports the
            // result later.
            myFirewallProfile = FetchFirewallProfile();
            LoadPage();
        }

        /// <summary>
        /// Any exception while reading the ini is caught and replaced by a generic message, so a
        /// bad file cannot stop the form from opening.
        /// </summary>
        private void LoadPage()
        {
            try
            {
                if (CheckForMYSQLINIFile()) // checks to make sure ini file is valid, set path info and populates ini webForm
                {
                    ReadINIFile();
                }
                else
                {
                    txtMySQLFile.Text = "";
                }
            }
            catch (Exception ex)
            {
                _ = Interaction.MsgBox("There was a problem loading the details. Please restart the application and try again.");
            }
        }

        /// <summary>
        /// On success the options panel is shown but the values panel is disabled until the manual
        /// edit button is pressed. The [mysqld] test is a case-insensitive substring search
        /// anywhere in the file, not a section parse.
        /// </summary>
        private bool CheckForMYSQLINIFile()
        {
            bool rslt;
            // File.Exists returns false for an empty path, so an undetected install ends up here.
            if (!File.Exists(iniFile))
            {
                pnlOptions.Visible = false;
                _ = MessageBox.Show(@"Please select location of my.ini file.  This Is located in your MySQL server program file directory", "Configurator", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                rslt = false;
            }
            // check to confirm valid MY.INI file
            else if (!DoesINIFileContain("[mysqld]"))
            {
                pnlOptions.Visible = false;
                _ = MessageBox.Show("No [mysqld] section. This doesn't appear to be a valid my.ini file.", "Configurator", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                rslt = false;
            }
            else
            {
                pnlOptions.Visible = true;
                pnlValues.Enabled = false;
                txtMySQLFile.Text = iniFile;
                rslt = true;
            }

            return rslt;
        }

        /// <summary>
        /// Missing keys show as empty boxes, because IniReadValue returns "". The additional memory
        /// pool value is read only for 5.0 or an unrecognised version. Other versions get a
        /// disabled box with a note, which WriteINIFile leaves unwritten.
        /// </summary>
        private void ReadINIFile()
        {
            var mysqlini = new IniFile(iniFile);
            txtMaxConnections.Text = mysqlini.IniReadValue("mysqld", "max_connections");

            txtBufferPoolSize.Text = mysqlini.IniReadValue("mysqld", "innodb_buffer_pool_size");

            // for MySQLVersion determine if we need to populate innodb_additional_mem_pool_size with values, N/A, or keep at current value.
            if (MySQLVersion == "5.0")
            {
                txtAdditionalMemPoolSize.Text = mysqlini.IniReadValue("mysqld", "innodb_additional_mem_pool_size");
            }
            else if (MySQLVersion == "5.7")
            {
                txtAdditionalMemPoolSize.Text = "Not available in 5.7";
                txtAdditionalMemPoolSize.Enabled = false;
            }
            else if (MySQLVersion == "8.0")
            {
                txtAdditionalMemPoolSize.Text = "Not available in 8.0";
                txtAdditionalMemPoolSize.Enabled = false;
            }
            else if (MySQLVersion == "8.4")
            {
                txtAdditionalMemPoolSize.Text = "Not available in 8.4";
                txtAdditionalMemPoolSize.Enabled = false;
            }
            else if (MySQLVersion == "8.4.6")
            {
                txtAdditionalMemPoolSize.Text = "Not available in 8.4.6";
                txtAdditionalMemPoolSize.Enabled = false;
            }
            else
            {
                txtAdditionalMemPoolSize.Text = mysqlini.IniReadValue("mysqld", "innodb_additional_mem_pool_size");
            }

            txtLogBufferSize.Text = mysqlini.IniReadValue("mysqld", "innodb_log_buffer_size");
            txtTmpTableSize.Text = mysqlini.IniReadValue("mysqld", "tmp_table_size");
            txtMaxPacketSize.Text = mysqlini.IniReadValue("mysqld", "max_allowed_packet");
            // For 5.0 and 5.7, a missing max_allowed_packet is shown as 1048576, and that shown
            // value is written to the ini on the next save.
            if (txtMaxPacketSize.Text == "")
            {
                if (MySQLVersion == "5.0" || MySQLVersion == "5.7")
                {
                    txtMaxPacketSize.Text = "1048576";                    
                }
                else if (MySQLVersion == "8.0 ") // changed to "8.0 " due to auto-upgrade bug in database on 8.0
                {
                    txtMaxPacketSize.Text = "524288000";
                }
            }

            // for skip-name-resolve determine if spot found... and N/A... etc...
            if (MySQLVersion == "5.0")
            {
                if (DoesINIFileContain("skip-name-resolve"))
                {
                    chkSkipNameResolve.Checked = true;
                }
                else
                {
                    chkSkipNameResolve.Checked = false;
                }
            }
            else
            {
                chkSkipNameResolve.Enabled = false;
            }
        }

        /// <summary>
        /// The backup name takes the tick count as a suffix, for example my.ini.123456.bak.
        /// File.Copy without overwrite throws if that name already exists. Each IniWriteValue call
        /// rereads and rewrites the whole file, and an empty box writes a "key=" line with no
        /// value.
        /// </summary>
        private void WriteINIFile()
        {
            // create a backup of my.ini first
            File.Copy(iniFile, iniFile + "." + System.Environment.TickCount + ".bak");

            var mysqlini = new IniFile(iniFile);
            mysqlini.IniWriteValue("mysqld", "max_connections", txtMaxConnections.Text.Trim());
            mysqlini.IniWriteValue("mysqld", "innodb_buffer_pool_size", txtBufferPoolSize.Text.Trim());
            // for MySQLVersion determine if we need to populate innodb_additional_mem_pool_size with values, N/A, or keep at current value.
            if (MySQLVersion == "5.0")
            {
                // Only 5.0 writes this key. For other versions the box holds explanatory text,
                // which must not go into the ini.
                mysqlini.IniWriteValue("mysqld", "innodb_additional_mem_pool_size", txtAdditionalMemPoolSize.Text.Trim());
            }

            mysqlini.IniWriteValue("mysqld", "innodb_log_buffer_size", txtLogBufferSize.Text.Trim());
            mysqlini.IniWriteValue("mysqld", "tmp_table_size", txtTmpTableSize.Text.Trim());
            mysqlini.IniWriteValue("mysqld", "max_allowed_packet", txtMaxPacketSize.Text.Trim());

            // for skip-name-resolve determine if spot found... and N/A... etc...
            if (MySQLVersion == "5.0")
            {
                if (chkSkipNameResolve.Checked == true)
                {
                    if (!DoesINIFileContain("skip-name-resolve"))
                    {
                        AddSkipNameResolve();
                    }
                }
                else
                {
                    if (DoesINIFileContain("skip-name-resolve"))
                    {
                        DeleteSkipNameResolve();
                    }
                }
            }
        }

        /// <summary>
        /// Case-insensitive substring search over the whole file text, used both for the [mysqld]
        /// check and the skip-name-resolve flag.
        /// </summary>
        private bool DoesINIFileContain(string key)
        {
            var configFile = File.OpenText(iniFile);
            string contents = configFile.ReadToEnd();
            configFile.Close();
            return contents.ToLower().Contains(key.ToLower());
        }

        /// <summary>
        /// Inserts the line right after each exact, case-sensitive "[mysqld]" in the text.
        /// WriteLine then adds one more line break at the end of the file.
        /// </summary>
        private void AddSkipNameResolve()
        {
            var configFile = File.OpenText(iniFile);
            string contents = configFile.ReadToEnd();
            configFile.Close();
            if (!contents.ToLower().Contains("skip-name-resolve"))
            {
                contents = contents.Replace("[mysqld]", @"[mysqld]" + "\r\n" + "skip-name-resolve");
                var configOutput = File.CreateText(iniFile);
                configOutput.WriteLine(contents);
                configOutput.Close();
            }
        }

        /// <summary>
        /// Removes only occurrences followed by CRLF. WriteLine adds a line break at the end of the
        /// rewritten file.
        /// </summary>
        private void DeleteSkipNameResolve()
        {
            var configFile = File.OpenText(iniFile);
            string contents = configFile.ReadToEnd();
            configFile.Close();
            if (contents.ToLower().Contains("skip-name-resolve"))
            {
                contents = contents.Replace(@"skip-name-resolve" + "\r\n", "");
                var configOutput = File.CreateText(iniFile);
                configOutput.WriteLine(contents);
                configOutput.Close();
            }
        }

        private void btnManualEdit_Click(object sender, EventArgs e)
        {
            // Unlocks the value boxes, which CheckForMYSQLINIFile disables on every load.
            pnlValues.Enabled = true;
        }

        /// <summary>
        /// Fills the boxes only; nothing reaches the ini until the restart button saves. When the
        /// version is empty, the user is asked for one, and only "8.4", "8.0", "5.7" or "5.0" is
        /// accepted; anything else, or a cancel, returns without changes.
        /// </summary>
        private void btnSetRecommendedValue_Click(object sender, EventArgs e)
        {
            // if MySQLVersion is empty ask for it

            if (MySQLVersion.Length == 0)
            {
                MySQLVersion = Interaction.InputBox("What version of MySQL are you using?" + "\r\n\r\n" + "Supply one of the following : 8.4, 8.0, 5.7, Or 5.0", "MySQL Version", "");
                if (MySQLVersion.Length > 0)
                {
                    if (MySQLVersion == "8.4" || MySQLVersion == "8.0" || MySQLVersion == "5.7" || MySQLVersion == "5.0")
                    {
                    }
                    else
                    {
                        _ = Interaction.MsgBox("The version you provided is not valid");
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            // For 8.x the additional memory pool box and skip-name-resolve are disabled.
            // WriteINIFile writes neither for these versions.
            if (MySQLVersion == "8.4.6" || MySQLVersion == "8.4" || MySQLVersion == "8.0")
            {
                txtMaxConnections.Text = "1900"; // same as 5.0 and 5.7
                txtLogBufferSize.Text = "16M"; // note for 5.0 and 5.7 this was 7M
                txtAdditionalMemPoolSize.Text = "Not available in " + MySQLVersion;
                txtAdditionalMemPoolSize.Enabled = false;
                txtBufferPoolSize.Text = "686M"; // same as 5.0 and 5.7
                txtTmpTableSize.Text = "205M"; // same as 5.0 and 5.7
                chkSkipNameResolve.Checked = false;
                chkSkipNameResolve.Enabled = false;
                Label14.Text = "Not Valid in MySQL 8";
                txtMaxPacketSize.Text = "524288000"; // for 5.0 and 5.7 this was 1048576
            }
            else
            {
                // Covers 5.0, 5.7 and any other version string. Only 5.7 disables the memory pool
                // box and skip-name-resolve; 5.0 and others get 15M and, for 5.0,
                // skip-name-resolve on.
                txtMaxConnections.Text = "1900";
                txtLogBufferSize.Text = "7M";
                if (MySQLVersion == "5.0")
                {
                    txtAdditionalMemPoolSize.Text = "15M";
                }
                else if (MySQLVersion == "5.7")
                {
                    txtAdditionalMemPoolSize.Text = "Not available in 5.7";
                    txtAdditionalMemPoolSize.Enabled = false;
                }
                else
                {
                    txtAdditionalMemPoolSize.Text = "15M";
                }

                txtBufferPoolSize.Text = "686M";
                txtTmpTableSize.Text = "205M";
                if (MySQLVersion == "5.0")
                {
                    chkSkipNameResolve.Checked = true;
                }
                else
                {
                    chkSkipNameResolve.Checked = false;
                }

                if (MySQLVersion == "5.7")
                {
                    chkSkipNameResolve.Checked = false;
                    chkSkipNameResolve.Enabled = false;
                    Label14.Text = "Not Valid in MySQL 5.7";
                }

                // Sets the same packet size as the 8.x branch, so ReadINIFile's 1048576 default is
                // replaced once saved.
                txtMaxPacketSize.Text = "524288000"; // for 5.0 and 5.7 this was 1048576
            }

            _ = MessageBox.Show("Recommended values assigned." + "\r\n\r\n" + "Now press SAVE CHANGES AND RESTART MYSQL SERVICE", "Configurator", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Version, service and exe are guessed from case-sensitive substrings of the chosen path,
        /// tested in order. Example: "...\Program Files\MySQL\MySQL Server 5.7\my.ini" hits the
        /// 64-bit 5.7 branch before the broader "MySQL Server 5.7" test. A path matching no branch
        /// keeps the previous version, service and exe.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                using (var openFileDialog1 = new System.Windows.Forms.OpenFileDialog() { InitialDirectory = @"C:\", Filter = "INI files (*.ini)|*.ini|All files (*.*)|*.*" })
                {
                    if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        iniFile = openFileDialog1.FileName;
                        string iniDir = Path.GetDirectoryName(iniFile);
                        ManuallySelectedIni = true;
                        if (iniFile.Contains("mysql846"))
                        {
                            MySQLVersion = "8.4.6";
                            MySQLServiceName = "MySQL846";
                            exeFile = MySQL846.exeFile64Bit;
                        }
                        else if (iniFile.Contains("Program Files\\MySQL\\MySQL Server 8.4") || iniFile.Contains("MySQL Server 8.4"))
                        {
                            MySQLVersion = "8.4";
                            MySQLServiceName = "MySQL84";
                            exeFile = MySQL84.exeFile64Bit;
                        }
                        else if (iniFile.Contains("Program Files\\MySQL\\MySQL Server 8.0") || iniFile.Contains("MySQL Server 8.0"))
                        {
                            MySQLVersion = "8.0";
                            MySQLServiceName = "MySQL80";
                            exeFile = MySQL80.exeFile64Bit;
                        }
                        else if (iniFile.Contains("Program Files\\MySQL\\MySQL Server 5.7"))
                        {
                            MySQLVersion = "5.7";
                            MySQLServiceName = "MySQL57";
                            exeFile = MySQL57.exeFile64Bit;
                        }
                        else if (iniFile.Contains("Program Files (x86)\\MySQL\\MySQL Server 5.7") || iniFile.Contains("MySQL Server 5.7"))
                        {
                            MySQLVersion = "5.7";
                            MySQLServiceName = "MySQL57";
                            exeFile = MySQL57.exeFile32Bit;
                        }
                        else if (iniFile.Contains("Program Files\\MySQL\\MySQL Server 5.0"))
                        {
                            MySQLVersion = "5.0";
                            MySQLServiceName = "MySQL";
                            exeFile = MySQL50.exeFile64Bit;
                        }
                        else if (iniFile.Contains("Program Files (x86)\\MySQL\\MySQL Server 5.0") || iniFile.Contains("MySQL Server 5.0"))
                        {
                            MySQLVersion = "5.0";
                            MySQLServiceName = "MySQL";
                            exeFile = MySQL50.exeFile32Bit;
                        }

                        // The exe from the path table may be null or absent. The fallbacks are
                        // then tried in order: next to the ini, its bin subfolder, then a fixed
                        // folder under the common application data folder. If none exists, the
                        // path is cleared.
                        if (!File.Exists(exeFile))
                        {
                            if (File.Exists(Path.Combine(iniDir, "mysql.exe")))
                            {
                                exeFile = Path.Combine(iniDir, "mysql.exe");
                            }
                            else if (File.Exists(Path.Combine(iniDir, "bin", "mysql.exe")))
                            {
                                exeFile = Path.Combine(iniDir, "bin", "mysql.exe");
                            }
                            else if (File.Exists(System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\RockGymPro", "mysql.exe")))
                            {
                                exeFile = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\RockGymPro", "mysql.exe");
                            }
                            else
                            {
                                exeFile = "";
                            }
                        }
                        // Both branches show the same message. When the path was cleared, the
                        // message names no file.
                        if (exeFile.Length == 0)
                        {
                            _ = MessageBox.Show("Cannot find " + exeFile, "DalreVik", MessageBoxButtons.OK);
                        }
                        else if (!File.Exists(exeFile))
                        {
                            _ = MessageBox.Show("Cannot find " + exeFile, "DalreVik", MessageBoxButtons.OK);
                        }

                        // Rechecks the chosen file and refills the form, or hides the options if
                        // it has no [mysqld].
                        LoadPage();
                    }
                }
            }
            catch (Exception ex)
            {
                _ = Interaction.MsgBox("Error Browsing : MySQLVersion : " + MySQLVersion + ",exeFile : " + exeFile + ",iniFile : " + iniFile);
            }
        }

        /// <summary>
        /// Late-bound COM query of the Windows firewall policy. CurrentProfileTypes is a bit mask;
        /// each bit the code tests must be active and have FirewallEnabled true for that same
        /// value. Bits 1, 2 and 4 set the Domain, Private and Public flags as assigned below.
        /// Example: a mask of 2 with the firewall on for it gives PrivateProfile and
        /// IsPrivateOrDomainEnabled true. Any failure returns null.
        /// </summary>
        private FirewallProfile FetchFirewallProfile()
        {
            FirewallProfile rslt;
            try
            {
                var fwPolicy2 = Interaction.CreateObject("HNetCfg.FwPolicy2", "");
                object currentProfileTypes = NewLateBinding.LateGet(fwPolicy2, null, "CurrentProfileTypes", new object[] { }, null, null, null);
                var firewallStatusRec = new FirewallProfile();
                if (Conversions.ToBoolean(Operators.AndObject(currentProfileTypes, 1)) && Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(fwPolicy2, null, "FirewallEnabled", new object[] { 1 }, null, null, null), true, false))
                {
                    firewallStatusRec.DomainProfile = true;
                }

                if (Conversions.ToBoolean(Operators.AndObject(currentProfileTypes, 2)) && Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(fwPolicy2, null, "FirewallEnabled", new object[] { 2 }, null, null, null), true, false))
                {
                    firewallStatusRec.PrivateProfile = true;
                }

                if (Conversions.ToBoolean(Operators.AndObject(currentProfileTypes, 4)) && Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(fwPolicy2, null, "FirewallEnabled", new object[] { 4 }, null, null, null), true, false))
                {
                    firewallStatusRec.PublicProfile = true;
                }

                firewallStatusRec.IsPrivateOrDomainEnabled = firewallStatusRec.PrivateProfile || firewallStatusRec.DomainProfile;
                rslt = firewallStatusRec;
            }
            catch (Exception ex)
            {
                rslt = null;
            }

            return rslt;
        }

        private void TimerStartup_Tick(object sender, EventArgs e)
        {
            // Disabled first so the checks run only once, on the first tick.
            TimerStartup.Enabled = false;
            // Checks run in order: null, then an active Public profile, then neither Private nor
            // Domain enabled. So the Public warning shows even when Private is also active.
            if (myFirewallProfile == null)
            {
                MyMessageBox("The Windows Firewall state cannot be determined.\\n\\nYou must manually confirm TCP port 3306 is open for inbound connections for other workstations to connect to this server.");
                return;
            }
            else if (myFirewallProfile.PublicProfile)
            {
                MyMessageBox("Windows Firewall currently has the Public Profile active.\\n\\nThis is most likely NOT correct. Please configure your Windows Firewall to use the Private Profile for this server.");
                return;
            }
            else if (!myFirewallProfile.IsPrivateOrDomainEnabled)
            {
                lblWindowsFirewallState.Visible = true;
            }
        }

        private void MyMessageBox(string text)
        {
            // The callers' texts hold a literal backslash followed by n, not a newline character.
            // This turns each such pair into CRLF before showing the message.
            text = text.Replace(@"\n", "\r\n");
            _ = MessageBox.Show(text, "Configurator", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void Main_Invalidated(object sender, InvalidateEventArgs e)
        {
        }
    }
}
