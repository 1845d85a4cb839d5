using System;
using System.Windows.Forms;
using FileRecoveryWizard.Controls;

namespace FileRecoveryWizard.Recovery
{
    public class frmRecovery : Form
    {
        public frmRecovery(ucDriveExplorer drv, int mode)
        {
            throw new NotImplementedException("issue 6: recovery");
        }
    }
}
