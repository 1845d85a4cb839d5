using System;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls.FullScan
{
    public class ucFullScanStep : UserControl
    {
        public Button btnStart = new Button();
        public Button btnStop = new Button();

        public void Init(long size, FileSystem fs, ucDriveExplorer drv)
        {
            throw new NotImplementedException("issue 8: deep scan step");
        }
    }
}
