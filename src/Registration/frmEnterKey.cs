/*
 * Asks for a registration key. OK only shows a message, a prompt for a blank key or an error for
 * any other, and leaves the dialog open; Cancel, whose DialogResult closes the form, is the only
 * way out.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FileRecoveryWizard.Registration
{
    /// <summary>
    /// Asks for a registration key. The program holds no key check, so every key is refused and the
    /// copy stays unregistered; the dialog stays open until Cancel.
    /// </summary>
    public class frmEnterKey : Form
    {
        private Label lblTop;
        private TextBox txtKey;
        private Label lblHint;
        private Button btnOK;
        private Button btnCancel;

        public frmEnterKey()
        {
            InitializeComponent();
            Text = Constants.Sign_Title;
            lblTop.Text = Constants.Sign_lblTop;
            lblHint.Text = Constants.Sign_lblHint;
            btnOK.Text = Constants.Sign_btnOK;
            btnCancel.Text = Constants.Sign_btnCancel;
        }

        /// <summary>
        /// OK has no DialogResult, so showing the message never closes the form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtKey.Text.Trim() == "")
                MessageBox.Show(this, Constants.Sign_lblTop, Constants.Registration_RegMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show(this, Constants.Registration_RegError, Constants.Registration_RegMsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Focus returns to the key box so another key can be typed at once.
            txtKey.Focus();
        }

        private void InitializeComponent()
        {
            lblTop = new Label();
            txtKey = new TextBox();
            lblHint = new Label();
            btnOK = new Button();
            btnCancel = new Button();
            SuspendLayout();
            lblTop.AutoSize = true;
            lblTop.Location = new Point(12, 12);
            txtKey.Location = new Point(15, 32);
            txtKey.Size = new Size(390, 20);
            lblHint.AutoSize = true;
            lblHint.Location = new Point(12, 60);
            btnOK.Location = new Point(229, 88);
            btnOK.Size = new Size(85, 25);
            btnOK.Click += btnOK_Click;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(320, 88);
            btnCancel.Size = new Size(85, 25);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(420, 125);
            Controls.Add(lblTop);
            Controls.Add(txtKey);
            Controls.Add(lblHint);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmEnterKey";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
