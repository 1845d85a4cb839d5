using System;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls
{
    public class frmSetNewSize : Form
    {
        public frmSetNewSize(FileInformation fi, bool nullSize)
        {
            throw new NotImplementedException("issue 8: set new size");
        }
    }
}
