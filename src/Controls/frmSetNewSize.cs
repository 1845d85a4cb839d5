/*
 * A small modal dialog that edits one FileInformation in place: the text box starts at the current
 * size, every text change re-checks it, and OK parses the text into fi.Size and closes with
 * DialogResult.OK. Cancel closes without touching the entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls
{
    /// <summary>
    /// Asks for a deep-scan file's size in bytes and sets it on OK. OK stays off while the text is
    /// not a whole number above zero.
    /// </summary>
    public class frmSetNewSize : Form
    {
        private FileInformation fi;
        private Label lblSize = new Label();
        public TextBox tbSize = new TextBox();
        public Button btnOK = new Button();
        private Button btnCancel = new Button();

        /// <summary>nullSize: the file has a 0 size and the question says so.</summary>
        public frmSetNewSize(FileInformation fi, bool nullSize)
        {
            this.fi = fi;
            Text = Settings.ProgrammName;
            lblSize.Text = string.Format(nullSize ? Constants.SetNewSize_NullSize : Constants.SetNewSize_NewSize, fi.Name);
            lblSize.Location = new Point(12, 12);
            lblSize.Size = new Size(336, 32);
            tbSize.Location = new Point(12, 48);
            tbSize.Size = new Size(336, 20);
            // A file that now has size 0 starts with OK off, since 0 fails the check.
            tbSize.Text = fi.Size.ToString();
            tbSize.TextChanged += new EventHandler(tbSize_TextChanged);
            btnOK.Text = Constants.SetNewSize_btnOK;
            btnOK.Location = new Point(192, 80);
            btnOK.Size = new Size(75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            btnCancel.Text = Constants.SetNewSize_btnCancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(273, 80);
            btnCancel.Size = new Size(75, 23);
            Controls.AddRange(new Control[] { lblSize, tbSize, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(360, 115);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // Run once by hand so OK matches the starting text before any edit.
            tbSize_TextChanged(this, EventArgs.Empty);
        }

        private void tbSize_TextChanged(object sender, EventArgs e)
        {
            long size;
            // TryParse after Trim: " 42 " enables OK; "0", "-5", "1.5", an empty box and anything
            // beyond the range of long do not.
            btnOK.Enabled = long.TryParse(tbSize.Text.Trim(), out size) && size > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Parses the same trimmed text the handler accepted.
            fi.Size = long.Parse(tbSize.Text.Trim());
            // btnOK has no DialogResult of its own, so setting it here, after the size is stored,
            // is what closes the dialog with OK.
            DialogResult = DialogResult.OK;
        }
    }
}
