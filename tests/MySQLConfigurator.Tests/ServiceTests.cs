/*
 * Saves recommended values against a StandInInstall whose server runs during the test.
 * SaveRecommended browses to the install's my.ini and fills in the recommended values, password
 * and firewall choice. It clears the earlier boxes and then presses restart, so each test sees
 * only what the save reported. The tests check the result against the server through Sql, against
 * the rules file the netsh script keeps, and against the server's pid file. Each test passes a
 * different port to setup-install.
 */
using System.IO;
using Xunit;

namespace MySQLConfigurator.Tests
{
    // Save and restart against a stand-in install whose server is Debian's MariaDB.
    public class ServiceTests
    {
        private static FormDriver SaveRecommended(StandInInstall install, string password, bool firewall = true)
        {
            var app = new FormDriver(install.Folder);
            app.Browse(install.Ini);
            app.Form.btnSetRecommendedValue.PerformClick();
            app.Form.txtRootPassword.Text = password;
            app.Form.chkWindowsFirewall.Checked = firewall;
            // Clearing here drops the boxes raised by the browse and the recommended-values step.
            app.Boxes.Clear();
            app.Form.btnRestartMySQL.PerformClick();
            return app;
        }

        [Fact]
        public void Save_restarts_the_server_opens_the_firewall_and_lets_root_connect_remotely()
        {
            using (var install = new StandInInstall("mysql846", 3317))
            using (var app = SaveRecommended(install, StandInInstall.Password))
            {
                Assert.Equal(new[] { "All operations completed successfully." }, app.Boxes);
                // The server reports the new max_connections, so the saved my.ini was applied by a
                // restart.
                Assert.Equal("1900", install.Sql("SELECT @@max_connections"));
                // The rule allows inbound TCP on 3306 for the Private and Domain profiles only.
                Assert.Contains("MySQL Server For GALMEVIO\tdir=In action=allow protocol=tcp localport=3306 profile=Private,Domain", File.ReadAllText(install.Rules));
                // Sql output is tab-separated with no header, so root with host % shows as
                // "root\t%".
                Assert.Contains("root\t%", install.Sql("SELECT User, Host FROM mysql.user"));
            }
        }

        [Fact]
        public void Save_on_5_7_grants_remote_root_with_identified_by()
        {
            using (var install = new StandInInstall("MySQL Server 5.7", 3318))
            using (var app = SaveRecommended(install, StandInInstall.Password))
            {
                Assert.Equal(new[] { "All operations completed successfully." }, app.Boxes);
                Assert.Contains("root\t%", install.Sql("SELECT User, Host FROM mysql.user"));
            }
        }

        [Fact]
        public void A_wrong_password_stops_before_the_restart_and_an_empty_one_before_my_ini()
        {
            using (var install = new StandInInstall("mysql846", 3319))
            {
                // The pid is read before the save, so an unchanged pid shows the server was not
                // restarted.
                string pid = install.ServerPid;
                using (var app = SaveRecommended(install, "wrong"))
                {
                    Assert.Equal(new[] { "MYSQL Access Denied - most likey Invalid root password" }, app.Boxes);
                    Assert.Equal(pid, install.ServerPid);
                }

                string ini = File.ReadAllText(install.Ini);
                // The failed save above left a .bak copy, which is deleted so the next check can
                // expect none.
                File.Delete(Directory.GetFiles(Path.GetDirectoryName(install.Ini), "*.bak")[0]);
                // A password of only spaces counts as empty. The form stops before touching
                // my.ini, leaving the file unchanged and creating no .bak.
                using (var app = SaveRecommended(install, "  "))
                {
                    Assert.Equal(new[] { "Please enter your MySQL Root Password" }, app.Boxes);
                    Assert.Equal(ini, File.ReadAllText(install.Ini));
                    Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(install.Ini), "*.bak"));
                }
            }
        }

        [Fact]
        public void An_unticked_firewall_box_deletes_the_rule_and_adds_none()
        {
            using (var install = new StandInInstall("mysql846", 3320))
            {
                // The rules file is seeded with the form's rule and an unrelated one on port 80.
                // Only the form's own rule is removed.
                File.WriteAllText(install.Rules, "MySQL Server For GALMEVIO\tlocalport=3306\nOther\tlocalport=80\n");
                using (var app = SaveRecommended(install, StandInInstall.Password, firewall: false))
                {
                    Assert.Equal(new[] { "All operations completed successfully." }, app.Boxes);
                    Assert.Equal("Other\tlocalport=80\n", File.ReadAllText(install.Rules));
                }
            }
        }
    }
}
