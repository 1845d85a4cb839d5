namespace FileRecoveryWizard.Controls.DriveExplorer
{
    partial class ucFilePrevHexMeta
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
            this.toppanel = new System.Windows.Forms.Panel();
            this.paneltab = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDocking = new System.Windows.Forms.PictureBox();
            this.contentpanel = new System.Windows.Forms.Panel();
            this.toppanel.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnDocking)).BeginInit();
            this.SuspendLayout();
            // 
            // toppanel
            // 
            this.toppanel.Controls.Add(this.paneltab);
            this.toppanel.Controls.Add(this.panel1);
            this.toppanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.toppanel.Location = new System.Drawing.Point(0, 0);
            this.toppanel.Margin = new System.Windows.Forms.Padding(0);
            this.toppanel.Name = "toppanel";
            this.toppanel.Size = new System.Drawing.Size(631, 27);
            this.toppanel.TabIndex = 0;
            this.toppanel.Visible = false;
            // 
            // paneltab
            // 
            this.paneltab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneltab.Location = new System.Drawing.Point(0, 0);
            this.paneltab.Margin = new System.Windows.Forms.Padding(0);
            this.paneltab.Name = "paneltab";
            this.paneltab.Size = new System.Drawing.Size(603, 27);
            this.paneltab.TabIndex = 1;
            this.paneltab.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.paneltab_ControlAdded);
            this.paneltab.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.paneltab_ControlRemoved);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnDocking);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(603, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(28, 27);
            this.panel1.TabIndex = 0;
            // 
            // btnDocking
            // 
            this.btnDocking.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDocking.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDocking.Image = global::FileRecoveryWizard.Properties.Resources.window_split_ver;
            this.btnDocking.Location = new System.Drawing.Point(5, 5);
            this.btnDocking.Name = "btnDocking";
            this.btnDocking.Size = new System.Drawing.Size(18, 17);
            this.btnDocking.TabIndex = 1;
            this.btnDocking.TabStop = false;
            // 
            // contentpanel
            // 
            this.contentpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentpanel.Location = new System.Drawing.Point(0, 27);
            this.contentpanel.Margin = new System.Windows.Forms.Padding(0);
            this.contentpanel.Name = "contentpanel";
            this.contentpanel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.contentpanel.Size = new System.Drawing.Size(631, 291);
            this.contentpanel.TabIndex = 1;
            // 
            // ucFilePrevHexMeta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentpanel);
            this.Controls.Add(this.toppanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucFilePrevHexMeta";
            this.Size = new System.Drawing.Size(631, 318);
            this.toppanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnDocking)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel toppanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox btnDocking;
        public System.Windows.Forms.Panel contentpanel;
        public System.Windows.Forms.FlowLayoutPanel paneltab;
    }
}
