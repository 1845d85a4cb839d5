/*
 * Checks three flows of the settings and main wizard forms by driving their controls the way a
 * user would. Private controls and fields are reached by reflection through Field. The first test
 * saves the settings registry values and restores them afterwards. The second adds a signature and
 * removes it afterwards. The tests share static state, so each one constructs Settings first and
 * loads signatures through the splash form only when the list is still null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileRecoveryWizard.Controls.FileTypesStep.foto;
using FileRecoveryWizard.Controls.ucRegister;
using Microsoft.Win32;
using Xunit;

namespace FileRecoveryWizard.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsChangedInDialogAreReadBackByNewSettings()
        {
            new Settings();
            // Runs the splash form's message loop until the form closes; the start test shows the
            // signature lists filled once this returns.
            if (Signatures.SignaturesList == null)
                Application.Run(new frmSplash());
            RegistryKey key = Settings.settings.registryKey;
            // Snapshot of every value under the settings key, so the finally block can put the key
            // back exactly as it was.
            Dictionary<string, object> saved = key.GetValueNames().ToDictionary(n => n, n => key.GetValue(n));
            string temp = Path.Combine(Path.GetTempPath(), "frw-temp"), output = Path.Combine(Path.GetTempPath(), "frw-out");
            try
            {
                using (frmSettings frm = new frmSettings())
                {
                    frm.Show();
                    Field<CheckBox>(frm, "cbxConfirmScanAbort").Checked = false;
                    Field<CheckBox>(frm, "chcSystemPath").Checked = false;
                    Field<TextBox>(frm, "txtBoxTempPath").Text = temp;
                    frm.tbFolder.Text = output;
                    Field<CheckBox>(frm, "cbxLogFileEnable").Checked = true;
                    // OK is clicked while the form is still shown; the assertions then read back
                    // through a fresh Settings rather than through the form.
                    Field<Button>(frm, "btnOK").PerformClick();
                }
                Settings read = new Settings();
                Assert.False(read.ConfirmScanAbort);
                Assert.False(read.TempSystem);
                // Folders come back with a trailing separator: on Linux, "/tmp/frw-temp" is
                // expected as "/tmp/frw-temp/".
                Assert.Equal(temp + Path.DirectorySeparatorChar, read.TempFolder);
                Assert.Equal(output + Path.DirectorySeparatorChar, read.RecoveryPath);
                Assert.True(read.LogFileEnable);
            }
            finally
            {
                // Values the dialog added are deleted too, not just overwritten, so the key ends
                // up holding only what was saved.
                foreach (string name in key.GetValueNames())
                    key.DeleteValue(name);
                foreach (KeyValuePair<string, object> value in saved)
                    key.SetValue(value.Key, value.Value);
                new Settings();
            }
        }

        [Fact]
        public void DescriptionColumnSortsATypeWithoutDescription()
        {
            new Settings();
            if (Signatures.SignaturesList == null)
                Application.Run(new frmSplash());
            // ID -1 does not clash with loaded signatures, and it leaves the description unset;
            // the indexer overwrites any earlier entry with that key.
            Signatures.SignaturesList[-1] = new BraviRex.Signatures.Signatures.FileSignatures { ID = -1, extension = ".xyz" };
            try
            {
                using (frmSettings frm = new frmSettings())
                {
                    frm.Show();
                    // Calls the private column-click handler directly with column 1 and a null
                    // sender, as a click on the description header would.
                    typeof(frmSettings).GetMethod("extView_ColumnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, new ColumnClickEventArgs(1) });
                    // The signature with no description must sort first in the form's list rather
                    // than throw or be skipped.
                    Assert.Equal(".xyz", Field<List<BraviRex.Signatures.Signatures.FileSignatures>>(frm, "signList")[0].extension);
                }
            }
            finally
            {
                // Removed so later tests see only the loaded signatures.
                Signatures.SignaturesList.Remove(-1);
            }
        }

        [Fact]
        public void KeyEnteredInRegistrationStepIsRefused()
        {
            new Settings();
            List<string> messages = new List<string>();
            // The empty key is tried first, then a well-formed one; both are expected to be
            // refused, each with its own message.
            Queue<string> keys = new Queue<string>(new[] { "", "ABCD-1234-EFGH-5678" });
            using (frmMain main = new frmMain())
            using (Timer timer = new Timer { Interval = 200 })
            {
                main.Show();
                // Next moves from the welcome step to the registration step, which the assertion
                // checks is now the panel's only shown control.
                main.btnNext.PerformClick();
                cntrlRegister step = Assert.IsType<cntrlRegister>(main.pnlContent.Controls[0]);
                // Plays the user: closes each message box, noting its text; then types the next
                // key and presses OK; with no keys left, cancels the key dialog.
                timer.Tick += delegate
                {
                    // Snapshot of the open forms, because closing one inside the loop would change
                    // the collection.
                    Form[] open = Application.OpenForms.Cast<Form>().ToArray();
                    Form box = open.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    Form dialog = open.FirstOrDefault(f => f is Registration.frmEnterKey);
                    if (box != null)
                    {
                        messages.Add(Field<string>(box, "msgbox_text"));
                        box.Close();
                    }
                    else if (dialog != null && keys.Count > 0)
                    {
                        Field<TextBox>(dialog, "txtKey").Text = keys.Dequeue();
                        // Clicked after this tick returns, since the message box loops inside it.
                        main.BeginInvoke((MethodInvoker)Field<Button>(dialog, "btnOK").PerformClick);
                    }
                    else if (dialog != null)
                        dialog.Close();
                };
                timer.Start();
                // Blocks while the key dialog and its message boxes run their own modal loops; the
                // timer ticks inside those loops and drives them.
                Field<Button>(step, "btnEnter").PerformClick();
                // The title still shows the trial text, so no key was accepted.
                Assert.Equal(String.Format(Constants.Registration_Trial, Settings.ProgrammName), main.Text);
            }
            // The order is fixed: the empty key's message comes first, then the registration error
            // for the second key.
            Assert.Equal(new[] { Constants.Sign_lblTop, Constants.Registration_RegError }, messages);
            Assert.Equal(Settings.RegStatus.trial, Settings.DemoN);
        }

        /// <summary>A private field of a form or control, or of its base types.</summary>
        private static T Field<T>(object owner, string name)
        {
            // Walks up the base types because a private field is not returned by GetField when
            // asked on a derived type.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            // Names the runtime type and the field, so a renamed control shows which lookup
            // failed.
            throw new MissingFieldException(owner.GetType().Name, name);
        }
    }
}
