/*
 * Drives the configuration page against my.ini files built in a new test folder. Install makes a
 * folder named like an install and can add a shell script as bin/mysql.exe. The form takes the
 * version and service name from that folder name. Each test browses to a file and then checks what
 * the page shows. Some tests press the page's buttons and then read the saved file, the .bak copy
 * and the boxes the form raised.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace MySQLConfigurator.Tests
{
    // my.ini read into the page and written back through IniFile.
    public class PageTests
    {
        /// <summary>
        /// Has a comment line and a [client] section that sets max_allowed_packet. Its [mysqld]
        /// keys are padded with spaces, and [mysqldump] holds a bare key. The tests use it to show
        /// that only [mysqld] is read and that the other lines come back unchanged.
        /// </summary>
        private const string Ini50 =
            "# tuned by hand\r\n[client]\r\nport=3306\r\nmax_allowed_packet=16M\r\n\r\n[mysqld]\r\nport=3306\r\n" +
            "max_connections = 100 \r\ninnodb_buffer_pool_size=64M\r\ninnodb_additional_mem_pool_size=2M\r\n" +
            "tmp_table_size=32M\r\n\r\n[mysqldump]\r\nquick\r\n";

        /// <summary>
        /// Section and key names are in mixed case, so a matching page value shows the lookup
        /// ignores case.
        /// </summary>
        private const string Ini84 = "[MYSQLD]\r\nMax_Connections=151\r\nmax_allowed_packet=64M\r\n";

        /// <summary>
        /// Shell line that prints a MySQL 1045 error on stderr, so a mysql.exe built from it always
        /// fails the root login.
        /// </summary>
        private const string AccessDenied = "echo \"ERROR 1045 (28000): Access denied for user 'root'@'localhost'\" >&2";

        // A folder named like an install, with my.ini and, where given, a bin/mysql.exe script.
        private static string Install(string folder, string name, string ini, string mysqlExe = null)
        {
            string dir = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.Combine(dir, "bin"));
            File.WriteAllText(Path.Combine(dir, "my.ini"), ini);
            // With no script given there is no bin/mysql.exe, which leads to the "Cannot find"
            // box.
            if (mysqlExe != null)
            {
                File.WriteAllText(Path.Combine(dir, "bin", "mysql.exe"), "#!/bin/sh\n" + mysqlExe + "\n");
                // The script must be executable, or starting it as mysql.exe fails on Unix.
                Process.Start("chmod", "+x \"" + Path.Combine(dir, "bin", "mysql.exe") + "\"").WaitForExit();
            }

            return Path.Combine(dir, "my.ini");
        }

        [Fact]
        public void Page_shows_the_mysqld_settings_of_my_ini()
        {
            string folder = FormDriver.NewFolder();
            // The bare skip-name-resolve line makes the checkbox ticked.
            string ini50 = Install(folder, "MySQL Server 5.0", Ini50 + "skip-name-resolve\r\n");
            string ini80 = Install(folder, "MySQL Server 8.0", Ini84);
            using (var app = new FormDriver(folder))
            {
                app.Browse(ini50);
                Assert.Equal(ini50, app.Form.txtMySQLFile.Text);
                // "max_connections = 100 " comes out as 100, so spaces around the key and value
                // are trimmed.
                Assert.Equal("100", app.Form.txtMaxConnections.Text);
                Assert.Equal("64M", app.Form.txtBufferPoolSize.Text);
                Assert.Equal("2M", app.Form.txtAdditionalMemPoolSize.Text);
                Assert.Equal("", app.Form.txtLogBufferSize.Text);
                Assert.Equal("32M", app.Form.txtTmpTableSize.Text);
                Assert.Equal("1048576", app.Form.txtMaxPacketSize.Text); // [client]'s value is not [mysqld]'s
                Assert.True(app.Form.chkSkipNameResolve.Checked);
                // The values stay locked after a browse until Manual Edit is pressed.
                Assert.False(app.Form.pnlValues.Enabled);

                app.Browse(ini80);
                Assert.Equal("151", app.Form.txtMaxConnections.Text);
                // Browsing a file from a "MySQL Server 8.0" folder replaces the 5.x-only pool size
                // with a note naming that version.
                Assert.Equal("Not available in 8.0", app.Form.txtAdditionalMemPoolSize.Text);
                Assert.Equal("64M", app.Form.txtMaxPacketSize.Text);
            }
        }

        [Fact]
        public void Browse_takes_version_and_mysql_exe_from_the_path_and_refuses_a_file_without_mysqld()
        {
            string folder = FormDriver.NewFolder();
            // The folder name mysql846 gives version 8.4.6, and the script "true" gives a
            // mysql.exe that succeeds.
            string ini846 = Install(folder, "mysql846", Ini84, "true");
            string other = Install(folder, "other", "[client]\r\nport=3306\r\n");
            using (var app = new FormDriver(folder))
            {
                app.Browse(ini846);
                Assert.DoesNotContain(app.Boxes, b => b.StartsWith("Cannot find"));
                Assert.True(app.Form.pnlOptions.Visible);
                Assert.Equal("Not available in 8.4.6", app.Form.txtAdditionalMemPoolSize.Text);
                Assert.Equal("MySQL846", FormDriver.Field(app.Form, "MySQLServiceName")); // not the start's "MySQL"

                // A file with no [mysqld] section raises a box, hides the options panel and clears
                // the path box.
                app.Browse(other);
                Assert.Contains("No [mysqld] section. This doesn't appear to be a valid my.ini file.", app.Boxes);
                Assert.False(app.Form.pnlOptions.Visible);
                Assert.Equal("", app.Form.txtMySQLFile.Text);

                // A 5.7 folder with no bin/mysql.exe raises "Cannot find".
                app.Browse(Install(folder, "MySQL Server 5.7", Ini84));
                Assert.Contains(app.Boxes, b => b.StartsWith("Cannot find"));

                // 64-bit 5.7: mysql.exe only at its known place (under Mono, one file in the working folder)
                File.WriteAllText(Path.Combine(folder, @"C:\Program Files\MySQL\MySQL Server 5.7\bin\mysql.exe"), "");
                // Once mysql.exe exists at the fixed Program Files path for 5.7, there is no
                // "Cannot find" box and the service name becomes MySQL57.
                app.Browse(Install(folder, @"Program Files\MySQL\MySQL Server 5.7", Ini84));
                Assert.DoesNotContain(app.Boxes, b => b.StartsWith("Cannot find"));
                Assert.Equal("MySQL57", FormDriver.Field(app.Form, "MySQLServiceName"));
            }
        }

        [Fact]
        public void Manual_edit_unlocks_the_values()
        {
            string folder = FormDriver.NewFolder();
            using (var app = new FormDriver(folder))
            {
                app.Browse(Install(folder, "mysql846", Ini84, "true"));
                Assert.False(app.Form.pnlValues.Enabled);
                // Pressing the button enables the values panel directly.
                app.Form.btnManualEdit.PerformClick();
                Assert.True(app.Form.pnlValues.Enabled);
            }
        }

        [Fact]
        public void Set_recommended_values_for_8x_and_5x()
        {
            string folder = FormDriver.NewFolder();
            using (var app = new FormDriver(folder))
            {
                app.Browse(Install(folder, "mysql846", Ini84, "true"));
                // For 8.4.6 the max packet is set as bytes: 524288000 is 500 × 1024 × 1024. The
                // 5.x pool size stays as the version note.
                app.Form.btnSetRecommendedValue.PerformClick();
                Assert.StartsWith("Recommended values assigned.", app.Boxes[app.Boxes.Count - 1]);
                Assert.Equal("1900", app.Form.txtMaxConnections.Text);
                Assert.Equal("16M", app.Form.txtLogBufferSize.Text);
                Assert.Equal("686M", app.Form.txtBufferPoolSize.Text);
                Assert.Equal("205M", app.Form.txtTmpTableSize.Text);
                Assert.Equal("524288000", app.Form.txtMaxPacketSize.Text);
                Assert.Equal("Not available in 8.4.6", app.Form.txtAdditionalMemPoolSize.Text);

                app.Browse(Install(folder, "MySQL Server 5.0", Ini50, "true"));
                // On 5.0 the same button also fills the additional pool size and ticks
                // skip-name-resolve.
                app.Form.btnSetRecommendedValue.PerformClick();
                Assert.Equal("7M", app.Form.txtLogBufferSize.Text);
                Assert.Equal("15M", app.Form.txtAdditionalMemPoolSize.Text);
                Assert.True(app.Form.chkSkipNameResolve.Checked);
            }
        }

        [Fact]
        public void Save_writes_my_ini_beside_a_bak_copy_and_adds_and_removes_skip_name_resolve()
        {
            string folder = FormDriver.NewFolder();
            string ini = Install(folder, "MySQL Server 5.0", Ini50, AccessDenied);
            using (var app = new FormDriver(folder))
            {
                app.Browse(ini);
                // The save runs on the restart button. The script answers with the 1045 error, so
                // the save ends with the access-denied box. my.ini and its .bak are already
                // written by then.
                app.Form.btnSetRecommendedValue.PerformClick();
                app.Form.txtRootPassword.Text = "secret";
                app.Form.btnRestartMySQL.PerformClick();
                Assert.Contains("MYSQL Access Denied - most likey Invalid root password", app.Boxes);

                string[] baks = Directory.GetFiles(Path.GetDirectoryName(ini), "my.ini.*.bak");
                // The .bak copy holds the file exactly as it was before the save.
                Assert.Equal(Ini50, File.ReadAllText(Assert.Single(baks)));
                // Existing [mysqld] keys are rewritten in place as key=value with no spaces.
                // skip-name-resolve goes right after the section header. The missing keys are
                // added at the end of the section, before its blank line. The comment and the
                // other sections are unchanged. The trailing newlines are cut back to one before
                // comparing.
                Assert.Equal(
                    "# tuned by hand\r\n[client]\r\nport=3306\r\nmax_allowed_packet=16M\r\n\r\n[mysqld]\r\nskip-name-resolve\r\nport=3306\r\n" +
                    "max_connections=1900\r\ninnodb_buffer_pool_size=686M\r\ninnodb_additional_mem_pool_size=15M\r\n" +
                    "tmp_table_size=205M\r\ninnodb_log_buffer_size=7M\r\nmax_allowed_packet=524288000\r\n\r\n[mysqldump]\r\nquick\r\n",
                    File.ReadAllText(ini).TrimEnd('\n') + "\n");

                // Unticking the box and saving again removes the skip-name-resolve line.
                app.Form.chkSkipNameResolve.Checked = false;
                app.Form.btnRestartMySQL.PerformClick();
                Assert.DoesNotContain("skip-name-resolve", File.ReadAllText(ini));
            }
        }
    }
}
