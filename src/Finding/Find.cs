/*
 * Searches the drive explorer's file table for files that match the criteria chosen on a shared
 * ucFindingContent panel, and either collects the matches or also checks or unchecks them in the
 * explorer. The Find button picks the mode from the selected tab and refuses to run with no
 * criterion. Search copies the combo indexes, radio choice and dates into fields, then starts a
 * BackgroundWorker that runs Finding. A 200 ms timer copies the worker's progress index onto the
 * progress bar. The findingOn flag is shared by the worker loop, the Stop button and the
 * completion handler, which decides whether results go back through Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using FileRecoveryWizard.Controls;
using TestEDT;
using System.IO;

namespace FileRecoveryWizard.Finding
{
    public partial class Find : Form
    {
        /// <summary>
        /// Source of AllFiles, and the target of SetCheckedList and RebuildTree in check and
        /// uncheck modes.
        /// </summary>
        private FileRecoveryWizard.Controls.ucDriveExplorer driveExplorer;
        private bool lastperiod = true;
        /// <summary>
        /// Index into the IsDate offset switch; 3 is the 24-hour case, matching the combo default
        /// set in the constructor.
        /// </summary>
        private int hoursL = 3;
        /// <summary>
        /// Unit index for IsSize: 0 leaves the number as is, and 1, 2 and 3 multiply it by
        /// Utils.i64KB, i64MB and i64GB.
        /// </summary>
        int width;
        /// <summary>
        /// 0 means larger than, 1 smaller than, 2 equal to the size limit.
        /// </summary>
        int comparer;
        /// <summary>
        /// 0 compares the creation date, 1 the last access and 2 the write date.
        /// </summary>
        int dateUse;
        
        /// <summary>
        /// Bounds for the range mode of IsDate. Both are exclusive.
        /// </summary>
        DateTime Tstart = DateTime.Now;
        DateTime Tend = DateTime.Now;
        
        /// <summary>
        /// One content control shared by all three tabs; it is given a parent only in Find_Load or
        /// tabControl1_Selecting.
        /// </summary>
        ucFindingContent findcontent;
        /// <summary>
        /// Written by the worker for each entry and read by timerF_Tick on the UI thread.
        /// </summary>
        int valueProg=0;
        /// <summary>
        /// Matches of the current run, cleared by Search and handed back through Tag by SendResult.
        /// </summary>
        List<FileInformation> list = new List<FileInformation>();
        private BackgroundWorker finding;
        /// <summary>
        /// Set before the worker starts. Cleared by Stop or by the completion handler. Finding
        /// exits as soon as it sees false.
        /// </summary>
        private bool findingOn = false;
        enum FindAndCheck { find, check, uncheck };
        FindAndCheck findandcheck= FindAndCheck.find;
        public Find(FileRecoveryWizard.Controls.ucDriveExplorer _driveExplorer)
        {
            findcontent = new ucFindingContent();
            findcontent.Dock = DockStyle.Fill;
            driveExplorer = _driveExplorer;
            InitializeComponent();
            Text = Constants.Find_Title;
            tabControl1.TabPages[0].Text = Constants.Find_tbFind;
            tabControl1.TabPages[1].Text = Constants.Find_tbCheck;
            tabControl1.TabPages[2].Text = Constants.Find_tbUncheck;
            btnFind.Text = Constants.Find_btnFind;
            btnCancel.Text = Constants.Find_btnCancel;
            // The Tag string, not the caption, tells btnCancel_Click whether to close the form
            // ("cancel") or stop a run ("stop").
            btnCancel.Tag = "cancel";
            
            findcontent.comboBoxCompare.SelectedIndex = 0;
            findcontent.comboBoxWidth.SelectedIndex = 0;
            findcontent.comboBoxDateUse.SelectedIndex = 0;
            findcontent.radioButtonLast.Checked = true;
            findcontent.comboBoxLastDate.SelectedIndex = 3;
            findcontent.dateTimePickerStart.Value = DateTime.Now;
            findcontent.dateTimePickerEnd.Value = DateTime.Now;
            
        }
        /// <summary>
        /// The order matters: findingOn must be true before RunWorkerAsync, or Finding returns
        /// false after its first entry.
        /// </summary>
        private void Search()
        {
            progressBar.Visible = true;
            // Maximum counts every entry, files or not, because Finding sets valueProg to the
            // entry index i, which runs from 0 to Count-1.
            progressBar.Maximum = driveExplorer.AllFiles.Count;
            progressBar.Value = 0;
            valueProg = progressBar.Value;
            btnFind.Enabled = false;
            btnCancel.Text = "&Stop";
            btnCancel.Tag = "stop";
            // Snapshot of the combo, radio and date choices used by IsSize and IsDate. The check
            // boxes, the name text and the size value are still read from findcontent during the
            // loop.
            lastperiod = findcontent.radioButtonLast.Checked;
            hoursL = findcontent.comboBoxLastDate.SelectedIndex;
            width = findcontent.comboBoxWidth.SelectedIndex;
            comparer = findcontent.comboBoxCompare.SelectedIndex;
            dateUse = findcontent.comboBoxDateUse.SelectedIndex;
            Tstart = findcontent.dateTimePickerStart.Value;
            Tend = findcontent.dateTimePickerEnd.Value;
            // Mono does not take a typed size into Value by itself.
            decimal typed;
            if (decimal.TryParse(findcontent.numericUpDownSize.Text, out typed))
                findcontent.numericUpDownSize.Value = Math.Max(0, Math.Min(typed, findcontent.numericUpDownSize.Maximum));
            list.Clear();
            findingOn = true;
            // A fresh worker per run, so each run's DoWork and RunWorkerCompleted handlers are
            // attached only once.
            finding = new BackgroundWorker();

            finding.DoWork += new DoWorkEventHandler(finding_DoWork);
            finding.RunWorkerCompleted += new RunWorkerCompletedEventHandler(finding_RunWorkerCompleted);
            finding.WorkerSupportsCancellation = true;
            finding.RunWorkerAsync();
            timerF.Start();
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            // Tab order matches the mode order: Find File, Find and Check, Find and Uncheck.
            if (tabControl1.SelectedIndex == 0) findandcheck = FindAndCheck.find;
            if (tabControl1.SelectedIndex == 1) findandcheck = FindAndCheck.check;
            if (tabControl1.SelectedIndex == 2) findandcheck = FindAndCheck.uncheck;
            // With no criterion set every file would match, so nothing is searched.
            if (!(findcontent.checkBoxName.Checked && findcontent.BoxNameRegex.Text != "") && !findcontent.checkBoxSize.Checked
                && !findcontent.checkBoxDate.Checked && !findcontent.checkBoxAttr.Checked && !findcontent.checkBoxDeleted.Checked)
            {
                MessageBox.Show(this, Constants.Find_Criteria, Constants.Find_Warning);
                return;
            }
            Search();
        }

        /// <summary>
        /// Runs on the UI thread. If findingOn is already false, Stop was pressed and
        /// btnCancel_Click has already reset the buttons, so only a log entry is written and, for
        /// check and uncheck, the tree is rebuilt over the states already changed.
        /// </summary>
        void finding_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!findingOn)
            {
                frmMain.myForm.mylog.CreateMessage(Constants.Find_Canceled, FileRecoveryWizard.Classes.Log.LogType.system);
                if (findandcheck != FindAndCheck.find) driveExplorer.RebuildTree();
                return;
            }
            findingOn = false;
            timerF.Stop();
            progressBar.Visible = false;
            btnFind.Enabled = true;
            btnCancel.Text = Constants.Find_btnCanceled;
            btnCancel.Tag = "cancel";
            // With no match the form stays open and the user is warned, using the same text as the
            // no-criterion warning.
            if (list.Count == 0)
            {
                frmMain.myForm.mylog.CreateMessage(Constants.Find_Criteria, FileRecoveryWizard.Classes.Log.LogType.warning);
                MessageBox.Show(this, Constants.Find_Criteria, Constants.Find_Warning);
                return;
            }
            // Result is true only when Finding walked every entry without a pattern error. Then
            // the list goes to Tag and the form closes.
            if ((bool)e.Result == true) SendResult();
            // Check and uncheck have already changed states during the loop, so the tree is
            // rebuilt to show them.
            if (findandcheck != FindAndCheck.find) driveExplorer.RebuildTree();
        }

        void finding_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The bool becomes e.Result for the completion handler.
            e.Result = Finding();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Uses the trimmed text as a case-insensitive .NET pattern that matches anywhere in the
        /// name unless the pattern anchors itself. An invalid pattern throws, and Finding catches
        /// it.
        /// </summary>
        private bool IsRegex(string name)
        {
            string s = findcontent.BoxNameRegex.Text.Trim();
            return Regex.IsMatch(name, s, RegexOptions.IgnoreCase);
        }
        private bool IsName(string name)
        {
            string s = findcontent.BoxNameRegex.Text.Trim();

            return FitsMask(name, s);
        }
        /// <summary>
        /// A mask containing '.', '*' or '?' is turned into an anchored regex. For example "*.txt"
        /// becomes ^.*\.txt$. Any other text is matched anywhere in the name, so "abc" matches
        /// "xabcx". Other characters, such as parentheses, stand for themselves.
        /// </summary>
        private bool FitsMask(string fileName, string fileMask)
        {
            if (fileMask.Contains(".") || fileMask.Contains("*") || fileMask.Contains("?"))
            {
                // Escaping first turns '*' into \* and '?' into \?, which the Replace calls then
                // map to .* and a single-character wildcard, while '.' stays a literal \. so
                // "a?c.txt" becomes ^a.c\.txt$.
                Regex mask = new Regex( '^' + Regex.Escape(fileMask).Replace(@"\*", ".*").Replace(@"\?", ".") + '$', RegexOptions.IgnoreCase);
                return mask.IsMatch(fileName);
            }
            Regex regMask=new Regex(Regex.Escape(fileMask), RegexOptions.IgnoreCase);
            return regMask.IsMatch(fileName);
        }
        /// <summary>
        /// Returns false when a pattern fails or Stop is pressed, and true after visiting every
        /// entry. In check and uncheck modes, entries matched before a stop keep their new state.
        /// </summary>
        private bool Finding()
        {
            // The keys are copied into a list so each entry can be reached by index, and that
            // index also drives the progress bar.
            List<ulong> files = new List<ulong>(driveExplorer.AllFiles.Keys);
            for (int i = 0; i < files.Count; i++)
            {
                valueProg = i;
                FileInformation item = driveExplorer.AllFiles[files[i]];
                if (item.IsFile)
                {
                    bool isfind = true;
                    // Entries with an empty name are skipped. When the deleted filter is on, only
                    // deleted entries go on to the other tests.
                    if (item.Name == "" || (findcontent.checkBoxDeleted.Checked && !driveExplorer.AllFiles[files[i]].IsDeleted))
                    {
                        continue;
                    }
                    // Same rule as button1_Click: a name criterion with empty text is ignored.
                    if (findcontent.checkBoxName.Checked && findcontent.BoxNameRegex.Text != "")
                    {
                        if (findcontent.UseRegex.Checked)
                        {
                            try
                            {
                                isfind = this.IsRegex(item.Name);
                            }
                            catch
                            {
                                frmMain.myForm.mylog.CreateMessage(Constants.Find_RegexError, FileRecoveryWizard.Classes.Log.LogType.error);
                                // The same pattern is used for every file, so the error happens on
                                // the first named file, and the whole run ends with false.
                                // SendResult then does not run.
                                return false;
                            }
                        }
                        else
                        {
                            try
                            {
                                isfind = this.IsName(item.Name);
                            }
                            catch
                            {
                                frmMain.myForm.mylog.CreateMessage(Constants.Find_MaskError, FileRecoveryWizard.Classes.Log.LogType.error);
                                return false;
                            }
                        }
                    }
                    // Each later test runs only while isfind is still true, so all enabled
                    // criteria must hold.
                    if (isfind && findcontent.checkBoxSize.Checked)
                    {
                        isfind = this.IsSize(item.Size);

                    }
                    if (isfind && findcontent.checkBoxDate.Checked)
                    {
                        isfind = this.IsDate(item);

                    }
                    if (isfind && findcontent.checkBoxAttr.Checked)
                    {
                        isfind = this.IsAttr(item.Attribute);
                    }
                    if (isfind)
                    {
                        switch (findandcheck)
                        {
                            case FindAndCheck.find:
                                list.Add(item);
                                break;
                            case FindAndCheck.check:
                                // The item's own state and the explorer's checked list are both
                                // set, so RebuildTree shows the change.
                                item.chekstate = CheckState.Checked;
                                driveExplorer.SetCheckedList(files[i], CheckState.Checked);
                                list.Add(item);
                                break;
                            case FindAndCheck.uncheck:
                                item.chekstate = CheckState.Unchecked;
                                driveExplorer.SetCheckedList(files[i], CheckState.Unchecked);
                                list.Add(item);
                                break;
                        }
                    }
                }

                // Checked after every entry, including non-files, so Stop takes effect within one
                // entry.
                if (!findingOn)
                {
                    return false;
                }
            }

            
            return true;
        }
        /// <summary>
        /// Each checked box requires its bit in the FAT attribute byte: 0x20 archive, 0x02 hidden,
        /// 0x01 read-only, 0x04 system. For example, 0x21 with Archive and Hidden checked passes
        /// archive but fails hidden, giving false. With no box checked the result is true.
        /// </summary>
        private bool IsAttr(TestEDT.FAT.Attributes attr)
        {
            bool isAttr = true;
            if (findcontent.checkBoxArch.Checked)
            {
                isAttr = ((byte)attr & 0x20) != 0;
                if (!isAttr) return false;
            }
            if (findcontent.checkBoxHidden.Checked)
            {
                isAttr = ((byte)attr & 0x02) != 0;
                if (!isAttr) return false;
            }
            if (findcontent.checkBoxOnlyread.Checked)
            {
                isAttr = ((byte)attr & 0x01) != 0;
                if (!isAttr) return false;
            }
            if (findcontent.checkBoxSystem.Checked)
            {
                isAttr = ((byte)attr & 0x04) != 0;
                if (!isAttr) return false;
            }
            return isAttr;
        }

        /// <summary>
        /// Last-period mode keeps dates strictly newer than now minus the chosen span; range mode
        /// keeps dates strictly between Tstart and Tend. A dateUse outside 0 to 2 gives false.
        /// </summary>
        private bool IsDate(FileInformation inf)
        {
            bool isDate = false;
            if (lastperiod)
            {
                DateTime now = DateTime.Now;
                long nowpretime = now.Ticks;
                switch (hoursL)
                {
                    // One tick is 100 ns, so 36,000,000,000 ticks are 3,600 s, one hour. Case 3
                    // subtracts 864,000,000,000 ticks, 24 hours. An index outside 0 to 9 subtracts
                    // nothing, so the threshold is the current moment.
                    case 0: nowpretime -= 36000000000L; //1 hour
                        break;
                    case 1: nowpretime -= 180000000000L; //5 hour
                        break;
                    case 2: nowpretime -= 360000000000L; //10 hour
                        break;
                    case 3: nowpretime -= 864000000000L; //24 hour
                        break;
                    case 4: nowpretime -= 2592000000000L; //72 hour
                        break;
                    case 5: nowpretime -= 6048000000000L; //168 hour
                        break;
                    case 6: nowpretime -= 12096000000000L; //336 hour
                        break;
                    case 7: nowpretime -= 25920000000000L; //720 hour
                        break;
                    case 8: nowpretime -= 77760000000000L; //2160 hour
                        break;
                    case 9: nowpretime -= 155520000000000L; //4320 hour
                        break;
                }
                now = new DateTime(nowpretime);

                switch (dateUse)
                {
                    case 0:
                        isDate = inf.DateCreated > now;
                        break;
                    case 1:
                        isDate = inf.LastAccess > now;
                        break;
                    case 2:
                        isDate = inf.DateWrite > now;
                        break;
                }

            }
            else
            {

                switch (dateUse)
                {
                    case 0:
                        // Both bounds are exclusive and the picker values include the time of day,
                        // so a date equal to Tstart or Tend fails.
                        isDate = inf.DateCreated > Tstart && inf.DateCreated < Tend;
                        break;
                    case 1:
                        isDate = inf.LastAccess > Tstart && inf.LastAccess < Tend;
                        break;
                    case 2:
                        isDate = inf.DateWrite > Tstart && inf.DateWrite < Tend;
                        break;
                }
            }
            return isDate;
        }

        /// <summary>
        /// The decimal value is truncated to a whole number and scaled by the unit. For example, 5
        /// with width 2 becomes 5 times Utils.i64MB, and with comparer 0 only larger files pass. A
        /// comparer outside 0 to 2 gives false.
        /// </summary>
        private bool IsSize(long size)
        {
            bool isSize = false;
            long sizef = (long)findcontent.numericUpDownSize.Value;
            switch (width)
            {
                case 1: sizef *= Utils.i64KB;
                    break;
                case 2: sizef *= Utils.i64MB;
                    break;
                case 3: sizef *= Utils.i64GB;
                    break;
            }
            switch (comparer)
            {
                case 0: isSize = size > sizef;
                    break;
                case 1: isSize = size < sizef;
                    break;
                case 2: isSize = size == sizef;
                    break;
            }
            return isSize;
        }
        /// <summary>
        /// The form's Tag holds the match list when it closes.
        /// </summary>
        private void SendResult()
        {
            this.Tag=list;
            this.Close();
        }
        /// <summary>
        /// Runs on the UI thread and copies the index that the worker last wrote.
        /// </summary>
        private void timerF_Tick(object sender, EventArgs e)
        {
            progressBar.Value = valueProg;
        }

        private void checkBoxDeleted_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each panel of criteria controls is enabled only while its check box is checked.
        /// </summary>
        private void checkBoxName_CheckedChanged(object sender, EventArgs e)
        {
            findcontent.panelName.Enabled = findcontent.checkBoxName.Checked;
        }

        private void checkBoxSize_CheckedChanged(object sender, EventArgs e)
        {
            findcontent.panelSize.Enabled = findcontent.checkBoxSize.Checked;
        }

        /// <summary>
        /// findingOn is cleared in both branches. In the Stop branch the UI is reset here, and
        /// finding_RunWorkerCompleted later sees false and only logs and rebuilds.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            findingOn = false;
            if ((string)btnCancel.Tag == "cancel")
            {
                this.Close();
            }
            else
            {
                timerF.Stop();
                progressBar.Visible = false;
                btnFind.Enabled = true;
                btnCancel.Text = Constants.Find_btnCanceled;
                btnCancel.Tag = "cancel";
            }
        }

        /// <summary>
        /// Keeps the start no later than the end. Setting the other picker may fire its handler,
        /// but its condition is then false, so the two never loop.
        /// </summary>
        private void dateTimePickerStart_ValueChanged(object sender, EventArgs e)
        {
            if (findcontent.dateTimePickerStart.Value > findcontent.dateTimePickerEnd.Value)
            {
                findcontent.dateTimePickerEnd.Value = findcontent.dateTimePickerStart.Value;
            }
        }

        private void dateTimePickerEnd_ValueChanged(object sender, EventArgs e)
        {
            if (findcontent.dateTimePickerEnd.Value < findcontent.dateTimePickerStart.Value)
            {
                findcontent.dateTimePickerStart.Value = findcontent.dateTimePickerEnd.Value;
            }
        }

        private void checkBoxDate_CheckedChanged(object sender, EventArgs e)
        {
            findcontent.panelDate.Enabled = findcontent.checkBoxDate.Checked;
        }

        private void checkBoxAttr_CheckedChanged(object sender, EventArgs e)
        {
            findcontent.panelAttr.Enabled = findcontent.checkBoxAttr.Checked;
        }

        /// <summary>
        /// Sets the mode directly and starts Search without reading the selected tab.
        /// </summary>
        private void findAndCheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findandcheck = FindAndCheck.check;
            Search();
        }

        private void findAndUncheckToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findandcheck = FindAndCheck.uncheck;
            Search();
        }

        /// <summary>
        /// All three tabs share one ucFindingContent, which is moved onto the page being selected.
        /// During Selecting, SelectedIndex still holds the page being left.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Assigning Parent takes findcontent off the page it was on, since a control has one
            // parent.
            findcontent.Parent = e.TabPage;
            this.Text = e.TabPage.Text;
        }

        private void Find_Load(object sender, EventArgs e)
        {
            // Selecting does not fire for the page shown at load, so the content is placed here on
            // the selected page.
            findcontent.Parent = tabControl1.TabPages[tabControl1.SelectedIndex];
            this.Text = tabControl1.TabPages[tabControl1.SelectedIndex].Text;
        }

        /// <summary>
        /// KeyPreview is set on the form, so F1 reaches this handler even when a child control has
        /// focus.
        /// </summary>
        private void Find_KeyDown(object sender, KeyEventArgs e)
        {
            //help
            if (e.KeyCode == Keys.F1)
            {
                // The help file is looked up in the application folder.
                helpProvider1.HelpNamespace = Application.StartupPath + @"\documentrescuepro.chm";
                // Opens the given topic inside the compiled help file.
                Help.ShowHelp(this, helpProvider1.HelpNamespace, "/files/purchase.license.html");
            }
        }
    }
}
