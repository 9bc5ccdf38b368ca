using System.Drawing;

namespace MySQLConfigurator.My.Resources
{
    // The arrow's art is missing: red_arrow.png is a blank placeholder embedded in the program.
    internal static class Resources
    {
        internal static Bitmap red_arrow
        {
            get
            {
                return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("MySQLConfigurator.My.Resources.red_arrow.png"));
            }
        }
    }
}
