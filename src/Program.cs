/*
 * Runs the Main form as the application's window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace MySQLConfigurator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
