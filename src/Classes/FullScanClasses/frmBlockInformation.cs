using System;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Classes.FullScanClasses
{
    public class frmBlockInformation : Form
    {
        public frmBlockInformation(FileSystem fs, ulong block)
        {
            throw new NotImplementedException("issue 8: block information");
        }
    }
}
