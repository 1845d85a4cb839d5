using System;
using System.Windows.Forms;

namespace FileRecoveryWizard
{
    static class Program
    {
        /// <summary>
        /// Loads the saved settings, shows the splash (which loads the signature lists and the
        /// extension icons), then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Settings();
            Application.Run(new frmSplash());
            Application.Run(new frmMain());
        }
    }
}
