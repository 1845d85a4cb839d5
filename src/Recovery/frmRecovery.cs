/*
 * Runs one modal recovery. The constructor gathers the files from the drive explorer's ticks or
 * selection and puts the file and folder counts in the title. Recover checks the destination,
 * swaps the settings for the progress panel, and writes each file through FS_total.RecoverFile
 * under Settings.settings.RecoveryPath, below its rebuilt folder path when that is kept. A file
 * whose name is taken goes through GetDestination, which may show frmFileExists. The working and
 * cancel flags tie the loop to Cancel and to closing: Application.DoEvents runs those handlers
 * between files and while a file is written, and the loop checks cancel before each file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FileRecoveryWizard.Classes;
using FileRecoveryWizard.Controls;
using FileRecoveryWizard.Controls.TargetFolder;
using FileRecoveryWizard.Registration;
using TestEDT;

namespace FileRecoveryWizard.Recovery
{
    /// <summary>
    /// Recovers the explorer's ticked files (the selected ones when none is ticked) into the
    /// chosen folder: first the destination and what to do with names already taken, then the
    /// progress until every file is written, skipped or the user cancels.
    /// </summary>
    public class frmRecovery : Form
    {
        /// <summary>What to do when the destination file exists.</summary>
        private enum ExistsAction
        {
            /// <summary>
            /// Prompt asks per file with frmFileExists; Rename comes only from that dialog's Rename
            /// button, never from the radio buttons.
            /// </summary>
            Prompt,
            Rename,
            AutoRename,
            Skip,
            Overwrite,
        }

        /// <summary>
        /// The explorer supplies the files, the FS_total that writes them, and the statistic that
        /// counts them.
        /// </summary>
        private readonly ucDriveExplorer drv;
        private readonly List<FileInformation> files = new List<FileInformation>();
        private readonly bool nextEnabled;
        private ucTargetFolder target;
        private GroupBox grpSettings;
        private RadioButton rbPrompt;
        private RadioButton rbAutoRename;
        private RadioButton rbOverwrite;
        private RadioButton rbSkip;
        private Panel pnlProgress;
        private Label lblFile;
        private Label lblBytes;
        private ProgressBar progressBar;
        private Button btnRecover;
        private Button btnCancel;
        /// <summary>
        /// Set from the radio buttons on Recover; an "all" answer in frmFileExists replaces it for
        /// the files that follow.
        /// </summary>
        private ExistsAction existsAction;
        /// <summary>
        /// True only while the loop runs; it makes Cancel and closing the window ask to stop
        /// instead of closing.
        /// </summary>
        private bool working;
        /// <summary>
        /// Set by AskCancel and read by the loop before each file, so the file being written is
        /// finished first.
        /// </summary>
        private bool cancel;

        /// <summary>The mode is always 0 at the call sites and changes nothing.</summary>
        public frmRecovery(ucDriveExplorer drv, int mode)
        {
            this.drv = drv;
            // ucTargetFolder sets the main window's Next button as its box is edited; it is put
            // back on close.
            nextEnabled = frmMain.myForm.btnNext.Enabled;
            InitializeComponent();
            target.Init();
            CollectFiles();
            // Distinct parent folder ids for the title: three files in two folders give 3 files
            // and 2 folders.
            List<ulong> folders = new List<ulong>();
            foreach (FileInformation fi in files)
            {
                if (!folders.Contains(fi.ParentDirectoryID))
                    folders.Add(fi.ParentDirectoryID);
            }
            Text = files.Count == 1 ? string.Format(Constants.Recovery_Title2, files[0].Name) : string.Format(Constants.Recovery_Title, files.Count, folders.Count);
            // Recover stays disabled when nothing was collected, so the loop never runs on an
            // empty list.
            btnRecover.Enabled = files.Count > 0;
        }

        /// <summary>
        /// The ticked files; when none is ticked, the files of the selected rows (or of the
        /// selected tree folder), folders giving the files under them.
        /// </summary>
        private void CollectFiles()
        {
            // Ticked ids missing from FullElements are passed over.
            foreach (ulong id in drv.CheckedList.Keys)
            {
                if (drv.FullElements.ContainsKey(id))
                    files.Add(drv.FullElements[id]);
            }
            // The selection is only a fallback: any ticked file found wins.
            if (files.Count > 0)
                return;
            // Each selected row index is looked up in drv.list to get its FileInformation.
            foreach (int i in drv.childLV.SelectedIndices)
                AddFiles(drv.list[i]);
            // With no row selected, the tree's selected item is used; nothing is added when there
            // is none.
            if (drv.childLV.SelectedIndices.Count == 0 && drv.GetSelectedFI() != null)
                AddFiles(drv.GetSelectedFI());
        }

        /// <summary>
        /// Adds a file once; for a folder, recurses into each id of ReservedFilesInFolder found in
        /// TempFiles and skips the others.
        /// </summary>
        private void AddFiles(FileInformation fi)
        {
            if (fi.IsFile)
            {
                if (!files.Contains(fi))
                    files.Add(fi);
                return;
            }
            foreach (ulong id in fi.ReservedFilesInFolder)
            {
                if (drv.TempFiles.ContainsKey(id))
                    AddFiles(drv.TempFiles[id]);
            }
        }

        private void btnRecover_Click(object sender, EventArgs e)
        {
            string folder = target.tbFolder.Text.Trim();
            // Rejects empty and relative paths before anything is written: "Out" is refused,
            // "D:\Out" passes.
            if (folder == string.Empty || !Path.IsPathRooted(folder))
            {
                MessageBox.Show(this, Constants.Recovery_InvalidPath, Constants.f11804);
                return;
            }
            // Warns about the source drive and creates the folder; false when either is refused.
            if (!target.DetectFolder())
                return;
            // The first checked of AutoRename, Overwrite and Skip wins; with none of them checked
            // the action is Prompt.
            existsAction = rbAutoRename.Checked ? ExistsAction.AutoRename : rbOverwrite.Checked ? ExistsAction.Overwrite : rbSkip.Checked ? ExistsAction.Skip : ExistsAction.Prompt;

            working = true;
            Text = Constants.Recovery_TitleRec;
            target.Visible = false;
            grpSettings.Visible = false;
            btnRecover.Visible = false;
            pnlProgress.Visible = true;
            // Value is set to the index before each file, so the bar counts the files already
            // handled.
            progressBar.Maximum = files.Count;
            // The byte count starts at zero for this run before the handler that shows it is
            // attached.
            drv.FS_total.RecoveryProgressBytes = 0;
            drv.FS_total.ChangeRecoveryProgress += FS_total_ChangeRecoveryProgress;
            int errors = 0;
            bool overLimit = false;
            // Cancel ends the loop only here, between files.
            for (int i = 0; i < files.Count && !cancel; i++)
            {
                FileInformation fi = files[i];
                progressBar.Value = i;
                lblFile.Text = string.Format(Constants.Recovery_File, fi.Name);
                // Lets the new file name paint and a Cancel click register before the file is
                // written.
                Application.DoEvents();
                // A deep-scan file whose size was reset to 0 gets its size asked for; Cancel skips it.
                if (fi.InFullScan && fi.Size == 0)
                    using (frmSetNewSize f = new frmSetNewSize(fi, true))
                        if (f.ShowDialog(this) != DialogResult.OK)
                            continue;
                // The trial limit: while unregistered, a file over SizeLimitation is not written;
                // the trial form is shown once, after the others are done.
                if (Settings.DemoN != DEMO_MODE.NONE && fi.Size > Settings.SizeLimitation)
                {
                    overLimit = true;
                    continue;
                }
                try
                {
                    // For RecoveryPath "D:\Out", folder "Docs\Old" and name "a.txt" the path is
                    // "D:\Out\Docs\Old\a.txt"; an empty folder drops out of Path.Combine.
                    string path = GetDestination(Path.Combine(Settings.settings.RecoveryPath, GetFolder(fi), fi.Name));
                    // Null means the taken name was skipped.
                    if (path == null)
                        continue;
                    // Creates any missing folders of the path.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    drv.FS_total.RecoverFile(fi, path);
                    // The statistics grow only after RecoverFile returns without an exception.
                    drv.statistic.RecoveredFiles++;
                    drv.statistic.RecoveredFilesSize += fi.Size;
                    frmMain.myForm.mylog.CreateMessage(string.Format(Constants.Recovery_Recovered, path), Log.LogType.system);
                }
                catch (Exception ex)
                {
                    // A failed file is logged and counted, and the loop goes on to the next one.
                    errors++;
                    frmMain.myForm.mylog.CreateMessage(fi.Name + ": " + ex.Message, Log.LogType.error);
                }
            }
            // Detached so later progress events of FS_total no longer reach this window.
            drv.FS_total.ChangeRecoveryProgress -= FS_total_ChangeRecoveryProgress;
            // Cleared before the closing steps, so the Close below is not turned into a cancel
            // request.
            working = false;
            if (errors > 0)
                MessageBox.Show(this, string.Format(Constants.Recovery_ErrorRecovery, errors), Constants.f11804);
            if (overLimit)
                ShowRegInfo.CreateTrialForm();
            // Cancel is reported even when some files were already written.
            DialogResult = cancel ? DialogResult.Cancel : DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The file's folders below the root when the folder structure is kept, else empty.
        /// </summary>
        private string GetFolder(FileInformation fi)
        {
            string folder = string.Empty;
            // Without kept structure, every file goes straight into the destination folder.
            if (!Settings.settings.KeepFolderStructure)
                return folder;
            ulong pID = fi.ParentDirectoryID;
            HashSet<ulong> seen = new HashSet<ulong>();
            // Climbs the parent chain, prepending each folder name, and stops at id 555, 333 or
            // the root id, at an id FullElements lacks, or at an id seen before, which ends a loop
            // in the chain. A file in Old, inside Docs, inside the root, gives "Docs\Old".
            while (!(pID == 555 || pID == 333 || pID == drv.FS_total.RootDirectoryID) && drv.FullElements.ContainsKey(pID) && seen.Add(pID))
            {
                folder = Path.Combine(drv.FullElements[pID].Name, folder);
                pID = drv.FullElements[pID].ParentDirectoryID;
            }
            return folder;
        }

        /// <summary>
        /// Where to write a file meant for path, or null to skip it, when path is taken: by the
        /// chosen action, asking when it is Prompt; an "all" answer becomes the action for the rest.
        /// </summary>
        private string GetDestination(string path)
        {
            // A free path is used as it is, whatever the action.
            if (!File.Exists(path))
                return path;
            // The per-file answer lives in a local; only an "all" answer changes the field.
            ExistsAction action = existsAction;
            if (action == ExistsAction.Prompt)
            {
                using (frmFileExists f = new frmFileExists(path))
                {
                    f.ShowDialog(this);
                    action = f.Action;
                    if (f.All)
                        existsAction = action;
                    // The typed name goes in the same folder and is checked again; a name that is
                    // also taken prompts again while the action is still Prompt.
                    if (action == ExistsAction.Rename)
                        return GetDestination(Path.Combine(Path.GetDirectoryName(path), f.NewName));
                }
            }
            if (action == ExistsAction.Overwrite)
                return path;
            if (action == ExistsAction.Skip)
            {
                frmMain.myForm.mylog.CreateMessage(string.Format(Constants.Recovery_FileExists, path), Log.LogType.warning);
                return null;
            }
            // Auto-rename: Name_[1].ext, Name_[2].ext, ... the first one not taken.
            string name = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path));
            // With report.doc and report_[1].doc taken, report_[2].doc is returned; the loop stops
            // at the first free name.
            for (int i = 1; ; i++)
            {
                string renamed = name + "_[" + i + "]" + Path.GetExtension(path);
                if (!File.Exists(renamed))
                    return renamed;
            }
        }

        private void FS_total_ChangeRecoveryProgress(object sender, EventArgs e)
        {
            // Shows the running byte count of the current run.
            lblBytes.Text = string.Format(Constants.Utils_Byte, drv.FS_total.RecoveryProgressBytes);
            // Keeps the dialog painted and Cancel clickable while a file is written.
            Application.DoEvents();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Before Recover it simply closes; Cancel is also the form's CancelButton, so Esc does
            // the same.
            if (working)
                AskCancel();
            else
                Close();
        }

        /// <summary>Stops after the file being written, asking first when ConfirmRecoveryAbort is set.</summary>
        private void AskCancel()
        {
            // Without ConfirmRecoveryAbort the stop request is set at once, with no question.
            if (!Settings.settings.ConfirmRecoveryAbort || MessageBox.Show(this, Constants.Settings_tb1_3 + "?", Constants.w157, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                cancel = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing the window while it works is a Cancel.
            if (working)
            {
                // The window stays open; the loop finishes its file, then closes the window
                // itself.
                e.Cancel = true;
                AskCancel();
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Puts back the Next state saved in the constructor, undoing what ucTargetFolder set.
            frmMain.myForm.btnNext.Enabled = nextEnabled;
            base.OnFormClosed(e);
        }

        /// <summary>
        /// The radio positions come from x: each button starts at its own edge and is as wide as
        /// the gap to the next edge less 8, so rbPrompt is 110 - 12 - 8 = 90 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            target = new ucTargetFolder();
            grpSettings = new GroupBox();
            rbPrompt = new RadioButton();
            rbAutoRename = new RadioButton();
            rbOverwrite = new RadioButton();
            rbSkip = new RadioButton();
            pnlProgress = new Panel();
            lblFile = new Label();
            lblBytes = new Label();
            progressBar = new ProgressBar();
            btnRecover = new Button();
            btnCancel = new Button();
            SuspendLayout();
            target.Dock = DockStyle.None;
            target.Location = new Point(0, 8);
            target.Size = new Size(640, 340);
            grpSettings.Text = Constants.Recovery_lblRecoverySet;
            grpSettings.Location = new Point(25, 350);
            grpSettings.Size = new Size(595, 75);
            Label lblFileExists = new Label { Text = Constants.Recovery_lblFileExists, AutoSize = true, Location = new Point(12, 22) };
            rbAutoRename.Name = "rbAutoRename";
            rbPrompt.Text = Constants.Recovery_lblPromt;
            rbPrompt.Checked = true;
            rbAutoRename.Text = Constants.Recovery_lblAutoRename;
            rbOverwrite.Text = Constants.Recovery_lblOverwrite;
            rbSkip.Text = Constants.Recovery_lblSkip;
            RadioButton[] radios = { rbPrompt, rbAutoRename, rbOverwrite, rbSkip };
            int[] x = { 12, 110, 320, 450, 570 };
            for (int i = 0; i < radios.Length; i++)
            {
                radios[i].Location = new Point(x[i], 42);
                radios[i].Size = new Size(x[i + 1] - x[i] - 8, 22);
                grpSettings.Controls.Add(radios[i]);
            }
            grpSettings.Controls.Add(lblFileExists);
            pnlProgress.Location = new Point(25, 20);
            pnlProgress.Size = new Size(595, 100);
            pnlProgress.Visible = false;
            lblFile.Text = Constants.Recovery_lblFile;
            lblFile.AutoEllipsis = true;
            lblFile.Location = new Point(0, 0);
            lblFile.Size = new Size(595, 20);
            progressBar.Location = new Point(0, 24);
            progressBar.Size = new Size(595, 23);
            lblBytes.AutoSize = true;
            lblBytes.Location = new Point(0, 54);
            pnlProgress.Controls.Add(lblFile);
            pnlProgress.Controls.Add(progressBar);
            pnlProgress.Controls.Add(lblBytes);
            btnRecover.Name = "btnRecover";
            btnRecover.Text = Constants.Recovery_btnRecovery;
            btnRecover.Location = new Point(440, 438);
            btnRecover.Size = new Size(85, 25);
            btnRecover.Click += btnRecover_Click;
            btnCancel.Text = Constants.Recovery_btnCancel;
            btnCancel.Location = new Point(535, 438);
            btnCancel.Size = new Size(85, 25);
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnRecover;
            CancelButton = btnCancel;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 475);
            Controls.Add(target);
            Controls.Add(grpSettings);
            Controls.Add(pnlProgress);
            Controls.Add(btnRecover);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// Asks what to do with a file whose name is taken: rename it (to the name typed),
        /// auto-rename, skip or overwrite, for this file or for all that follow.
        /// </summary>
        private class frmFileExists : Form
        {
            /// <summary>
            /// Starts with the taken file name, so Rename edits it.
            /// </summary>
            private readonly TextBox tbName;

            /// <summary>
            /// Stays Skip when the dialog is closed from its title bar without a button.
            /// </summary>
            public ExistsAction Action = ExistsAction.Skip;
            public bool All;
            public string NewName;

            public frmFileExists(string path)
            {
                Text = Constants.Recovery_TitleFE;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                ShowIcon = false;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                ClientSize = new Size(520, 150);
                Controls.Add(new Label { Text = Constants.Recovery_FileWithThisNameExists, AutoSize = true, Location = new Point(12, 12) });
                Controls.Add(new Label { Text = path, AutoEllipsis = true, Location = new Point(12, 34), Size = new Size(496, 18) });
                tbName = new TextBox { Name = "tbName", Text = Path.GetFileName(path), Location = new Point(12, 56), Size = new Size(390, 20) };
                Controls.Add(tbName);
                AddButton(Constants.Recovery_btnRename, ExistsAction.Rename, false, 408, 54);
                AddButton(Constants.Recovery_btnAutorename, ExistsAction.AutoRename, false, 12, 88);
                AddButton(Constants.Recovery_btnSkip, ExistsAction.Skip, false, 136, 88);
                AddButton(Constants.Recovery_btnOverwrite, ExistsAction.Overwrite, false, 260, 88);
                AddButton(Constants.Recovery_btnAutoRenameAll, ExistsAction.AutoRename, true, 12, 118);
                AddButton(Constants.Recovery_btnSkipAll, ExistsAction.Skip, true, 136, 118);
                AddButton(Constants.Recovery_btnOverwriteAll, ExistsAction.Overwrite, true, 260, 118);
            }

            /// <summary>
            /// Each button stores its action, its "all" flag and the trimmed name, then closes;
            /// Rename with a blank name shows a message and keeps the dialog open.
            /// </summary>
            private void AddButton(string text, ExistsAction action, bool all, int x, int y)
            {
                Button b = new Button { Text = text, Location = new Point(x, y), Size = new Size(118, 25) };
                b.Click += delegate
                {
                    if (action == ExistsAction.Rename && tbName.Text.Trim() == string.Empty)
                    {
                        MessageBox.Show(this, Constants.Recovery_EmptyNameFile, Constants.Recovery_EmptyNameFileTitle);
                        return;
                    }
                    Action = action;
                    All = all;
                    // The name is stored for every button but used only on Rename.
                    NewName = tbName.Text.Trim();
                    Close();
                };
                Controls.Add(b);
            }
        }
    }
}
