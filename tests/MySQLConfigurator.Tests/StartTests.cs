/*
 * Checks what the form shows when it starts, which depends on which my.ini it finds. With none it
 * asks for a file. A mysql846 install or a default 8.4 install sets the title, the path and the
 * service name. Each test gives the form its own new folder, so only the files written there can
 * be detected.
 */
using System.IO;
using Xunit;

namespace MySQLConfigurator.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_without_install_asks_for_my_ini()
        {
            // With nothing to detect, the title falls back to 5.0 Default. The form asks for
            // my.ini, and the options panel stays hidden.
            using (var app = new FormDriver(FormDriver.NewFolder()))
            {
                Assert.Equal("MySQL (5.0 Default) / DalreVik Configuration Utility", app.Form.Text);
                Assert.Contains(app.Boxes, b => b.StartsWith("Please select location of my.ini file."));
                Assert.False(app.Form.pnlOptions.Visible);
            }
        }

        [Fact]
        public void Start_detects_the_custom_mysql846_install()
        {
            // Under Mono a relative path with backslashes names one file in the working folder.
            string folder = FormDriver.NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, @"C:\mysql846"));
            // There is no bin/mysql.exe, so the form raises "Cannot find". It still shows the
            // options and reads max_connections from the file.
            File.WriteAllText(Path.Combine(folder, @"C:\mysql846\my.ini"), "[mysqld]\r\nmax_connections=151\r\n");
            using (var app = new FormDriver(folder))
            {
                Assert.Equal("MySQL (8.4.6) / DalreVik Configuration Utility", app.Form.Text);
                Assert.Equal(@"C:\mysql846\my.ini", app.Form.txtMySQLFile.Text);
                Assert.Contains(@"Cannot find C:\mysql846\bin\mysql.exe", app.Boxes);
                Assert.True(app.Form.pnlOptions.Visible);
                Assert.Equal("151", app.Form.txtMaxConnections.Text);
            }
        }

        [Fact]
        public void Start_detects_the_default_8_4_install_and_its_service()
        {
            string folder = FormDriver.NewFolder();
            // The whole backslash path is one file name in the test folder, so no folders need
            // creating. The form detects it as the default 8.4 install, shows 8.4.6 in the title
            // and uses the MySQL84 service.
            File.WriteAllText(Path.Combine(folder, @"C:\ProgramData\MySQL\MySQL Server 8.4\my.ini"), "[mysqld]\r\n");
            using (var app = new FormDriver(folder))
            {
                Assert.Equal("MySQL (8.4.6) / DalreVik Configuration Utility", app.Form.Text);
                Assert.Equal("MySQL84", FormDriver.Field(app.Form, "MySQLServiceName"));
            }
        }
    }
}
