namespace FileRecoveryWizard.Controls.ResultScan
{
    partial class ucScanResultStep
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.ucDriveExplorer1 = new FileRecoveryWizard.Controls.ucDriveExplorer();
            this.SuspendLayout();
            // 
            // ucDriveExplorer1
            // 
            this.ucDriveExplorer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDriveExplorer1.IsFullScan = false;
            this.ucDriveExplorer1.Location = new System.Drawing.Point(11, 0);
            this.ucDriveExplorer1.Name = "ucDriveExplorer1";
            this.ucDriveExplorer1.ShowDriveHex = false;
            this.ucDriveExplorer1.ShowHexFile = false;
            this.ucDriveExplorer1.ShowPreview = true;
            this.ucDriveExplorer1.ShowProperty = false;
            this.ucDriveExplorer1.ShowStatisticDive = false;
            this.ucDriveExplorer1.Size = new System.Drawing.Size(817, 504);
            this.ucDriveExplorer1.TabIndex = 0;
            // 
            // ucScanResultStep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucDriveExplorer1);
            this.Name = "ucScanResultStep";
            this.Padding = new System.Windows.Forms.Padding(11, 0, 11, 0);
            this.Size = new System.Drawing.Size(839, 504);
            this.ResumeLayout(false);
        }

        #endregion

        public FileRecoveryWizard.Controls.ucDriveExplorer ucDriveExplorer1;
    }
}
