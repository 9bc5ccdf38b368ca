/*
 * Checks the firewall message the form gives at startup. StartWith builds an 8.4.6 install under a
 * new test folder and sets the FWPOLICY2_ variables. It then starts the form and lets it run its
 * startup check. The test reads the message boxes and the firewall state label for three settings
 * of those variables.
 */
using System;
using System.IO;
using Xunit;

namespace MySQLConfigurator.Tests
{
    // The startup firewall check, with the HNetCfg.FwPolicy2 stand-in built beside the tests.
    public class FirewallTests
    {
        /// <summary>
        /// The variables are set only while the form is built and pumped, so the startup check sees
        /// them. The finally block clears them even if construction throws, so later tests start
        /// with them unset.
        /// </summary>
        private static FormDriver StartWith(string profiles, string enabled)
        {
            string folder = FormDriver.NewFolder();
            // The backslash paths are combined with the test folder, so each one names a single
            // entry there that the form finds as the fixed 8.4.6 install.
            Directory.CreateDirectory(Path.Combine(folder, @"C:\mysql846"));
            File.WriteAllText(Path.Combine(folder, @"C:\mysql846\my.ini"), "[mysqld]\r\n");
            File.WriteAllText(Path.Combine(folder, @"C:\mysql846\bin\mysql.exe"), "");
            Environment.SetEnvironmentVariable("FWPOLICY2_PROFILES", profiles);
            Environment.SetEnvironmentVariable("FWPOLICY2_ENABLED", enabled);
            try
            {
                var app = new FormDriver(folder);
                // Pumps the form before returning, so the startup check has already put up its
                // boxes when the test reads them.
                app.Pump(1000);
                return app;
            }
            finally
            {
                Environment.SetEnvironmentVariable("FWPOLICY2_PROFILES", null);
                Environment.SetEnvironmentVariable("FWPOLICY2_ENABLED", null);
            }
        }

        [Fact]
        public void Startup_check_warns_of_the_public_profile_and_shows_a_firewall_that_is_off()
        {
            // A profiles value of "4" gives exactly one box, which opens with the Public Profile
            // warning.
            using (var app = StartWith("4", null))
            {
                Assert.StartsWith("Windows Firewall currently has the Public Profile active.\r\n\r\n", Assert.Single(app.Boxes));
            }

            // With enabled set instead, no box appears and the firewall state label is shown.
            using (var app = StartWith(null, "4"))
            {
                Assert.Empty(app.Boxes);
                Assert.True(app.Form.lblWindowsFirewallState.Visible);
            }

            // A profiles value the check cannot read gives exactly one box, the undetermined-state
            // message.
            using (var app = StartWith("unknown", null))
            {
                Assert.StartsWith("The Windows Firewall state cannot be determined.", Assert.Single(app.Boxes));
            }
        }
    }
}
