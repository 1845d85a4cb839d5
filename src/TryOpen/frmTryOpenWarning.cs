using System;
using System.Windows.Forms;

namespace FileRecoveryWizard.TryOpen
{
    public class frmTryOpenWarning : Form
    {
        public frmTryOpenWarning()
        {
            throw new NotImplementedException("issue 6: Try to Open warning");
        }
    }
}
