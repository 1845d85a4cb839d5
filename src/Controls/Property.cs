using System;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls
{
    public class Property : Form
    {
        public Property(ucDriveExplorer drv, FileInformation fi)
        {
            throw new NotImplementedException("issue 6: properties");
        }
    }
}
