/*
 * Shows the registration step of the wizard. The constructor fills every label and button from
 * Constants, with the size limit of the unregistered copy formatted by Utils.BytesToStr. The
 * purchase link opens Settings.Order through SafeProcStart, and Enter... opens the key dialog
 * owned by the window that holds this step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;
using FileRecoveryWizard.Registration;

namespace FileRecoveryWizard.Controls.ucRegister
{
    /// <summary>
    /// Wizard step 2: the limit of the unregistered copy, a link to purchase a license, and
    /// Enter... for a registration key.
    /// </summary>
    public class cntrlRegister : UserControl
    {
        private Label lblLimitTitle;
        private Label lblLimit;
        private LinkLabel lnkPurchase;
        private Label lblRegistered;
        private Button btnEnter;

        public cntrlRegister()
        {
            InitializeComponent();
            Dock = DockStyle.Fill;
            lblLimitTitle.Text = Constants.regStep4;
            // The limit is inserted as readable text into the regStep5 pattern, so it follows
            // Settings.SizeLimitation.
            lblLimit.Text = String.Format(Constants.regStep5, Utils.BytesToStr(Settings.SizeLimitation));
            lnkPurchase.Text = Constants.regStep6;
            lblRegistered.Text = Constants.regStep1;
            btnEnter.Text = Constants.regStep3;
        }

        private void lnkPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SafeProcStart.Start(Settings.Order);
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // FindForm gives the window that hosts this step, so the key dialog has that window as
            // its owner and centers on it.
            ShowRegInfo.EnterKey(FindForm());
        }

        private void InitializeComponent()
        {
            lblLimitTitle = new Label();
            lblLimit = new Label();
            lnkPurchase = new LinkLabel();
            lblRegistered = new Label();
            btnEnter = new Button();
            SuspendLayout();
            lblLimitTitle.AutoSize = true;
            lblLimitTitle.Font = new Font(Font, FontStyle.Bold);
            lblLimitTitle.Location = new Point(11, 10);
            lblLimit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblLimit.Location = new Point(11, 35);
            lblLimit.Size = new Size(620, 35);
            lnkPurchase.AutoSize = true;
            lnkPurchase.Location = new Point(11, 75);
            lnkPurchase.LinkClicked += lnkPurchase_LinkClicked;
            lblRegistered.AutoSize = true;
            lblRegistered.Font = new Font(Font, FontStyle.Bold);
            lblRegistered.Location = new Point(11, 120);
            btnEnter.Location = new Point(14, 145);
            btnEnter.Size = new Size(100, 25);
            btnEnter.Click += btnEnter_Click;
            Controls.Add(lblLimitTitle);
            Controls.Add(lblLimit);
            Controls.Add(lnkPurchase);
            Controls.Add(lblRegistered);
            Controls.Add(btnEnter);
            Name = "cntrlRegister";
            Size = new Size(647, 430);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
