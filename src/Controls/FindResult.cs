/*
 * A modal dialog whose count label and result panel are filled by Init after construction; the
 * panel's ucFindResult receives the explorer only through its Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls
{
    /// <summary>
    /// Lists the files a search found (in a ucFindResult) above a Close button. Clicking a row
    /// shows that file in the explorer.
    /// </summary>
    public class FindResult : Form
    {
        private Label lblCount;
        private Panel pnlResult;
        private Button btnClose;

        public FindResult()
        {
            InitializeComponent();
            Text = Constants.FindResult_Caption;
            btnClose.Text = Constants.FindResult_btnClose;
        }

        public void Init(List<FileInformation> list, ucDriveExplorer drv)
        {
            lblCount.Text = string.Format(Constants.FindResult_TabName, list.Count);
            ucFindResult result = new ucFindResult(list);
            result.Tag = drv;
            pnlResult.Controls.Add(result);
            result.Init();
        }

        /// <summary>
        /// The panel starts at y 24, just under the 24-pixel label docked on top, and is anchored
        /// on all sides so it grows with the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            lblCount = new Label();
            pnlResult = new Panel();
            btnClose = new Button();
            SuspendLayout();
            // lblCount
            lblCount.Dock = DockStyle.Top;
            lblCount.Height = 24;
            lblCount.TextAlign = ContentAlignment.MiddleLeft;
            // pnlResult
            pnlResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlResult.Location = new Point(0, 24);
            pnlResult.Size = new Size(720, 297);
            // btnClose
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(633, 328);
            btnClose.Size = new Size(75, 23);
            // FindResult
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(720, 360);
            Controls.Add(pnlResult);
            Controls.Add(lblCount);
            Controls.Add(btnClose);
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
