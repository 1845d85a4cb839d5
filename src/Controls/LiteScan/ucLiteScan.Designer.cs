namespace FileRecoveryWizard.Controls.LiteScan
{
    partial class ucLiteScan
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
            this.components = new System.ComponentModel.Container();
            this.lblSelectedVolume = new System.Windows.Forms.Label();
            this.lblVolumeName = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.progressBar = new My.Controls.Windows7ProgressBar();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.labelElements = new System.Windows.Forms.Label();
            this.timerU = new System.Windows.Forms.Timer(this.components);
            this.ucLog1 = new FileRecoveryWizard.Controls.Log.ucLog();
            this.SuspendLayout();
            // 
            // lblSelectedVolume
            // 
            this.lblSelectedVolume.AutoSize = true;
            this.lblSelectedVolume.Location = new System.Drawing.Point(14, 0);
            this.lblSelectedVolume.Name = "lblSelectedVolume";
            this.lblSelectedVolume.Size = new System.Drawing.Size(90, 13);
            this.lblSelectedVolume.TabIndex = 0;
            this.lblSelectedVolume.Text = "Selected Volume:";
            // 
            // lblVolumeName
            // 
            this.lblVolumeName.AutoSize = true;
            this.lblVolumeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblVolumeName.Location = new System.Drawing.Point(139, 0);
            this.lblVolumeName.Name = "lblVolumeName";
            this.lblVolumeName.Size = new System.Drawing.Size(15, 13);
            this.lblVolumeName.TabIndex = 1;
            this.lblVolumeName.Text = "#";
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(14, 21);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(51, 13);
            this.lblProgress.TabIndex = 2;
            this.lblProgress.Text = "Progress:";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.ContainerControl = this;
            this.progressBar.Location = new System.Drawing.Point(17, 41);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(746, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 3;
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Location = new System.Drawing.Point(607, 70);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "&Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(688, 70);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "Sto&p";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // labelElements
            // 
            this.labelElements.AutoSize = true;
            this.labelElements.Location = new System.Drawing.Point(14, 75);
            this.labelElements.Name = "labelElements";
            this.labelElements.Size = new System.Drawing.Size(92, 13);
            this.labelElements.TabIndex = 6;
            this.labelElements.Text = "Found 0 Elements";
            // 
            // ucLog1
            // 
            this.ucLog1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucLog1.AutoSize = true;
            this.ucLog1.Location = new System.Drawing.Point(14, 103);
            this.ucLog1.MinimumSize = new System.Drawing.Size(30, 30);
            this.ucLog1.Name = "ucLog1";
            this.ucLog1.Size = new System.Drawing.Size(749, 375);
            this.ucLog1.TabIndex = 7;
            // 
            // ucLiteScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ucLog1);
            this.Controls.Add(this.labelElements);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblVolumeName);
            this.Controls.Add(this.lblSelectedVolume);
            this.Name = "ucLiteScan";
            this.Padding = new System.Windows.Forms.Padding(11, 0, 11, 0);
            this.Size = new System.Drawing.Size(777, 478);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblSelectedVolume;
        private System.Windows.Forms.Label lblVolumeName;
        private System.Windows.Forms.Label lblProgress;
        private My.Controls.Windows7ProgressBar progressBar;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label labelElements;
        private FileRecoveryWizard.Controls.Log.ucLog ucLog1;
        private System.Windows.Forms.Timer timerU;
    }
}
