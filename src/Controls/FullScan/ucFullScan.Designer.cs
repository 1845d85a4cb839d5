namespace FileRecoveryWizard.Controls.FullScan
{
    partial class ucFullScan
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblEntry = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblBad = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCursorInf = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelsep = new System.Windows.Forms.Panel();
            this.progress = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.panelMap = new FileRecoveryWizard.Controls.FullScan.ucFullScan.FlickerFreePanel();
            this.sep = new System.Windows.Forms.Label();
            this.scrollBar = new System.Windows.Forms.VScrollBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.driveLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.lblEntry);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.lblBad);
            this.panel1.Controls.Add(this.pictureBox5);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 422);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(974, 24);
            this.panel1.TabIndex = 0;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox4.Image = global::FileRecoveryWizard.Properties.Resources.full_thumb;
            this.pictureBox4.Location = new System.Drawing.Point(645, 5);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(10, 14);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox4.TabIndex = 7;
            this.pictureBox4.TabStop = false;
            // 
            // lblEntry
            // 
            this.lblEntry.AutoSize = true;
            this.lblEntry.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblEntry.Location = new System.Drawing.Point(655, 5);
            this.lblEntry.Name = "lblEntry";
            this.lblEntry.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblEntry.Size = new System.Drawing.Size(127, 13);
            this.lblEntry.TabIndex = 8;
            this.lblEntry.Text = "Files of Known Types 0 |";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.Image = global::FileRecoveryWizard.Properties.Resources.error_thumb2;
            this.pictureBox2.Location = new System.Drawing.Point(782, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(10, 14);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox2.TabIndex = 5;
            this.pictureBox2.TabStop = false;
            // 
            // lblBad
            // 
            this.lblBad.AutoSize = true;
            this.lblBad.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblBad.Location = new System.Drawing.Point(792, 5);
            this.lblBad.Name = "lblBad";
            this.lblBad.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblBad.Size = new System.Drawing.Size(87, 13);
            this.lblBad.TabIndex = 4;
            this.lblBad.Text = "Bad Sectors  0 |";
            // 
            // pictureBox5
            // 
            this.pictureBox5.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox5.Image = global::FileRecoveryWizard.Properties.Resources.partition_thumb;
            this.pictureBox5.Location = new System.Drawing.Point(879, 5);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(10, 14);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox5.TabIndex = 13;
            this.pictureBox5.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.label1.Location = new System.Drawing.Point(889, 5);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.label1.Size = new System.Drawing.Size(80, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Partition Table";
            // 
            // lblCursorInf
            // 
            this.lblCursorInf.AutoSize = true;
            this.lblCursorInf.BackColor = System.Drawing.Color.Yellow;
            this.lblCursorInf.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCursorInf.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCursorInf.ForeColor = System.Drawing.Color.Black;
            this.lblCursorInf.Location = new System.Drawing.Point(335, 5);
            this.lblCursorInf.Name = "lblCursorInf";
            this.lblCursorInf.Size = new System.Drawing.Size(148, 15);
            this.lblCursorInf.TabIndex = 11;
            this.lblCursorInf.Text = "Selected Block: {0}, Files: {1}";
            this.lblCursorInf.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInfo.Location = new System.Drawing.Point(217, 5);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblInfo.Size = new System.Drawing.Size(118, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Block 0 of 0 (0 Sector)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = global::FileRecoveryWizard.Properties.Resources.ok_thumb;
            this.pictureBox1.Location = new System.Drawing.Point(207, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(10, 14);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // panelsep
            // 
            this.panelsep.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelsep.Location = new System.Drawing.Point(202, 5);
            this.panelsep.Name = "panelsep";
            this.panelsep.Size = new System.Drawing.Size(5, 14);
            this.panelsep.TabIndex = 10;
            // 
            // progress
            // 
            this.progress.Dock = System.Windows.Forms.DockStyle.Left;
            this.progress.Location = new System.Drawing.Point(102, 5);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(100, 14);
            this.progress.TabIndex = 9;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblProgress.Location = new System.Drawing.Point(5, 5);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.lblProgress.Size = new System.Drawing.Size(97, 13);
            this.lblProgress.TabIndex = 14;
            this.lblProgress.Text = "Scan progress 0%";
            // 
            // panelMap
            // 
            this.panelMap.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMap.Location = new System.Drawing.Point(0, 26);
            this.panelMap.Name = "panelMap";
            this.panelMap.Size = new System.Drawing.Size(957, 394);
            this.panelMap.TabIndex = 1;
            this.panelMap.TabStop = true;
            this.panelMap.SizeChanged += new System.EventHandler(this.panelMap_SizeChanged);
            this.panelMap.TabStopChanged += new System.EventHandler(this.panelMap_TabStopChanged);
            this.panelMap.Click += new System.EventHandler(this.panelMap_Click);
            this.panelMap.Paint += new System.Windows.Forms.PaintEventHandler(this.panelMap_Paint);
            this.panelMap.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panelMap_MouseClick);
            this.panelMap.MouseEnter += new System.EventHandler(this.panelMap_MouseEnter);
            this.panelMap.MouseLeave += new System.EventHandler(this.panelMap_MouseLeave);
            this.panelMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelMap_MouseMove);
            // 
            // sep
            // 
            this.sep.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.sep.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sep.Location = new System.Drawing.Point(0, 420);
            this.sep.Name = "sep";
            this.sep.Size = new System.Drawing.Size(974, 2);
            this.sep.TabIndex = 2;
            // 
            // scrollBar
            // 
            this.scrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.scrollBar.LargeChange = 1;
            this.scrollBar.Location = new System.Drawing.Point(957, 26);
            this.scrollBar.Name = "scrollBar";
            this.scrollBar.Size = new System.Drawing.Size(17, 394);
            this.scrollBar.TabIndex = 3;
            this.scrollBar.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblCursorInf);
            this.panel2.Controls.Add(this.lblInfo);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.panelsep);
            this.panel2.Controls.Add(this.progress);
            this.panel2.Controls.Add(this.lblProgress);
            this.panel2.Controls.Add(this.driveLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(974, 24);
            this.panel2.TabIndex = 4;
            // 
            // driveLabel
            // 
            this.driveLabel.AutoSize = true;
            this.driveLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.driveLabel.Location = new System.Drawing.Point(5, 5);
            this.driveLabel.Name = "driveLabel";
            this.driveLabel.Size = new System.Drawing.Size(0, 13);
            this.driveLabel.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(974, 2);
            this.label2.TabIndex = 5;
            // 
            // ucFullScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelMap);
            this.Controls.Add(this.scrollBar);
            this.Controls.Add(this.sep);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Name = "ucFullScan";
            this.Size = new System.Drawing.Size(974, 446);
            this.Load += new System.EventHandler(this.ucFullScan_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private FileRecoveryWizard.Controls.FullScan.ucFullScan.FlickerFreePanel panelMap;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label sep;
        private System.Windows.Forms.VScrollBar scrollBar;
        private System.Windows.Forms.Label lblBad;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblEntry;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelsep;
        private System.Windows.Forms.ProgressBar progress;
        private System.Windows.Forms.Label lblCursorInf;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label driveLabel;
    }
}
