using System.Windows.Forms;

namespace FileRecoveryWizard.Controls.Log
{
    public class ucLog : UserControl
    {
    }
}
