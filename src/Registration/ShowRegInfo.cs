/*
 * Holds the registration entry points. DEMO_MODE.NONE ties the registered state to
 * Settings.RegStatus.ok, so callers compare Settings.DemoN with it. ShowRegInfo opens the trial
 * and key dialogs modally. frmTrial shows the limit and price, opens Settings.Order on Purchase,
 * and opens the key dialog above itself on Enter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace FileRecoveryWizard.Registration
{
    /// <summary>The registration states as Settings.DemoN holds them; NONE is the registered one.</summary>
    public static class DEMO_MODE
    {
        /// <summary>
        /// Any other RegStatus value counts as unregistered, which is what the recovery loop tests.
        /// </summary>
        public const Settings.RegStatus NONE = Settings.RegStatus.ok;
    }

    public static class ShowRegInfo
    {
        /// <summary>
        /// Shows the trial form for a file over the limit of the unregistered copy. The caller
        /// checks Settings.DemoN again afterwards.
        /// </summary>
        public static void CreateTrialForm()
        {
            // Owned by the main window, so it is centered on it and blocks it until Continue.
            using (frmTrial frm = new frmTrial())
                frm.ShowDialog(frmMain.myForm);
        }

        /// <summary>Opens the key-entry dialog, which refuses every key.</summary>
        public static void EnterKey(IWin32Window owner)
        {
            using (frmEnterKey frm = new frmEnterKey())
                frm.ShowDialog(owner);
        }
    }

    /// <summary>
    /// The trial form: the limit of the unregistered copy, Purchase license..., Enter code... and
    /// Continue, which returns without the file.
    /// </summary>
    public class frmTrial : Form
    {
        private Label lblLimit;
        private Label lblLike;
        private Label lblAct;
        private Button btnPurchase;
        private Button btnEnter;
        private Button btnContinue;

        public frmTrial()
        {
            InitializeComponent();
            // The same readable limit text goes into the title and the bold label.
            string limit = Utils.BytesToStr(Settings.SizeLimitation);
            Text = String.Format(Constants.Registration_TrialTitle2, limit);
            lblLimit.Text = String.Format(Constants.Registration_TrialLimit, limit);
            lblLike.Text = String.Format(Constants.Registration_TrialLike, Settings.ProgrammPrice);
            lblAct.Text = Constants.Trial_lblAct0 + "\n" + Constants.Trial_lblAct1;
            btnPurchase.Text = Constants.Trial_btnPurchase;
            btnEnter.Text = Constants.Trial_btnEnter;
            btnContinue.Text = Constants.Trial_btnContinue;
        }

        private void btnPurchase_Click(object sender, EventArgs e)
        {
            SafeProcStart.Start(Settings.Order);
        }

        private void btnEnter_Click(object sender, EventArgs e)
        {
            // The key dialog is owned by the trial form, which stays open below it.
            ShowRegInfo.EnterKey(this);
        }

        /// <summary>
        /// Continue is both AcceptButton and CancelButton and closes with Cancel, so Enter, Esc and
        /// the button all return without the file.
        /// </summary>
        private void InitializeComponent()
        {
            lblLimit = new Label();
            lblLike = new Label();
            lblAct = new Label();
            btnPurchase = new Button();
            btnEnter = new Button();
            btnContinue = new Button();
            SuspendLayout();
            lblLimit.Font = new Font(Font, FontStyle.Bold);
            lblLimit.Location = new Point(12, 12);
            lblLimit.Size = new Size(456, 20);
            lblLike.Location = new Point(12, 40);
            lblLike.Size = new Size(456, 60);
            lblAct.Location = new Point(12, 105);
            lblAct.Size = new Size(456, 60);
            btnPurchase.Location = new Point(12, 175);
            btnPurchase.Size = new Size(150, 25);
            btnPurchase.Click += btnPurchase_Click;
            btnEnter.Location = new Point(168, 175);
            btnEnter.Size = new Size(150, 25);
            btnEnter.Click += btnEnter_Click;
            btnContinue.DialogResult = DialogResult.Cancel;
            btnContinue.Location = new Point(358, 175);
            btnContinue.Size = new Size(110, 25);
            AcceptButton = btnContinue;
            CancelButton = btnContinue;
            ClientSize = new Size(480, 212);
            Controls.Add(lblLimit);
            Controls.Add(lblLike);
            Controls.Add(lblAct);
            Controls.Add(btnPurchase);
            Controls.Add(btnEnter);
            Controls.Add(btnContinue);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmTrial";
            ResumeLayout(false);
        }
    }
}
