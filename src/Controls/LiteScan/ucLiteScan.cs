/*
 * Runs a quick scan of the selected drive on a low-priority background thread and hands the result
 * to the scan-result step's drive explorer. Scan disables wizard navigation and starts the worker.
 * workerThread calls ScanHelper, falls back to a placeholder tree on failure, stores the elements
 * in the explorer, then marshals ProgressFinish onto the UI thread. ProgressFinish subscribes to
 * the explorer's tree events and builds the tree. Either event ends in ScanComplete, which
 * unsubscribes, re-enables navigation and records the drive. A timer refreshes the element count
 * during the scan, and Stop resets the view through ProgressStoped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using FileRecoveryWizard.Classes;
using TestEDT;


namespace FileRecoveryWizard.Controls.LiteScan
{
    public partial class ucLiteScan : UserControl
    {
        /// <summary>
        /// Worker running workerThread for the current scan; replaced on each Scan and aborted by
        /// the Stop button.
        /// </summary>
        Thread workerThr;
        #region Fields
        /// <summary>
        /// Filled by ScanHelper on the worker thread and read by the UI timer; null before any scan
        /// and after a failed one.
        /// </summary>
        public FileSystem FS_total;
        /// <summary>
        /// Set by ScanHelper's completion path, on success and on error alike; Init uses it to skip
        /// rescanning.
        /// </summary>
        public bool scancomplete = false;
        /// <summary>
        /// Compared against Settings.SelectedDrive in Init to decide whether the earlier result
        /// still applies.
        /// </summary>
        public FileSystemElement drv;
        /// <summary>
        /// Size and sector size reported by ScanHelper as out values alongside FS_total.
        /// </summary>
        long drvSize;
        int drvSectorSize;
        #endregion

        #region Construct
        public ucLiteScan()
        {
            InitializeComponent();

            btnStart.Text = Constants.FullScan_btnStart;
            btnStop.Text = Constants.FullScan_btnStop;

            lblProgress.Text = Constants.LiteScan_lblProgress;
            lblSelectedVolume.Text = Constants.LiteScan_lblSelVov;
            this.Dock = DockStyle.Fill;


            // The tick handler is attached here, not in the designer. The timer runs only between
            // Scan and ScanComplete or ProgressStoped.
            this.timerU.Tick += new EventHandler(timerU_Tick);
            // Starts as an empty block bar; Scan switches it to marquee while the worker runs.
            this.progressBar.Style = ProgressBarStyle.Blocks;
            this.progressBar.Value = 0;
        }

        /// <summary>
        /// Polls FS_total from the UI thread rather than being notified by the worker, and shows 0
        /// while it is still null.
        /// </summary>
        private void timerU_Tick(object sender, EventArgs e)
        {
            if (FS_total == null)
                labelElements.Text = string.Format(Constants.LiteScan_Elements, 0);
            else
                labelElements.Text = string.Format(Constants.LiteScan_Elements, FS_total.TotalElements);
        }
        #endregion

        #region Initialization
        /// <summary>
        /// Prepares the step for Settings.SelectedDrive: it reuses a completed scan of the same
        /// drive and otherwise starts a new one.
        /// </summary>
        public void Init()
        {
            // A completed scan counts only for the drive it ran on. drv is set when a scan
            // finishes, with or without FS_total, since the explorer then holds its result.
            if (drv != null && drv != Settings.SelectedDrive)
                scancomplete = false;
            // Next is enabled only for a result that is still valid; for a rescan, Scan disables
            // it again right away.
            frmMain.myForm.btnNext.Enabled = scancomplete;
            lblVolumeName.Text = string.Format("{0} {1}",
                Settings.SelectedDrive.Name,
                Settings.SelectedDrive.Label);
            if (scancomplete == false)
                Scan();
            else
            {
                frmMain.myForm.btnBack.Enabled = true;
                frmMain.myForm.btnNext.Enabled = true;
            }
        }

        private void Scan()
        {
            // Marks the shared explorer as not holding a full scan before it receives this scan's
            // elements.
            frmMain.wizard.scanresultStep.ucDriveExplorer1.IsFullScan = false;
            // Reset here so that a Stop before completion makes the next Init scan again.
            scancomplete = false;
            // Back and Next stay off until ScanComplete or ProgressStoped turns them back on.
            frmMain.myForm.btnBack.Enabled = false;
            frmMain.myForm.btnNext.Enabled = false;
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.timerU.Start();
            btnStart.Enabled = false;
            btnStop.Enabled = true;

            this.progressBar.ShowInTaskbar = true;

            workerThr = new Thread(new ParameterizedThreadStart(workerThread));
            // At lowest priority, the UI thread wins CPU time over the scan.
            workerThr.Priority = ThreadPriority.Lowest;
            // The drive is passed as the thread's object argument; with a null drive, the worker
            // only logs an error.
            workerThr.Start(Settings.SelectedDrive);
        }
        /// <summary>
        /// Runs on the UI thread through Invoke from workerThread and builds the tree from the
        /// FullElements the worker already stored. Completion comes back through createtreeOk or
        /// createtreeError.
        /// </summary>
        private void ProgressFinish()
        {
            try
            {
                // Subscribe before CreateTreeFull so a completion raised during the call is
                // caught. ScanComplete removes both handlers, keeping one subscription per run. If
                // anything here throws, the scan ends as on a tree error.
                frmMain.wizard.scanresultStep.ucDriveExplorer1.createtreeError += new EventHandler(ucDriveExplorer1_createtreeError);
                frmMain.wizard.scanresultStep.ucDriveExplorer1.createtreeOk += new EventHandler(ucDriveExplorer1_createtreeOk);
                // Clears InitComplete and copies the display filters from settings before
                // CreateTreeFull rebuilds the tree.
                frmMain.wizard.scanresultStep.ucDriveExplorer1.InitComplete = false;
                frmMain.wizard.scanresultStep.ucDriveExplorer1.ShowExists = Settings.settings.ShowExists;
                frmMain.wizard.scanresultStep.ucDriveExplorer1.ShowEmpty = Settings.settings.ShowEmpty;
                frmMain.wizard.scanresultStep.ucDriveExplorer1.CreateTreeFull(frmMain.wizard.scanresultStep.ucDriveExplorer1.FullElements);
            }
            catch { ScanComplete("File System scan Error."); }
        }

        /// <summary>
        /// May be raised off the UI thread, so it marshals to ScanComplete with Invoke.
        /// </summary>
        void ucDriveExplorer1_createtreeOk(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ScanComplete("File System scan completed.");
                }));
            }
            else
                ScanComplete("File System scan completed.");
        }

        /// <summary>
        /// The common end of a scan for both success and error; txt only sets the logged message.
        /// </summary>
        private void ScanComplete(string txt)
        {
            try
            {
                // Removing a new delegate instance works because delegate removal matches on
                // target and method.
                frmMain.wizard.scanresultStep.ucDriveExplorer1.createtreeError -= new EventHandler(ucDriveExplorer1_createtreeError);
                frmMain.wizard.scanresultStep.ucDriveExplorer1.createtreeOk -= new EventHandler(ucDriveExplorer1_createtreeOk);

                // Set even after an error, so Init on the same drive will not rescan.
                scancomplete = true;
                timerU.Stop();
                this.progressBar.Style = ProgressBarStyle.Blocks;
                this.progressBar.Value = this.progressBar.Maximum;
                btnStart.Enabled = true;
                btnStop.Enabled = false;
                frmMain.myForm.btnBack.Enabled = true;
                frmMain.myForm.btnNext.Enabled = true;

                frmMain.myForm.mylog.CreateMessage(txt, Classes.Log.LogType.system);
                drv = Settings.SelectedDrive;
                if (FS_total == null)
                    labelElements.Text = string.Format(Constants.LiteScan_Elements, 0);
                else
                {
                    labelElements.Text = string.Format(Constants.LiteScan_Elements, FS_total.TotalElements);
                    // The wizard moves on only when a file system was found; an error result stays
                    // on this step showing 0 elements.
                    frmMain.wizard.Step++;
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirrors createtreeOk, but logs the error message.
        /// </summary>
        void ucDriveExplorer1_createtreeError(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ScanComplete("File System scan Error.");
                }));
            }
            else
                ScanComplete("File System scan Error.");
        }


        /// <summary>
        /// Resets the controls after Stop: the bar is emptied to 0 rather than filled, and
        /// scancomplete is left untouched.
        /// </summary>
        private void ProgressStoped()
        {
            this.timerU.Stop();
            this.progressBar.Style = ProgressBarStyle.Blocks;
            this.progressBar.Value = 0;
            btnStart.Enabled = true;
            btnStop.Enabled = false;
            frmMain.myForm.btnBack.Enabled = true;
            // The interrupted scan left scancomplete false, so Next stays off until a rescan
            // completes.
            frmMain.myForm.btnNext.Enabled = false;
            frmMain.myForm.mylog.CreateMessage("Scan stoped.", Classes.Log.LogType.system);
        }
        #endregion

        #region Run Scan
        /// <summary>
        /// Body of the worker thread; o is the drive passed by Scan. Everything here except the
        /// Invoke calls runs off the UI thread, including the log writes and the explorer field
        /// assignments.
        /// </summary>
        void workerThread(Object o)
        {
            if (o != null)
            {
                frmMain.myForm.mylog.CreateMessage(string.Format("LiteScan -> {0}", Utils.GetVersion()), Classes.Log.LogType.system);
                Dictionary<ulong, FileInformation> FullElements = null;
                try
                {
                    // Returns the element map and fills FS_total, drive size and sector size
                    // through out parameters.
                    FullElements = new ScanHelper().Helper(o, out FS_total, out drvSize, out drvSectorSize);
                }
                catch (Exception ex)
                {
                    // An exception leaves FullElements null, which leads into the placeholder
                    // below.
                    FS_total = null;
                    frmMain.myForm.mylog.CreateMessage(ex.Message, Classes.Log.LogType.error);
                    frmMain.myForm.mylog.CreateMessage(ex.StackTrace, Classes.Log.LogType.error);
                }
                // Builds a placeholder tree when the scan throws or returns null: a root entry
                // with "Lost Files" and "MetaFiles" beneath it, linked by setting their
                // ParentDirectoryID to the root's FileReference.
                if (FullElements == null)
                {
                    FullElements = new Dictionary<ulong, FileInformation>();
                    FileInformation fi1 = new FileInformation();
                    fi1.Name = "";
                    fi1.FileReference = 333;
                    fi1.ParentDirectoryID = 1;
                    fi1.FilesInFolder++;
                    fi1.FilesInFolder++;
                    fi1.FilesInFolder++;

                    FullElements[fi1.FileReference] = fi1;

                    FileInformation fi2 = new FileInformation();
                    fi2.Name = "Lost Files";
                    fi2.FileReference = 666;
                    fi2.ParentDirectoryID = 333;

                    FullElements.Add(fi2.FileReference, fi2);

                    FileInformation fi3 = new FileInformation();
                    fi3.Name = "MetaFiles";
                    fi3.FileReference = 123;
                    fi3.ParentDirectoryID = 333;

                    FullElements.Add(fi3.FileReference, fi3);

                }

                // Set on the worker thread before ProgressFinish reads FullElements on the UI
                // thread; a failed scan hands over its placeholder tree and a null FS_total.
                frmMain.wizard.scanresultStep.ucDriveExplorer1.FullElements = FullElements;
                // The as cast yields null if o is not a FileSystemElement.
                frmMain.wizard.scanresultStep.ucDriveExplorer1.fsi = o as FileSystemElement;
                frmMain.wizard.scanresultStep.ucDriveExplorer1.FS_total = FS_total;
                // FullElements is never null at this point, so only a null FS_total takes this
                // path.
                if (FullElements == null || FS_total == null)
                {
                    // A failed scan still builds the tree the same way; the early return only
                    // skips the OK log line below.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(() =>
                        {
                            ProgressFinish();

                        }));
                    }
                    else
                        ProgressFinish();
                    return;
                }
                frmMain.myForm.mylog.CreateMessage("scan().. OK", Classes.Log.LogType.system);


                if (this.InvokeRequired)
                {
                    // Invoke blocks the worker until ProgressFinish returns on the UI thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        ProgressFinish();

                    }));
                }
                else
                    ProgressFinish();
            }
            else
            {
                frmMain.myForm.mylog.CreateMessage("object => null", Classes.Log.LogType.error);

            }
        }
        #endregion

        #region Events
        private void btnStop_Click(object sender, EventArgs e)
        {

            // Asks for confirmation only when ConfirmScanAbort is set; Cancel keeps the scan
            // running.
            if (Settings.settings.ConfirmScanAbort)
                if (MessageBox.Show(frmMain.myForm,
                             Constants.Settings_tb1_2, Constants.Settings_tb1,
                             MessageBoxButtons.OKCancel) != DialogResult.OK)
                    return;
            // Stops the worker before ProgressStoped resets the controls.
            workerThr.Abort();
            ProgressStoped();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Rescans the selected drive whether or not a result already exists.
            Scan();
        }
        #endregion
    }
}
