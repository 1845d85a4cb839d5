using System.Windows.Forms;

namespace FileRecoveryWizard.Controls.ucRegister
{
    public class cntrlRegister : UserControl
    {
    }
}
