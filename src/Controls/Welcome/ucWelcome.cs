using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonLibrary;

namespace FileRecoveryWizard.Controls.Welcome
{
    public class ucWelcome : UserControl
    {
        private IContainer components;
        private RichTextBox welcomeText;
        private Label lblCopyright;
        private Label lblSupport;
        private Label lblHome;
        private Label lblVersion;
        private LinkLabel linkSupport;
        private LinkLabel linkHome;

        public ucWelcome()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            var sb=new StringBuilder();
            sb.AppendLine(Constants.w1198);
            sb.AppendLine(Constants.w1199);
            sb.AppendLine(Constants.w1200);
            sb.AppendLine(Constants.w1201);
            sb.AppendLine(Constants.w1202);
            welcomeText.Text = sb.ToString();

            // The current year is passed as the first format argument of Splash_Copyright.
            lblCopyright.Text = string.Format(Constants.Splash_Copyright, DateTime.Now.Year);
            lblHome.Text = Constants.w1208;
            lblSupport.Text = Constants.w1207;
            lblVersion.Text = Utils.GetVersion();
            linkHome.Text = "www.BraviRex.com/products/documentsrescuepro";
            linkSupport.Text = "www.BraviRex.com/support";
        }

        private void linkSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
                      // The address opened adds query parameters to the one shown in the link's
                      // caption.
                      SafeProcStart.Start("www.BraviRex.com/support/?event1=DocumentsRescue Pro&event2=Application&event3=VisitWebSupport");
        }

        private void linkHome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SafeProcStart.Start("www.BraviRex.com/products/documentsrescuepro/?event1=DocumentsRescue Pro&event2=Application&event3=VisitWebWelcome");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The text box is anchored on all sides and disabled, so it only displays and grows with
        /// the page; the labels and links are anchored bottom-left so they stay below it on resize.
        /// </summary>
        private void InitializeComponent()
        {
            welcomeText = new RichTextBox();
            lblCopyright = new Label();
            lblSupport = new Label();
            lblHome = new Label();
            lblVersion = new Label();
            linkSupport = new LinkLabel();
            linkHome = new LinkLabel();
            SuspendLayout();
            // welcomeText
            welcomeText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            welcomeText.BackColor = SystemColors.Control;
            welcomeText.BorderStyle = BorderStyle.None;
            welcomeText.Enabled = false;
            welcomeText.ForeColor = Color.FromArgb(0, 0, 1);
            welcomeText.Location = new Point(11, 0);
            welcomeText.Name = "welcomeText";
            welcomeText.ReadOnly = true;
            welcomeText.ScrollBars = RichTextBoxScrollBars.None;
            welcomeText.Size = new Size(637, 432);
            welcomeText.TabIndex = 0;
            welcomeText.Text = "";
            // lblCopyright
            lblCopyright.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblCopyright.AutoSize = true;
            lblCopyright.Location = new Point(8, 435);
            lblCopyright.Name = "lblCopyright";
            lblCopyright.Size = new Size(61, 13);
            lblCopyright.TabIndex = 1;
            lblCopyright.Text = "lblCopyright";
            // lblSupport
            lblSupport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblSupport.AutoSize = true;
            lblSupport.Location = new Point(8, 452);
            lblSupport.Name = "lblSupport";
            lblSupport.Size = new Size(54, 13);
            lblSupport.TabIndex = 2;
            lblSupport.Text = "lblSupport";
            // lblHome
            lblHome.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblHome.AutoSize = true;
            lblHome.Location = new Point(8, 469);
            lblHome.Name = "lblHome";
            lblHome.Size = new Size(45, 13);
            lblHome.TabIndex = 3;
            lblHome.Text = "lblHome";
            // lblVersion
            lblVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(8, 486);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new Size(52, 13);
            lblVersion.TabIndex = 4;
            lblVersion.Text = "lblVersion";
            // linkSupport
            linkSupport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            linkSupport.AutoSize = true;
            linkSupport.Cursor = Cursors.Hand;
            linkSupport.LinkBehavior = LinkBehavior.HoverUnderline;
            linkSupport.Location = new Point(145, 452);
            linkSupport.Name = "linkSupport";
            linkSupport.Size = new Size(60, 13);
            linkSupport.TabIndex = 5;
            linkSupport.TabStop = true;
            linkSupport.Text = "linkSupport";
            linkSupport.LinkClicked += linkSupport_LinkClicked;
            // linkHome
            linkHome.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            linkHome.AutoSize = true;
            linkHome.Cursor = Cursors.Hand;
            linkHome.LinkBehavior = LinkBehavior.HoverUnderline;
            linkHome.Location = new Point(145, 469);
            linkHome.Name = "linkHome";
            linkHome.Size = new Size(51, 13);
            linkHome.TabIndex = 6;
            linkHome.TabStop = true;
            linkHome.Text = "linkHome";
            linkHome.LinkClicked += linkHome_LinkClicked;
            // ucWelcome
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(linkHome);
            Controls.Add(linkSupport);
            Controls.Add(lblVersion);
            Controls.Add(lblHome);
            Controls.Add(lblSupport);
            Controls.Add(lblCopyright);
            Controls.Add(welcomeText);
            Name = "ucWelcome";
            Size = new Size(661, 499);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
