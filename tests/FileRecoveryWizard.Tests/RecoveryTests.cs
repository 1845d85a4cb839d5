/*
 * Tests recovery from the scanned FAT16 image. Scanned fills the results explorer by calling
 * ScanHelper directly, and ScanToResults goes through the wizard. Tick marks files by name.
 * Recover fills in the recovery form and clicks Recover, while a timer answers or closes every
 * other form that opens. The tests check the recovered contents with and without folder structure,
 * the trial limit, the finish page count and resetting for a new task, auto-renaming on a second
 * run, and that cancelling Try to Open during recovery opens nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileRecoveryWizard.Controls;
using FileRecoveryWizard.Recovery;
using FileRecoveryWizard.TryOpen;
using TestEDT;
using Xunit;

namespace FileRecoveryWizard.Tests
{
    public class RecoveryTests
    {
        /// <summary>
        /// The main window on the results step, with the FAT16 image scanned into its explorer as
        /// the quick scan leaves it.
        /// </summary>
        private static ucDriveExplorer Scanned(frmMain main)
        {
            // The explorer draws with the icons the splash loads.
            ExtHelper.CreateIcoList();
            main.Show();
            // The wizard is put on the results step first. The scan below then fills that step's
            // explorer directly, without the wizard's own scan.
            frmMain.wizard.Step = 5;
            Settings.SelectedDrive = new ImageDrive(TestImages.Fat(16));
            ucDriveExplorer drv = frmMain.wizard.scanresultStep.ucDriveExplorer1;
            // The size and sector size outputs are not used. Only the elements and FS_total are
            // used.
            drv.FullElements = new ScanHelper().Helper(Settings.SelectedDrive, out drv.FS_total, out long size, out int sectorSize);
            return drv;
        }

        /// <summary>Ticks the file; a deleted short name has lost its first letter.</summary>
        private static void Tick(ucDriveExplorer drv, string name)
        {
            foreach (KeyValuePair<ulong, FileInformation> f in drv.FullElements)
            {
                // Every entry with that name is ticked, so a name that occurs twice ticks both.
                if (f.Value.Name == name)
                    drv.SetCheckedList(f.Key, CheckState.Checked);
            }
        }

        /// <summary>
        /// Fills in the dialog as the user does, then clicks Recover; a size question gets newSize
        /// and OK, or is closed when newSize is null.
        /// </summary>
        internal static void Recover(ucDriveExplorer drv, string folder, string option, bool structure, string newSize = null)
        {
            // The test searches the form's controls by name through all children and takes the
            // first match.
            frmRecovery f = new frmRecovery(drv, 0);
            f.Show();
            f.Controls.Find("tbFolder", true)[0].Text = folder;
            ((CheckBox)f.Controls.Find("chkFolderStructure", true)[0]).Checked = structure;
            // When option is null, the form's default choice for existing files stays in place.
            if (option != null)
                ((RadioButton)f.Controls.Find(option, true)[0]).Checked = true;
            // Closes the trial form (and any message box) as the user would.
            using (Timer closer = new Timer { Interval = 300 })
            {
                closer.Tick += delegate
                {
                    // The forms are copied to a list before any is closed, because closing a form
                    // changes Application.OpenForms while it is enumerated.
                    List<Form> forms = new List<Form>();
                    foreach (Form open in Application.OpenForms)
                        if (!(open is frmMain) && !(open is frmRecovery))
                            forms.Add(open);
                    // Only the size dialog is answered, and only when newSize is given. Every
                    // other form or message box is closed.
                    foreach (Form o in forms)
                        if (o is frmSetNewSize && newSize != null)
                        {
                            ((frmSetNewSize)o).tbSize.Text = newSize;
                            ((frmSetNewSize)o).btnOK.PerformClick();
                        }
                        else
                            o.Close();
                };
                // The timer starts before the click, because the click may not return until the
                // forms it opens are closed.
                closer.Start();
                ((Button)f.Controls.Find("btnRecover", true)[0]).PerformClick();
            }
        }

        [Fact]
        public void RecoversDeletedAndExistingFilesInTheirFoldersButNotOverTheTrialLimitThenFinishes()
        {
            new Settings();
            using (frmMain main = new frmMain())
            {
                ucDriveExplorer drv = Scanned(main);
                // The deleted entry without a long name has lost its first letter, so it is listed
                // as "_otes.txt".
                Tick(drv, "_otes.txt");
                Tick(drv, "deep.txt");
                Tick(drv, "big.bin");
                string output = Path.Combine(TestImages.Dir, "recovered");
                // With folder structure on, each file is written under its source folders inside
                // output.
                Recover(drv, output, null, true);

                Assert.Equal(TestImages.Files["Docs/notes.txt"], File.ReadAllBytes(Path.Combine(output, "Docs", "_otes.txt")));
                Assert.Equal(TestImages.Files["Docs/Sub Folder/deep.txt"], File.ReadAllBytes(Path.Combine(output, "Docs", "Sub Folder", "deep.txt")));
                // The test expects big.bin not to be written under the trial limit.
                Assert.False(File.Exists(Path.Combine(output, "big.bin")));
                // Only the two files that were written are counted.
                Assert.Equal(2, drv.statistic.RecoveredFiles);

                // The finish step reads FlagRestore and shows the recovered count from the
                // statistics.
                Settings.FlagRestore = true;
                frmMain.wizard.Step = 9;
                Assert.Equal(Constants.FinishedR + ": 2", main.pnlContent.Controls.Find("label2", true)[0].Text);

                // New task: back to the drive step, with nothing left ticked for the next scan.
                ((Button)main.pnlContent.Controls.Find("commandLink2", true)[0]).PerformClick();
                // Starting a new task returns to the drive step, and the ticked list is cleared.
                Assert.Equal(3, frmMain.wizard.Step);
                Assert.Empty(drv.CheckedList);
            }
        }

        [Fact]
        public void TryOpenCancelledWhileRecoveringOpensNothing()
        {
            new Settings();
            List<string> boxes = new List<string>();
            using (frmMain main = new frmMain())
            using (System.Threading.ManualResetEventSlim hold = new System.Threading.ManualResetEventSlim())
            using (frmTryOpen f = new frmTryOpen())
            using (Timer closer = new Timer { Interval = 100 })
            {
                ucDriveExplorer drv = ScanTests.ScanToResults(main, TestImages.Fat(16));
                // The first root child is selected so that childLV lists its files, and DATA.BIN
                // is then found by name.
                drv.treeFolder.SelectedNode = drv.treeFolder.Root.Children[0];
                drv.childLV.SelectedIndices.Add(drv.list.FindIndex(x => x.Name == "DATA.BIN"));
                // The recovery waits at its first progress until Cancel is pressed. Opening the
                // file would show a message box here (no desktop handler).
                drv.FS_total.ChangeRecoveryProgress += delegate { hold.Wait(10000); };
                closer.Tick += delegate
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        boxes.Add(box.Text);
                        box.Close();
                    }
                };
                closer.Start();
                f.Show(main);
                // The worker is read through reflection from the private field "thread", which
                // holds a BackgroundWorker.
                FieldInfo worker = typeof(frmTryOpen).GetField("thread", BindingFlags.Instance | BindingFlags.NonPublic);
                // Cancel is only clicked once the worker exists, so it acts on a running recovery.
                ScanTests.Pump(() => worker.GetValue(f) != null);
                ((Button)f.Controls.Find("btnCancel", true)[0]).PerformClick();
                // Releases the blocked recovery only after Cancel, so the recovery ends after
                // being cancelled.
                hold.Set();
                ScanTests.Pump(() => !((System.ComponentModel.BackgroundWorker)worker.GetValue(f)).IsBusy);
            }
            // A message box would mean an attempt to open the file, so none may appear.
            Assert.Empty(boxes);
        }

        [Fact]
        public void RecoveringAgainFlatAutoRenamesTheTakenName()
        {
            new Settings();
            using (frmMain main = new frmMain())
            {
                ucDriveExplorer drv = Scanned(main);
                Tick(drv, "_otes.txt");
                string output = Path.Combine(TestImages.Dir, "flat");
                // The first run writes _otes.txt. The second run uses auto-rename, so it must
                // write _otes_[1].txt and leave the first copy.
                Recover(drv, output, null, false);
                Recover(drv, output, "rbAutoRename", false);

                Assert.Equal(TestImages.Files["Docs/notes.txt"], File.ReadAllBytes(Path.Combine(output, "_otes.txt")));
                Assert.Equal(TestImages.Files["Docs/notes.txt"], File.ReadAllBytes(Path.Combine(output, "_otes_[1].txt")));
            }
        }
    }
}
