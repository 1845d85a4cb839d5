/*
 * Shows a wizard step title in a bold label. Setting StepName stores the string and also writes it
 * to the label, which starts out as "Step".
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FileRecoveryWizard.Controls
{
	public class ucStepName : UserControl
	{
		private IContainer components;

		private Label lblStepName;

		private string _stepname;

		public string StepName
		{
			get
			{
				return this._stepname;
			}
			set
			{
				this._stepname = value;
				this.lblStepName.Text = value;
			}
		}

		public ucStepName()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblStepName = new Label();
			base.SuspendLayout();
			this.lblStepName.AutoSize = true;
			this.lblStepName.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.lblStepName.Location = new Point(11, 13);
			this.lblStepName.Name = "lblStepName";
			this.lblStepName.Size = new Size(37, 20);
			this.lblStepName.TabIndex = 0;
			this.lblStepName.Text = "Step";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.lblStepName);
			base.Name = "ucStepName";
			base.Size = new Size(527, 43);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
