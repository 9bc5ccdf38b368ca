// Stand-in for the Windows Firewall's COM object HNetCfg.FwPolicy2, built into HNetCfg.dll beside the exe
// (under Mono, CreateObject finds the class by its full name in the program's folder).
// Settings: FWPOLICY2_PROFILES, the active profiles (default 2, Private), and FWPOLICY2_ENABLED, the profiles
// whose firewall is on (default 7, all); both are bit masks of Domain = 1, Private = 2, Public = 4.
using System;

namespace HNetCfg
{
    public class FwPolicy2
    {
        public int CurrentProfileTypes
        {
            get { return Setting("FWPOLICY2_PROFILES", 2); }
        }

        public bool FirewallEnabled(int profileType)
        {
            return (Setting("FWPOLICY2_ENABLED", 7) & profileType) != 0;
        }

        private static int Setting(string name, int defaultValue)
        {
            string value = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(value) ? defaultValue : int.Parse(value);
        }
    }
}
