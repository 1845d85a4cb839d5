/*
 * Shows the progress of a full disk scan as a grid of 11-pixel tiles, one tile per block of
 * sectors, and turns the scan's findings into folder and file entries of the drive explorer when
 * it ends. Init starts the scan on a lowest-priority thread and a 500 ms UI timer that refreshes
 * the labels, the progress bar and the map. The map bitmap is rebuilt on a BackgroundWorker and
 * drawn by the panel's Paint handler. The block count is capped by MaxThumbs, and the scroll bar
 * counts whole tile rows. Both success and failure end in fullscan_RunWorkerCompleted_proc, which
 * moves itself onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FileRecoveryWizard.Classes;
using FileRecoveryWizard.Classes.FullScanClasses;
using TestEDT;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using FileRecoveryWizard.Properties;

namespace FileRecoveryWizard.Controls.FullScan
{
    public partial class ucFullScan : UserControl
    {
        /// <summary>
        /// The scan thread runs on this object, while the timer, the map worker and the mouse
        /// handlers read its SectorsDone, SectorsInBlock, BlocksInfo and LostFiles.
        /// </summary>
        private FileSystem fs = null;
        /// <summary>
        /// Set by FullScanDispose before it aborts the worker, so the worker's catch block does not
        /// log the abort exception as an error.
        /// </summary>
        bool stop = false;
        ucDriveExplorer drvExplorer = null;
        /// <summary>
        /// Created in Init and stopped and disposed when the scan completes.
        /// </summary>
        System.Windows.Forms.Timer t = null;
        Thread worker = null;
        /// <summary>
        /// Set when BeginFullScan throws; completion then returns early and builds no explorer
        /// entries.
        /// </summary>
        bool error = false;
        /// <summary>
        /// The last finished map bitmap; mapPainter_DoWork replaces it and panelMap_Paint draws it.
        /// </summary>
        private Bitmap tmap = null;
        /// <summary>
        /// True while a map worker runs, so that at most one painter runs at a time; CreateMap
        /// calls made in that window only set waitdraw.
        /// </summary>
        private bool mapInit = false;
        /// <summary>
        /// Records a redraw asked for while a build was running; UpdateWaitDraw replays it once
        /// after the build ends.
        /// </summary>
        private bool waitdraw = false;
        /// <summary>
        /// The GetOffsetRow value from the last completed build; the map auto-scrolls only when
        /// this row changes.
        /// </summary>
        private int tempRow = 0;

        private class BlockEntryes 
        {
        
        }

        private Dictionary<int, BlockEntryes> Blocks = new Dictionary<int, BlockEntryes>();

        /// <summary>
        /// Tile images: scanEmpty for scanned free blocks, scanFull for blocks with found files,
        /// fat for scanned blocks that are neither, empty for unscanned blocks, and imgFocused as
        /// the overlay under the mouse.
        /// </summary>
        private class MapImages
        {
            public Image empty = Resources.empty_thumb;
            public Image error = Resources.error_thumb2;
            public Image scanEmpty = Resources.ok_thumb;
            public Image fat = Resources.partition_thumb;
            public Image scanFull = Resources.full_thumb;
            public Image imgFocused = Resources.focused;
        }

        /// <summary>
        /// Order matters here: fs must be set before SectorSize and DiskSize, because the DiskSize
        /// setter reads fs.TotalSectors, and DiskSize must be set before progress.Maximum, which
        /// reads TotalBlock.
        /// </summary>
        public ucFullScan(long _Size, FileSystem _fs, ucDriveExplorer _drvExpl)
        {
            fs = _fs;
            SectorSize = (int)fs.BytesPerSector;
            // A nonpositive value falls back to 512 so that the division by SectorSize in the
            // DiskSize setter never divides by zero.
            if (SectorSize <= 0)
                SectorSize = 512;
            DiskSize = _Size;
            drvExplorer = _drvExpl;
            InitializeComponent();

            lblProgress.Text = Constants.FullScan_lblScanProgress;
            lblInfo.Text = Constants.FullScan_lblBlockSize;
            lblCursorInf.Text = Constants.FullScan_lblSelectedBlock;
            lblEntry.Text = Constants.FullScan_lblKnownTypes;
            lblBad.Text = Constants.FullScan_lblBadSectors;
            label1.Text = Constants.FullScan_lblPartitionTable;
            scrollBar.Value = 0;

            tt.InitialDelay = 500;

            // The progress bar counts blocks, not sectors, matching the block count that t_Tick
            // writes.
            progress.Maximum = (int)TotalBlock;
            progress.Value = 0;
            progress.Visible = true;
            panelsep.Visible = progress.Visible;
            lblProgress.Visible = progress.Visible;
        }


        public void Init()
        {
            drvExplorer.drvExplorerClose += new EventHandler(drvExplorer_drvExplorerClose);

            try
            {
                // Drive names longer than 30 characters are cut and "..." is appended, and the
                // whole text is then capped at 60 characters. Failures while reading the selected
                // drive are only logged, so the scan still starts.
                driveLabel.Text = string.Format("{0}{1} {2}, ",
                    Settings.SelectedDrive.Name.Length > 30 ? Settings.SelectedDrive.Name.Remove(30) : Settings.SelectedDrive.Name,
                    Settings.SelectedDrive.Name.Length > 30 ? "..." : "", Settings.SelectedDrive.Label);
                if (driveLabel.Text.Length > 60)
                    driveLabel.Text = driveLabel.Text.Remove(60) + "... ";
            }
            catch(Exception ex) { frmMain.myForm.mylog.CreateMessage(ex.Message, FileRecoveryWizard.Classes.Log.LogType.error); }

            // Closing the main form and closing the explorer both only clear IsProgress; neither
            // one stops the scan thread.
            frmMain.myForm.FormClosed += new FormClosedEventHandler(myForm_FormClosed);
            fs.FullScanCompleted += new EventHandler(fs_FullScanCompleted);

            progress.Visible = true;
            panelsep.Visible = progress.Visible;

            //создаём поток сканирования диска
            frmMain.myForm.mylog.CreateMessage(Constants.FullScan_ScanStarted, FileRecoveryWizard.Classes.Log.LogType.system);
            
            // The thread runs BeginFullScan synchronously until it returns. Lowest priority keeps
            // the scan from competing with the UI thread.
            worker = new Thread(new ThreadStart(fullscan_DoWork));
            worker.Priority = ThreadPriority.Lowest;
            worker.Start();
            //делегат запускается у основного потока и при получении сигнала выполняется метод t_Tick()
            t = new System.Windows.Forms.Timer();
            // A Forms timer raises Tick on the UI thread, so t_Tick can touch controls directly.
            t.Tick += new System.EventHandler(t_Tick);
            t.Interval = 500;
            t.Start();
        }

        /// <summary>
        /// Cleared on completion, on a worker failure, and when the main form or the explorer
        /// closes.
        /// </summary>
        public bool IsProgress = true;
        private void myForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            IsProgress = false;
        }

        private void btn_FocusChange(object sender, EventArgs e)
        {
            if (!drvExplorer.btn.fFocus)
                drvExplorer.btn.fFocus = true;
        }

        /// <summary>
        /// fullscan_RunWorkerCompleted_proc checks InvokeRequired, so this handler works from any
        /// thread that raises the event.
        /// </summary>
        private void fs_FullScanCompleted(object sender, EventArgs e)
        {
            fullscan_RunWorkerCompleted_proc();
        }
        /// <summary>
        /// Blocks done is SectorsDone divided by fs.SectorsInBlock, or by 1 when that is zero: 5020
        /// sectors at 251 per block gives 20. The maximum is raised when blocksDone exceeds it, and
        /// any remaining out-of-range assignment is swallowed. The percent uses integer math: a
        /// value of 1993 against 3985 gives 50.
        /// </summary>
        void t_Tick(object sender, EventArgs e)
        {
            lblInfo.Text = string.Format(Constants.FullScan_ScanProgress, fs.SectorsDone / (fs.SectorsInBlock > 0 ? fs.SectorsInBlock : 1), TotalBlock, fs.SectorsDone, fs.TotalSectors);
            lblEntry.Text = string.Format(Constants.FullScan_KnownTypes, fs.TotalFullScanFiles);
            lblBad.Text = string.Format(Constants.FullScan_BadSectors, 0);
            long blocksDone = (long)(fs.SectorsDone / (fs.SectorsInBlock > 0 ? fs.SectorsInBlock : 1));
            if (blocksDone > progress.Maximum)
                progress.Maximum = (int)blocksDone;

            try { progress.Value = (int)blocksDone; }
            catch { }

            int percent = progress.Value * 100 / progress.Maximum;
            lblProgress.Text = string.Format(Constants.FullScan_ScanPercet, percent);

            // Resetting tempSize makes CreateMap rebuild the bitmap instead of only repainting the
            // old one.
            tempSize = new Size(0, 0);
            CreateMap();
        }

        private delegate void fullscan_DisableStop();
        private void fullscan_DisableStop_proc()
        {
            if (frmMain.myForm.InvokeRequired)
            {
                frmMain.myForm.Invoke(new fullscan_DisableStop(fullscan_DisableStop_proc));
            }
        }


        private delegate void fullscan_RunWorkerCompleted();
        /// <summary>
        /// Off the UI thread, this re-enters itself through a synchronous Invoke and logs any
        /// exception from it. On the UI thread it stops the timer and hides the progress bar. After
        /// a failure it only marks the explorer as not fully scanned. Otherwise it adds the found
        /// files to the explorer, rebuilds its trees and advances the wizard.
        /// </summary>
        private void fullscan_RunWorkerCompleted_proc()
        {
            if (frmMain.myForm.InvokeRequired)
            {
                fullscan_RunWorkerCompleted a = new fullscan_RunWorkerCompleted(fullscan_RunWorkerCompleted_proc);
                try { frmMain.myForm.Invoke(a); }
                catch (Exception ex) { frmMain.myForm.mylog.CreateMessage(ex.ToString(), FileRecoveryWizard.Classes.Log.LogType.error); }
            }
            else
            {
                fullscan_DisableStop_proc();
                // When reached through Invoke from the scan thread, t is already assigned, because
                // the UI thread finishes Init, which creates the timer, before it handles the
                // posted call.
                t.Stop();
                t.Dispose();
                drvExplorer.InitComplete = true;
                progress.Visible = false;
                panelsep.Visible = progress.Visible;

                IsProgress = false;

                if (error)
                {
                    drvExplorer.IsFullScan = false;
                    return;
                }

                // A last tick so that the labels, the progress bar and the map show the final
                // counts.
                t_Tick(new object(), new EventArgs());
                lblProgress.Text = Constants.FullScan_ScanCompleted;
                //создаём корень папки для полного сканирования
                //если корня нет, то его нужно создать
                TestEDT.FileInformation fi;
                // Entry 333, with parent 1, is added only if it is missing. Entry 888 is added
                // without a check, and Dictionary.Add throws if that key already exists, so this
                // path expects to run once per explorer.
                if (!drvExplorer.FullElements.ContainsKey(333))
                {
                    fi = new TestEDT.FileInformation();
                    fi.ParentDirectoryID = 1;
                    fi.FileReference = 333;
                    drvExplorer.FullElements.Add(333, fi);
                }
                fi = new TestEDT.FileInformation() { FileReference = 888, ParentDirectoryID = 333, Name = Constants.FullScan_FolderForFullScanFiles, IsFile = false };
                drvExplorer.FullElements.Add(888, fi);
                drvExplorer.FullElements[333].ReservedFilesInFolder.Add(888);

                //создаём папки с файлами найденными при полном сканировании
                // The folders start above uint.MaxValue so they stay clear of the 1000+ IDs that
                // TypeFilter and DateFilter give their own nodes.
                drvExplorer.MaxID = Math.Max(drvExplorer.MaxID, uint.MaxValue) + (uint)(fs.LostFiles.Count + 100);
                
                // Each lost file gets a folder for its start sector, keyed MaxID plus
                // SectorNumber. The folder name holds the sector number zero-padded to the digit
                // count of TotalSectors: 2048 on a 1,000,000-sector disk becomes 0002048. Files
                // that start at the same sector share one folder. A file whose FileReference
                // already exists is skipped.
                foreach (RenveTec.FullScan.LostFileInfo fileInfo in fs.LostFiles.Values)
                {
                    if (!drvExplorer.FullElements.ContainsKey(drvExplorer.MaxID + fileInfo.SectorNumber))
                    {
                        fi = new TestEDT.FileInformation()
                        {
                            Name = string.Format(Constants.FullScan_Sector, fileInfo.SectorNumber.ToString().PadLeft(drvExplorer.FS_total.TotalSectors.ToString().Length, '0')),
                            ParentDirectoryID = 888,
                            IsFile = false,
                            FileReference = drvExplorer.MaxID + fileInfo.SectorNumber
                        };
                        drvExplorer.FullElements.Add(fi.FileReference, fi);
                    }
                    if (!drvExplorer.FullElements.ContainsKey(fileInfo.FileReference))
                    {
                        fi = new TestEDT.FileInformation() 
                        { 
                            Name=fileInfo.FileName,
                            FileReference = fileInfo.FileReference,
                            Extension = BraviRex.Signatures.Signatures.SignaturesList[fileInfo.Signature].extension,
                            ParentDirectoryID = drvExplorer.FullElements[drvExplorer.MaxID + fileInfo.SectorNumber].FileReference,
                            IsFile = true,
                            IsDeleted = true,
                            InFullScan = true,
                            FirstFileSector = fileInfo.SectorNumber,
                            Size = (long)fileInfo.Size,
                            SignatureID = fileInfo.Signature
                        };
                        drvExplorer.FullElements.Add(fi.FileReference, fi);
                    }
                }
                
                // Enables navigation, locks the scan buttons, switches the explorer to its type
                // view, builds its trees and moves the wizard to the next step.
                frmMain.myForm.btnNext.Enabled = true;
                frmMain.myForm.btnBack.Enabled = true;
                frmMain.wizard.fullscanStep.btnStart.Enabled = false;
                frmMain.wizard.fullscanStep.btnStop.Enabled = false;
                drvExplorer.visibleVariant = ucDriveExplorer.VisibleVariant.Type;
                drvExplorer.CreateTreeFullinThread();
                drvExplorer.CreateTreeFormAlways();
                drvExplorer.IsFullScan = true;
                GC.Collect();
                frmMain.wizard.Step++;
            }
        }

        /// <summary>
        /// Logs the interruption and asks the explorer's FS_total to stop its full scan; it does
        /// not touch the worker thread or the timer.
        /// </summary>
        public void StopScan()
        {
            frmMain.myForm.mylog.CreateMessage(Constants.FullScan_Interrupt, FileRecoveryWizard.Classes.Log.LogType.warning);
            drvExplorer.FS_total.StopFullScan();
        }

        /// <summary>
        /// Sets stop before calling Abort, so the worker's catch block skips the error log. That
        /// catch block then sets error and calls completion, which takes the early-return path.
        /// </summary>
        public void FullScanDispose()
        {
            if (worker != null)
            {
                frmMain.myForm.mylog.CreateMessage(Constants.FullScan_Interrupt, FileRecoveryWizard.Classes.Log.LogType.warning);
                stop = true;
                worker.Abort();
            }
            GC.Collect();
        }

        #region Workers

        /// <summary>
        /// An UnknownFS is scanned with fixed settings: first data sector 0, 8 sectors per cluster,
        /// size taken from fs.Length and a sector size of 2048. Other file systems use their own
        /// settings. This method starts completion only when an exception is thrown; the normal end
        /// comes through fs_FullScanCompleted.
        /// </summary>
        private void fullscan_DoWork()
        {
            try
            {
                if (fs is FileRescueLib.UnknownFS)
                    fs.BeginFullScan(new RenveTec.FullScan.FSSettings() { FirstDataSector = 0, SectorsInCluster = 8, Size = (ulong)fs.Length, SectorSize=2048 });
                else
                    fs.BeginFullScan();
            }
            catch (Exception e) 
            {
                if (!stop)
                    frmMain.myForm.mylog.CreateMessage(e.ToString(), FileRecoveryWizard.Classes.Log.LogType.error); 
                error = true;
                IsProgress = false;
                fullscan_RunWorkerCompleted_proc();
            }
        }
        #endregion
        /// <summary>
        /// The first build shows every tile as unscanned.
        /// </summary>
        private void ucFullScan_Load(object sender, EventArgs e)
        {
            CreateMap();
        }

        private void btn_Disposed(object sender, EventArgs e)
        {
            //необходимо прервать цепь и остановить все потоки, т.к. идёт ссылка на этот класс
            FullScanDispose();
        }

        #region Map

        void drvExplorer_drvExplorerClose(object sender, EventArgs e)
        {
            IsProgress = false;
        }

        /// <summary>
        /// There are three outcomes. If a build is running, the request is only remembered in
        /// waitdraw. If the panel size equals the size of the last build, the panel is only
        /// repainted, which is enough for the mouse overlay. Otherwise the size is recorded and a
        /// new build starts. Callers that need new content reset tempSize to 0,0 to force a build.
        /// </summary>
        private void CreateMap()
        {
            if (mapInit) 
            {
                waitdraw = true;
                return;
            }
            if (tempSize != panelMap.Size) { tempSize = panelMap.Size; }
            else { panelMap.Refresh(); return; }

            #region w7pb
            mapInit = true;
            BackgroundWorker w = new BackgroundWorker();
            w.DoWork += new DoWorkEventHandler(mapPainter_DoWork);
            w.RunWorkerCompleted += new RunWorkerCompletedEventHandler(mapPainter_RunWorkerCompleted);
            w.RunWorkerAsync();
            #endregion
        }

        private void UpdateWaitDraw()
        {
            if (!waitdraw) return;
            waitdraw = false;
            CreateMap();
        }

        /// <summary>
        /// Runs on the UI thread. It disposes the bitmap that the build replaced, repaints the
        /// panel, clears mapInit and replays any waiting request. When the scan front enters a new
        /// row inside the visible rows, it scrolls down one row, which queues another rebuild
        /// through ValueChanged. At the top, rows below 5 do not scroll.
        /// </summary>
        private void mapPainter_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The replaced map is freed here, on the UI thread, where no paint can be using it.
            if (e.Error == null && e.Result != null)
                ((Bitmap)e.Result).Dispose();
            panelMap.Refresh();
            mapInit = false;
            UpdateWaitDraw();
            if (tempRow != GetOffsetRow)
            {
                tempRow = GetOffsetRow;
                if (scrollBar.Value == 0 && GetOffsetRow < 5) 
                    return;
                if (scrollBar.Value < GetOffsetRow && GetOffsetRow < GetVisibleLines + scrollBar.Value && scrollBar.Enabled && scrollBar.Value + 1 <= scrollBar.Maximum) 
                    scrollBar.Value += 1;
            }
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread and builds a fresh bitmap. It swaps tmap in one
        /// assignment, so the paint handler sees either the old map or the new one; the old one
        /// is passed on as the result and disposed on completion.
        /// </summary>
        private void mapPainter_DoWork(object sender, DoWorkEventArgs e)
        {
            // Counts and panel size are read once at the start. Tile i sits in column k and row j
            // and is drawn at pixel (11k, 11j); with 86 tiles per row, i = 90 lands in row 1,
            // column 4.
            long TotalCount = GetVisibleThumb;
            int ThumbsInLine = GetThumbInLine;
            Point mapSize = new Point(panelMap.Width > 0 ? panelMap.Width : 1, panelMap.Height > 0 ? panelMap.Height : 1);

            Bitmap newmap = new Bitmap(mapSize.X, mapSize.Y);
            Graphics dc = Graphics.FromImage(newmap);
            dc.PixelOffsetMode = PixelOffsetMode.Half;
            dc.CompositingMode = CompositingMode.SourceOver;
            dc.InterpolationMode = InterpolationMode.Bilinear;
            int j = 0;
            int k = 0;

            for (long i = 0; i < TotalCount; i++)
            {
                if (k == ThumbsInLine) 
                {
                    k = 0;
                    j++;
                }

                // Converts the position on screen into an absolute block index by adding the first
                // visible block.
                ulong block = (ulong)(GetFirstVisibleBlock + i);

                if (fs.BlocksInfo != null)
                {
                    // A block is coloured only if BlocksInfo holds it and the scan front,
                    // SectorsDone divided by SectorInBlock, has passed it: with 5020 sectors done
                    // and 251 sectors per block, blocks 0 to 19 are coloured.
                    if (fs.BlocksInfo.ContainsKey(block) && fs.SectorsDone / SectorInBlock > block)
                    {
                        if (fs.BlocksInfo[block].IsFree)
                            dc.DrawImage(images.scanEmpty, k * (11), j * (11));
                        else if (fs.BlocksInfo[block].Files.Count > 0) 
                            dc.DrawImage(images.scanFull, k * (11), j * (11));
                        else
                            dc.DrawImage(images.fat, k * (11), j * (11));
                    }
                    else
                    {
                        dc.DrawImage(images.empty, k * (11), j * (11));
                    }
                }
                else
                {
                    dc.DrawImage(images.empty, k * (11), j * (11));
                }
                k++;
            }
            dc.Dispose();
            e.Result = tmap;
            tmap = newmap;
        }

        /// <summary>
        /// Draws the map offset by one pixel, then snaps the mouse position to the tile grid for
        /// the overlay: p = (25, 40) gives (23, 34).
        /// </summary>
        private void panelMap_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            e.Graphics.CompositingMode = CompositingMode.SourceOver;
            e.Graphics.InterpolationMode = InterpolationMode.Bilinear;
            if (tmap != null)
                e.Graphics.DrawImage(tmap, 1, 1);
            if (entry)
                e.Graphics.DrawImage(images.imgFocused, p.X / 11 * 11 + 1, p.Y / 11 * 11 + 1);
        }

        private int SectorSize
        {
            get;
            set;
        }

        /// <summary>
        /// The number of tile rows the scan front has reached, rounded up: 200 blocks done at 86
        /// per row gives 2 full rows plus 1, so 3. It stays 1 when SectorsInBlock is zero or the
        /// calculation throws.
        /// </summary>
        int GetOffsetRow
        {
            get
            {
                int temp = 1;
                try
                {
                    if (fs.SectorsInBlock > 0)
                        temp = (int)(fs.SectorsDone / SectorInBlock) / GetThumbInLine + ((int)(fs.SectorsDone / SectorInBlock) % GetThumbInLine > 0 ? 1 : 0);
                }
                catch { }
                return temp;
            }
        }

        /// <summary>
        /// SectorInBlock is TotalSectors divided by MaxThumbs, rounded up, and TotalBlock is
        /// TotalSectors divided by SectorInBlock, rounded up. For 1,000,001 sectors that gives 251
        /// sectors per block and 3985 blocks. TotalBlock is set to MaxThumbs first, so it stays at
        /// 4000 if a later step throws.
        /// </summary>
        long DiskSize
        {
            set
            {
                try
                {
                    long temp = value / SectorSize;

                    TotalBlock = MaxThumbs;

                    SectorInBlock = fs.TotalSectors % (ulong)MaxThumbs > 0 ? fs.TotalSectors / (ulong)MaxThumbs + 1 : fs.TotalSectors / (ulong)MaxThumbs;
                    TotalBlock = (int)(fs.TotalSectors % SectorInBlock > 0 ?
                        fs.TotalSectors / SectorInBlock + 1 : fs.TotalSectors / SectorInBlock);
                }
                catch { }

            }
        }

        /// <summary>
        /// Caps the number of blocks on the map; MouseClick ignores pointers at or beyond it.
        /// </summary>
        long MaxThumbs=4000;
        ulong SectorInBlock = 1;

        /// <summary>
        /// With 86 by 35 = 3010 tiles fitting, 3985 blocks in total and the scroll at row 20, only
        /// 3985 - 1720 = 2265 remain, and that smaller count is returned.
        /// </summary>
        long GetVisibleThumb//получается кол-во блоков 11х11 влезающих в видимую часть контрола
        {
            get 
            {
                long ThumbsInLine = GetThumbInLine;
                long ThumbsInColumn = GetThumbInColumn;
                long TotalCount = ThumbsInLine * ThumbsInColumn;
                TotalCount = TotalBlock - scrollBar.Value * ThumbsInLine > TotalCount ? TotalCount : TotalBlock - scrollBar.Value * ThumbsInLine;
                return TotalCount;
            }
        }

        /// <summary>
        /// The scroll bar's value is a row index, so the first visible block is that row times the
        /// tiles per row.
        /// </summary>
        long GetFirstVisibleBlock
        {
            get
            {
                return scrollBar.Value * GetThumbInLine;
            }
        }

        long GetLastVisibleBlock
        {
            get
            {
                return GetFirstVisibleBlock + GetVisibleThumb;
            }
        }

        /// <summary>
        /// Visible tiles divided by tiles per row, rounded up: 2265 at 86 per row gives 27 rows.
        /// </summary>
        long GetVisibleLines
        {
            get
            {
                return GetVisibleThumb / GetThumbInLine + (GetVisibleThumb % GetThumbInLine == 0 ? 0 : 1);
            }
        }

        /// <summary>
        /// The pixel corner just past the last visible tile: x is the tile count of the last row
        /// times 11, or a full row's width when there is no remainder, and y is the full rows times
        /// 11. For 2265 tiles at 86 per row this is (319, 286).
        /// </summary>
        Point GetPointLastVisibleBlock
        {
            get
            {
                long LineCount = GetVisibleThumb / GetThumbInLine;
                return new Point((int)((GetVisibleThumb % GetThumbInLine > 0 ? GetVisibleThumb % GetThumbInLine : GetThumbInLine) * 11), (int)(LineCount * 11));
            }
        }

        /// <summary>
        /// A width of 957 gives 956 / 11 = 86 tiles. Panels narrower than 12 pixels are clamped to
        /// 1, so the divisions by this value never divide by zero.
        /// </summary>
        int GetThumbInLine //получается кол-во блоков 11х11 влезающих в один ряд контрола
        {
            get
            {
                if ((panelMap.Width - 1) / 11 <= 0) { return 1; }
                return (panelMap.Width - 1) / 11;
            }
        }

        /// <summary>
        /// A height of 394 gives 393 / 11 = 35 rows, with the same clamp to 1.
        /// </summary>
        int GetThumbInColumn //получается кол-во блоков 11х11 влезающих в видимый столбец контрола
        {
            get
            {
                if ((panelMap.Height - 1) / 11 <= 0) { return 1; }
                return (panelMap.Height - 1) / 11;
            }
        }

        /// <summary>
        /// Total blocks divided by tiles per row, rounded up: 3985 at 86 per row gives 47 rows.
        /// </summary>
        long GetTotalLines //получается кол-во рядов блоков 11х11 влезающих в контрол
        {
            get
            {
                return TotalBlock / GetThumbInLine + (TotalBlock % GetThumbInLine == 0 ? 0 : 1);
            }
        }

        long TotalBlock //получается кол-во блоков 11х11 - результат деления размера выделенного под полное сканирование на размер блока
        {
            get;
            set;
        }

        /// <summary>
        /// Set to -1 when the mouse leaves the panel.
        /// </summary>
        long PointerBlock //в процессе работы присутствует указатель на блок по которому в данный момент кликается мышью (PointerBlock не координата х,у!)
        {
            get;
            set;
        }

        #region Scroll
        //метод SetScrollState вызывается каждый раз при изменении размеров контрола
        //идёт анализ кол-ва видимых блоков - в случае, если всё видно, первая строка пишется в первый ряд видимой части
        //если не все видно - контрол делает активной полосу прокрутки
        void SetScrollState()
        {
            // Maximum is the total rows minus the visible rows; LargeChange is 1, so Value can
            // reach Maximum. When fewer lines are visible than fit in the column, temp works out
            // to GetThumbInColumn minus GetVisibleLines; otherwise it keeps the current value.
            // Either way it is clamped to Maximum. Setting Value raises ValueChanged and queues a
            // rebuild.
            int TotalLines = (int)GetTotalLines;
            if (TotalLines > GetVisibleLines)
            {
                scrollBar.Maximum = TotalLines - (int)GetVisibleLines;
                scrollBar.Enabled = true;
                int temp = scrollBar.Value - (int)(GetThumbInColumn - GetVisibleLines > 0 ?
                    (scrollBar.Value - (GetThumbInColumn - GetVisibleLines)) : 0);
                if (temp > scrollBar.Maximum)
                    temp = scrollBar.Maximum;
                scrollBar.Value = temp;
            }
            else
            {
                scrollBar.Value = 0;
                scrollBar.Enabled = false;
            }
        }

        /// <summary>
        /// The size now differs from tempSize, so CreateMap starts a full build after the scroll
        /// range is updated.
        /// </summary>
        private void panelMap_SizeChanged(object sender, EventArgs e)
        {
            SetScrollState();
            CreateMap();
        }
        #endregion

        /// <summary>
        /// The last mouse position in panel coordinates; Paint uses it to place the overlay.
        /// </summary>
        Point p = new Point(0, 0);
        Rectangle rectInControl;
        MapImages images = new MapImages();

        Size tempSize = new Size(0, 0);
        
        ToolTip tt = new ToolTip();

        /// <summary>
        /// The pointer counts as outside when it is past the corner of the last partial row, past a
        /// full row's width, or below the visible rows. The pointed block is the first visible
        /// block plus row times tiles per row plus column: p = (25, 40) with 86 per row from block
        /// 1720 gives 1720 + 258 + 2 = 1980. Staying on the same tile returns early, with no new
        /// label and no repaint.
        /// </summary>
        private void panelMap_MouseMove(object sender, MouseEventArgs e)
        {
            p = e.Location;
            if (p.X + 1 > GetPointLastVisibleBlock.X && p.Y + 1 > GetPointLastVisibleBlock.Y ||
                p.X + 1 > GetThumbInLine * 11 || p.Y + 1 > GetVisibleLines * 11)
            {
                tempblock = -1;
                entry = false;
            }
            else entry = true;

            PointerBlock = GetFirstVisibleBlock + (p.Y / 11 * GetThumbInLine + p.X / 11);
            rectInControl = new Rectangle(p.X, p.Y, 11, 11);

            int count = 0;
            if (fs.BlocksInfo != null && fs.BlocksInfo.ContainsKey((ulong)PointerBlock))
                count = fs.BlocksInfo[(ulong)PointerBlock].Files.Count;

            if (entry)
            {
                if (tempblock != PointerBlock) tempblock = PointerBlock;
                else return;
                if (fs.BlocksInfo == null || !fs.BlocksInfo.ContainsKey((ulong)PointerBlock)) return;
                if (fs.BlocksInfo[(ulong)PointerBlock].IsFree) lblCursorInf.Text = string.Format(Constants.FullScan_MouseSelectedBlock, PointerBlock);
                else if (count == 0) lblCursorInf.Text = string.Format(Constants.FullScan_MouseSelectedBlockFat, PointerBlock);
                else lblCursorInf.Text = string.Format(Constants.FullScan_MouseSelectedBlockNotFree, PointerBlock, count);
                lblCursorInf.Visible = true;
            }
            else lblCursorInf.Visible = false;
            panelMap.Refresh();
        }

        /// <summary>
        /// The tile whose label was last shown; -1 makes the next move inside the tiles update the
        /// label.
        /// </summary>
        long tempblock = -1;

        private void panelMap_MouseEnter(object sender, EventArgs e)
        {
        }
        bool entry = false;

        /// <summary>
        /// The panel size is unchanged, so CreateMap only repaints, which removes the overlay.
        /// </summary>
        private void panelMap_MouseLeave(object sender, EventArgs e)
        {
            entry = false;
            PointerBlock = -1;
            CreateMap();
            lblCursorInf.Visible = false;
        }

        /// <summary>
        /// Opens a modal dialog for blocks found in BlocksInfo; blocks that are not there are
        /// ignored.
        /// </summary>
        private void panelMap_MouseClick(object sender, MouseEventArgs e)
        {
            if (PointerBlock >= MaxThumbs) return;
            if (fs.BlocksInfo != null && fs.BlocksInfo.ContainsKey((ulong)PointerBlock))
            {
                frmBlockInformation fr = new frmBlockInformation(fs, (ulong)PointerBlock);
                fr.ShowDialog(frmMain.myForm);
            }
        }

        #endregion

        #region Work with slider

        /// <summary>
        /// The worker only resets tempSize. Its completion handler runs on the UI thread and calls
        /// CreateMap, so every scroll position gets a full rebuild.
        /// </summary>
        private void vScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            #region w7pb
            BackgroundWorker w = new BackgroundWorker();
            w.DoWork += new DoWorkEventHandler(w_DoWork);
            w.RunWorkerCompleted += new RunWorkerCompletedEventHandler(w_RunWorkerCompleted);
            w.RunWorkerAsync();
            #endregion
        }

        private void w_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CreateMap();
        }

        private void w_DoWork(object sender, DoWorkEventArgs e)
        {
            tempSize = new Size(0, 0);
        }

        #endregion

        /// <summary>
        /// Clicking the map or changing its TabStop moves focus to the scroll bar, so keyboard
        /// input goes to the scroll bar.
        /// </summary>
        private void panelMap_TabStopChanged(object sender, EventArgs e)
        {
            scrollBar.Select();
        }

        private void panelMap_Click(object sender, EventArgs e)
        {
            scrollBar.Select();
        }

        /// <summary>
        /// A Panel with DoubleBuffered set, so each paint is drawn to an off-screen buffer before
        /// it is shown. The map is repainted on each timer tick and on each move onto a new tile.
        /// </summary>
        public class FlickerFreePanel : Panel
        {
            public FlickerFreePanel()
            {
                DoubleBuffered = true;
            }
        }
    }
}
