using System;
using System.Drawing;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls.FullScan
{
    /// <summary>
    /// Wizard step 7: hosts the deep-scan map (ucFullScan) above the Start and Stop buttons. The
    /// scan starts on Init; when it ends, ucFullScan turns both buttons off and moves the wizard on.
    /// </summary>
    public class ucFullScanStep : UserControl
    {
        public Button btnStart = new Button();
        public Button btnStop = new Button();
        private Panel pnlButtons = new Panel();
        private ucFullScan fullScan;

        public ucFullScanStep()
        {
            btnStart.Text = Constants.FullScan_btnStart;
            btnStop.Text = Constants.FullScan_btnStop;
            btnStart.Size = btnStop.Size = new Size(75, 23);
            btnStart.Anchor = btnStop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnStart.Location = new Point(607, 6);
            btnStop.Location = new Point(688, 6);
            btnStart.Enabled = btnStop.Enabled = false;
            btnStart.Click += new EventHandler(btnStart_Click);
            btnStop.Click += new EventHandler(btnStop_Click);
            pnlButtons.Size = new Size(763, 32);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Controls.Add(btnStart);
            pnlButtons.Controls.Add(btnStop);
            Controls.Add(pnlButtons);
            Padding = new Padding(11, 0, 11, 0);
            Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Puts a new map for fs (size bytes) in place of the last one and starts the scan; the
        /// results go to drv.
        /// </summary>
        public void Init(long size, FileSystem fs, ucDriveExplorer drv)
        {
            if (fullScan != null)
            {
                Controls.Remove(fullScan);
                fullScan.Dispose();
            }
            fullScan = new ucFullScan(size, fs, drv);
            fullScan.Dock = DockStyle.Fill;
            Controls.Add(fullScan);
            fullScan.BringToFront();
            Start();
        }

        /// <summary>Starts the deep scan, with Back and Next off until it ends.</summary>
        private void Start()
        {
            btnStart.Enabled = false;
            btnStop.Enabled = true;
            frmMain.myForm.btnBack.Enabled = false;
            frmMain.myForm.btnNext.Enabled = false;
            fullScan.Init();
        }

        /// <summary>
        /// Asks first when Settings.ConfirmScanAbort is on, then stops the scan; it ends as
        /// completed with the files found so far.
        /// </summary>
        public void Stop()
        {
            if (Settings.settings.ConfirmScanAbort
                && MessageBox.Show(frmMain.myForm, Constants.FullScan_ScanInterrupt, Constants.FullScan_ScanInterruptCaption,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            btnStop.Enabled = false;
            fullScan.StopScan();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            Start();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            Stop();
        }
    }
}
