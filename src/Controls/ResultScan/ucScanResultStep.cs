/*
 * Shows a single drive explorer that fills the step; ucLiteScan reaches it through the public
 * ucDriveExplorer1 field.
 */
using System.Windows.Forms;

using FileRecoveryWizard.Controls.DriveExplorer;

namespace FileRecoveryWizard.Controls.ResultScan
{
    public partial class ucScanResultStep : UserControl
    {
        public ucScanResultStep()
        {
            InitializeComponent();
            this.Dock = DockStyle.Fill;
        }
    }
}
