/*
 * Builds the whole dialog in code: a warning icon, the three message strings joined by blank
 * lines, the checkbox, and OK and Cancel buttons that close the form by setting its DialogResult.
 * The checkbox only matters at the end. OnFormClosed reads it together with the final DialogResult
 * and, if that result is OK, writes and saves the setting before the FormClosed event goes to
 * other handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FileRecoveryWizard.TryOpen
{
    /// <summary>
    /// Warns that a damaged file may open badly or hang its program. OK goes on, anything else
    /// cancels; "Don't show this warning again" with OK clears ConfirmTryOpen.
    /// </summary>
    public class frmTryOpenWarning : Form
    {
        /// <summary>
        /// Kept as a field because OnFormClosed reads its state after the dialog has been
        /// dismissed.
        /// </summary>
        private CheckBox chkDontShow;

        public frmTryOpenWarning()
        {
            Text = Constants.TryOpen_WarningTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 250);
            Controls.Add(new PictureBox { Image = SystemIcons.Warning.ToBitmap(), Location = new Point(14, 14), Size = new Size(32, 32) });
            Controls.Add(new Label { Text = Constants.TryOpen_61414 + "\n\n" + Constants.TryOpen_61415 + "\n\n" + Constants.TryOpen_61416, Location = new Point(58, 14), Size = new Size(388, 170) });
            chkDontShow = new CheckBox { Text = Constants.TryOpen_1126, AutoSize = true, Location = new Point(58, 190) };
            Controls.Add(chkDontShow);
            // Because each button has a DialogResult, clicking it sets the form's DialogResult,
            // which closes a modal dialog with no click handler.
            Button btnOk = new Button { Text = Constants.TryOpen_btnOk, DialogResult = DialogResult.OK, Location = new Point(280, 215), Size = new Size(80, 25) };
            Button btnCancel = new Button { Text = Constants.TryOpen_btnCancel, DialogResult = DialogResult.Cancel, Location = new Point(366, 215), Size = new Size(80, 25) };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            // Enter acts as OK and Esc as Cancel. Closing with the title-bar box also gives Cancel
            // for a modal dialog, so only an actual OK can change the setting.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK && chkDontShow.Checked)
            {
                Settings.settings.ConfirmTryOpen = false;
                Settings.settings.Save();
            }
            // The base call comes last, so handlers of FormClosed already see ConfirmTryOpen
            // turned off.
            base.OnFormClosed(e);
        }
    }
}
