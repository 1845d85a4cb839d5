/*
 * Final wizard page that shows the found and recovered file counts and offers three actions. The
 * constructor replaces the designer texts with Constants strings. Init must be called before
 * showing the page, because it reads the counts from scanresultStep's statistic at that moment.
 * The links open the recovery folder, reset the scan state and return to step 3, or open a
 * feedback web page.
 */
namespace FileRecoveryWizard.Controls.Finish
{
    using LinkNet;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class ucFinish : UserControl
    {
        private IContainer components;
        private CommandLink commandLink1;
        private CommandLink commandLink2;
        private CommandLink commandLink3;
        private Label label1;
        private Label label2;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Log.ucLog ucLog1;

        public ucFinish()
        {
            this.InitializeComponent();
            base.Dock = DockStyle.Fill;
            this.commandLink1.ActionText = Constants.Finished1;
            this.commandLink1.ExplanationText = Constants.Finished1_1;
            this.commandLink2.ActionText = Constants.Finished2;
            this.commandLink2.ExplanationText = Constants.Finished2_2;
            this.commandLink3.ActionText = Constants.Finished3;
            this.commandLink3.ExplanationText = Constants.Finished3_3;
        }

        public void Init()
        {
            this.label1.Text = $"{Constants.FinishedF}: {frmMain.wizard.scanresultStep.ucDriveExplorer1.statistic.TotalFiles}";
            this.label2.Text = $"{Constants.FinishedR}: {frmMain.wizard.scanresultStep.ucDriveExplorer1.statistic.RecoveredFiles}";
        }

        private void commandLink1_Click(object sender, EventArgs e)
        {
            // When the recovery folder does not exist, the click does nothing.
            if (Directory.Exists(Settings.settings.RecoveryPath))
            {
                CommonLibrary.SafeProcStart.Start(Settings.settings.RecoveryPath);
            }
        }

        private void commandLink2_Click(object sender, EventArgs e)
        {
            // Clearing the previous scan state keeps step 3 from reusing the old drive, totals,
            // completion flag and ticks.
            frmMain.wizard.litescanStep.drv = null;
            frmMain.wizard.litescanStep.FS_total = null;
            frmMain.wizard.litescanStep.scancomplete = false;
            // The file selection from the previous results is emptied too, before the wizard moves
            // back to step 3.
            frmMain.wizard.scanresultStep.ucDriveExplorer1.CheckedList.Clear();
            frmMain.wizard.Step = 3;
        }

        private void commandLink3_Click(object sender, EventArgs e)
        {
            // The event1 parameter is a fixed name string with spaces turned into underscores.
            CommonLibrary.SafeProcStart.Start("http://www.vendor-site.example/testimonials/" + $"/?event1={"DocumentsRescue Pro".Replace(' ', '_')}&event2=Application&event3=MyFeedback");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ucLog1 = new Log.ucLog();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.commandLink3 = new CommandLink();
            this.commandLink2 = new CommandLink();
            this.commandLink1 = new CommandLink();
            this.panel3 = new Panel();
            this.label1 = new Label();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            base.SuspendLayout();
            this.ucLog1.AutoSize = true;
            this.ucLog1.Dock = DockStyle.Fill;
            this.ucLog1.Location = new Point(0, 0);
            this.ucLog1.MinimumSize = new Size(30, 30);
            this.ucLog1.Name = "ucLog1";
            this.ucLog1.Size = new Size(0x332, 0xb8);
            this.ucLog1.TabIndex = 0;
            this.panel1.Controls.Add(this.ucLog1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(11, 0x139);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x332, 0xb8);
            this.panel1.TabIndex = 1;
            this.panel2.Controls.Add(this.commandLink3);
            this.panel2.Controls.Add(this.commandLink2);
            this.panel2.Controls.Add(this.commandLink1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(11, 0x27);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x332, 0x112);
            this.panel2.TabIndex = 2;
            this.commandLink3.AccessibleRole = AccessibleRole.PushButton;
            this.commandLink3.ActionImage = Properties.Resources.mail_earth;
            this.commandLink3.ActionText = "Отправить пожелания";
            this.commandLink3.ActionTextFont = new Font("Microsoft Sans Serif", 10.3125f);
            this.commandLink3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.commandLink3.EnterTextColor = Color.FromArgb(0, 0, 0xff);
            this.commandLink3.ExplanationText = "Открыть папку с восстановленными файлами";
            this.commandLink3.ExplanationTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.commandLink3.Location = new Point(0, 0xb6);
            this.commandLink3.LostFocus = false;
            this.commandLink3.LostTextColor = SystemColors.ControlText;
            this.commandLink3.Name = "commandLink3";
            this.commandLink3.Size = new Size(0x332, 0x55);
            this.commandLink3.TabIndex = 2;
            this.commandLink3.Text = "Отправить пожелания";
            this.commandLink3.ThisFocus = false;
            this.commandLink3.UseVisualStyleBackColor = true;
            this.commandLink3.Click += new EventHandler(this.commandLink3_Click);
            this.commandLink2.AccessibleRole = AccessibleRole.PushButton;
            this.commandLink2.ActionImage = Properties.Resources.replace;
            this.commandLink2.ActionText = "Выполнить новую задачу";
            this.commandLink2.ActionTextFont = new Font("Microsoft Sans Serif", 10.3125f);
            this.commandLink2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.commandLink2.EnterTextColor = Color.FromArgb(0, 0, 0xff);
            this.commandLink2.ExplanationText = "Открыть папку с восстановленными файлами";
            this.commandLink2.ExplanationTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.commandLink2.Location = new Point(0, 0x5b);
            this.commandLink2.LostFocus = false;
            this.commandLink2.LostTextColor = SystemColors.ControlText;
            this.commandLink2.Name = "commandLink2";
            this.commandLink2.Size = new Size(0x332, 0x55);
            this.commandLink2.TabIndex = 1;
            this.commandLink2.Text = "Выполнить новую задачу";
            this.commandLink2.ThisFocus = false;
            this.commandLink2.UseVisualStyleBackColor = true;
            this.commandLink2.Click += new EventHandler(this.commandLink2_Click);
            this.commandLink1.AccessibleRole = AccessibleRole.PushButton;
            this.commandLink1.ActionImage = Properties.Resources.folder_document;
            this.commandLink1.ActionText = "Open folder";
            this.commandLink1.ActionTextFont = new Font("Microsoft Sans Serif", 10.3125f);
            this.commandLink1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.commandLink1.EnterTextColor = Color.FromArgb(0, 0, 0xff);
            this.commandLink1.ExplanationText = "Открыть папку с восстановленными файлами";
            this.commandLink1.ExplanationTextFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xcc);
            this.commandLink1.Location = new Point(0, 0);
            this.commandLink1.LostFocus = false;
            this.commandLink1.LostTextColor = SystemColors.ControlText;
            this.commandLink1.Name = "commandLink1";
            this.commandLink1.Size = new Size(0x332, 0x55);
            this.commandLink1.TabIndex = 0;
            this.commandLink1.Text = "Open folder";
            this.commandLink1.ThisFocus = true;
            this.commandLink1.UseVisualStyleBackColor = true;
            this.commandLink1.Click += new EventHandler(this.commandLink1_Click);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(11, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(0x332, 0x27);
            this.panel3.TabIndex = 3;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(-3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x23, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(-3, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x23, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "label2";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel3);
            base.Name = "ucFinish";
            base.Padding = new Padding(11, 0, 11, 0);
            base.Size = new Size(0x348, 0x1f1);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
