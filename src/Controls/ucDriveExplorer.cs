/*
 * Scans a drive on a low-priority thread, then builds a filtered dictionary of visible entries
 * (AllFiles) in which each folder lists its visible children in ReservedFilesInFolder. The result
 * is marshalled to the UI thread through the main form, a BackgroundWorker then builds one
 * reshaped copy per view, and the first view is drawn in treeFolder with the selected folder's
 * children in the virtual list childLV. TempFiles always points at the dictionary of the active
 * view; expanding, listing and ticking all go through it. CheckedList holds the ticked file IDs
 * and, together with statistic, survives rebuilds. The order is Init, workerThread,
 * CreateTreeFull, threadComplete_proc, workerThreadCompleted, CreateCash,
 * CashWorker_RunWorkerCompleted, and then one of the Build*Tree methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TestEDT;
using Win32;

namespace FileRecoveryWizard.Controls
{
    public partial class ucDriveExplorer : UserControl
    {
        /// <summary>
        /// Signature of fullscan_Complete_proc, so the call can re-enter itself through Invoke on
        /// the main form.
        /// </summary>
        private delegate void fullscan_Complete();

        /// <summary>
        /// Signature of threadComplete_proc, so the finished AllFiles dictionary can be handed
        /// across to the UI thread through Invoke.
        /// </summary>
        private delegate void threadComplete(Dictionary<ulong, TestEDT.FileInformation> result);

        /// <summary>
        /// Signature of threadError_proc, so a failed scan can run its cleanup through Invoke on
        /// the main form.
        /// </summary>
        private delegate void threadError();

        /// <summary>
        /// File system object filled by ScanHelper.Helper. It feeds the preview, supplies
        /// RootDirectoryID for path building, and is cleared by drvDispose and frmA_Canceled.
        /// </summary>
        public TestEDT.FileSystem FS_total;
        /// <summary>
        /// Largest key seen in CreateTreeFull. It is not reset there, so across rebuilds it only
        /// grows.
        /// </summary>
        public ulong MaxID;
        public FileRecoveryWizard.Controls.FileProperties.ucFileProperties ucFileProperties1;
        public FileRecoveryWizard.Controls.Preview.ucPreview ucPreview1;
        public bool ShowExists;
        /// <summary>
        /// Read in CreateTreeFull: when true, folders whose FilesInFolder is 0 are added to
        /// AllFiles so they still show in the tree.
        /// </summary>
        public bool ShowEmpty;
        /// <summary>
        /// False until the first cache build completes. It limits the "found items" log lines and
        /// the createtreeOk event to the first completion.
        /// </summary>
        public bool InitComplete;
        /// <summary>
        /// Drive given to Init. Its Name is the root node's text, the prefix of rebuilt paths, and
        /// the argument to DriveInfo checks.
        /// </summary>
        public FileSystemElement fsi;
        private Image img;
        private long drvSize;
        private int drvSectorSize;
        /// <summary>
        /// Built in Init with ellipsis trimming and a line limit, and used for every cell that
        /// childLV_DrawSubItem draws.
        /// </summary>
        public StringFormat strF;

        /// <summary>
        /// Raised from _SetInformer after MarkedFiles is refreshed, so the host can update its
        /// counters.
        /// </summary>
        public event EventHandler ColectionCheckChange;
        /// <summary>
        /// Raised first thing in drvDispose, before any collection is cleared.
        /// </summary>
        public event EventHandler drvExplorerClose;
        /// <summary>
        /// Raised after a size reset or new size so open find-result windows can redraw.
        /// </summary>
        public event EventHandler FindResultRefresh;
        /// <summary>
        /// Raised when the tree build hands back null or when marshalling the error path fails.
        /// </summary>
        public event EventHandler createtreeError;
        /// <summary>
        /// Raised once, when the first cache build completes.
        /// </summary>
        public event EventHandler createtreeOk;

        /// <summary>
        /// A list selection wins over a tree selection; null is returned when neither is set. For
        /// the tree, the TreeNodeAdv's Tag holds the model Node, and that Node's Tag holds the
        /// myNode.
        /// </summary>
        public FileInformation GetSelectedFI()
        {
            if (childLV.SelectedIndices.Count > 0)
            {
                return list[childLV.SelectedIndices[0]];
            }
            if (treeFolder.SelectedNode != null)
            {
                return ((FileRecoveryWizard.Controls.ucDriveExplorer.myNode)((_explorer.Tree.Node)treeFolder.SelectedNode.Tag).Tag).FileInform;
            }
            return null;
        }
        /// <summary>
        /// Seeded from settings in the constructor. When a flag is true, the selection handlers
        /// create or recreate ucPreview1 (or ucFileProperties1) and load the selected entry into
        /// it.
        /// </summary>
        public bool ShowPreview { get; set; }
        public bool ShowProperty { get; set; }
        public bool ShowHexFile { get; set; }
        public bool ShowStatisticDive { get; set; }
        public bool ShowDriveHex { get; set; }
        /// <summary>
        /// Off the UI thread it re-invokes itself on the main form; on the UI thread the call does
        /// nothing further.
        /// </summary>
        private void fullscan_Complete_proc()
        {
            if (frmMain.myForm.InvokeRequired)
            {
                fullscan_Complete d = fullscan_Complete_proc;
                frmMain.myForm.Invoke(d);
            }
        }
        public bool IsFullScan { get; set; }
        /// <summary>
        /// Runs CreateTreeFull over FullElements on a BackgroundWorker. The build itself still
        /// marshals its result back to the UI thread through threadComplete_proc.
        /// </summary>
        public void CreateTreeFullinThread()
        {

            BackgroundWorker bw = new BackgroundWorker();

            // Declare the events and related event handling methods
            bw.DoWork += new DoWorkEventHandler(worker_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);

            // Run the thread
            bw.RunWorkerAsync();
        }
        /// <summary>
        /// Only an exception thrown by CreateTreeFull shows up here as e.Error. Passing null sends
        /// workerThreadCompleted down its error branch, which raises createtreeError. On success
        /// CreateTreeFull has already handed AllFiles over itself.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                threadComplete_proc(null);
        }
        /// <summary>
        /// Reads FullElements at the moment the worker starts, so a rebuild uses whatever the last
        /// scan stored there.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            CreateTreeFull(FullElements);
        }
        /// <summary>
        /// Its fFocus is set to true when the first cache build completes.
        /// </summary>
        public ucTab btn = new ucTab();
        /// <summary>
        /// Full scan output keyed by ID. AllFiles and every view dictionary are derived from the
        /// FileInformation objects held here.
        /// </summary>
        public Dictionary<ulong, TestEDT.FileInformation> FullElements = new Dictionary<ulong, TestEDT.FileInformation>();
        /// <summary>
        /// Entries that pass the filter, plus every ancestor folder needed to reach them.
        /// CreateTreeFull rebuilds it on each run.
        /// </summary>
        public Dictionary<ulong, TestEDT.FileInformation> AllFiles = new Dictionary<ulong, TestEDT.FileInformation>();
        /// <summary>
        /// Per-view dictionaries built in CreateCash. Each is a copy of AllFiles plus an extra
        /// entry with key 555, reshaped by its filter's CreateTree.
        /// </summary>
        public Dictionary<ulong, TestEDT.FileInformation> TypeFiles;
        public Dictionary<ulong, TestEDT.FileInformation> CreatedFiles;
        public Dictionary<ulong, TestEDT.FileInformation> AccessedFiles;
        public Dictionary<ulong, TestEDT.FileInformation> WritedFiles;
        /// <summary>
        /// The dictionary of the current view, swapped by the Build*Tree methods. Expanding,
        /// listing and checking read and write through it.
        /// </summary>
        public Dictionary<ulong, TestEDT.FileInformation> TempFiles = new Dictionary<ulong, TestEDT.FileInformation>();
        /// <summary>
        /// IDs of deleted files that passed the filter. Each entry is added with false, and the
        /// Show Deleted button reads only the keys.
        /// </summary>
        public Dictionary<ulong, bool> DeletedFiles = new Dictionary<ulong, bool>();
        /// <summary>
        /// Ticked file IDs. SetCheckedList keeps statistic.MarkedFilesSize in step with it, and
        /// CreateTreeFull does not clear it, so ticks carry over rebuilds.
        /// </summary>
        public Dictionary<ulong, bool> CheckedList = new Dictionary<ulong, bool>();
        /// <summary>
        /// Replaced at the start of each CreateTreeFull and filled during its loop.
        /// </summary>
        public Statistic statistic = new Statistic();
        /// <summary>
        /// Per-extension counts: AddExtension runs once for each file in the scan, and
        /// ConverDict2List runs after the loop.
        /// </summary>
        public DriveExplorer.Statistic fileStatistic = new DriveExplorer.Statistic();
        /// <summary>
        /// Current list order. The default is ascending by name, which is why the constructor puts
        /// image 5 on the Name column.
        /// </summary>
        private SortVariant sortvariant = SortVariant.NameUp;
        /// <summary>
        /// Active tree layout. CashWorker_RunWorkerCompleted overwrites it once the caches are
        /// built.
        /// </summary>
        public VisibleVariant visibleVariant = VisibleVariant.Type;
        public ucDriveExplorer()
        {
            // Must run first: every line below writes into controls that the designer creates.
            InitializeComponent();
            ShowPreview = Settings.settings.ShowPreview;
            ShowHexFile = Settings.settings.ShowHexFile;
            ShowProperty = Settings.settings.ShowProperty;
            btnRecover.Text = Constants.DriveExplorerToolbar_Recovery;
            toolStripButton1.Text = Constants.DriveExplorerToolbar_Try_Open;
            toolStripButton2.Text = Constants.DriveExplorerToolbar_Open_Explorer;
            toolStripButton3.Text = Constants.DriveExplorerToolbar_Find_File;
            toolStripButton4.Text = Constants.DriveExplorerToolbar_Find_Check;
            toolStripButton5.Text = Constants.DriveExplorerToolbar_Find_Uncheck;
            toolStripButton6.Text = Constants.DriveExplorerToolbar_Show_Deleted;
            toolStripButton9.Text = Constants.DriveExplorerToolbar_Properties;

            btnNormal.Text = Constants.DriveExplorer_btnStandart;
            btnNormal.ToolTipText = btnNormal.Text;

            btnType.Text = Constants.DriveExplorer_btnType;
            btnType.ToolTipText = btnType.Text;

            btnCreated.Text = Constants.DriveExplorer_btnCreated;
            btnCreated.ToolTipText = btnCreated.Text;

            btnAccess.Text = Constants.DriveExplorer_btnAccessed;
            btnAccess.ToolTipText = btnAccess.Text;

            btnWrite.Text = Constants.DriveExplorer_btnModified;
            btnWrite.ToolTipText = btnWrite.Text;


            // Indexed by position, so the order must match the designer's column order: Name,
            // Size, Created, Accessed, Modified, FirstSector.
            childLV.Columns[0].Text = Constants.DriveExplorer_clmName;
            childLV.Columns[1].Text = Constants.DriveExplorer_clmSize;
            childLV.Columns[2].Text = Constants.DriveExplorer_clmCreated;
            childLV.Columns[3].Text = Constants.DriveExplorer_clmAccessed;
            childLV.Columns[4].Text = Constants.DriveExplorer_clmModified;
            childLV.Columns[5].Text = Constants.DriveExplorer_clmFirstSector;

            recoverToolStripMenuItem.Text = Constants.DriveExplorer_miRecover;
            miTryOpen.Text = Constants.DriveExplorer_miTryOpen2;
            miOpenInExplorer.Text = Constants.DriveExplorer_miOpenInExplorer;
            miFindFile.Text = Constants.DriveExplorer_miFindFile;
            miFindAndCheck.Text = Constants.DriveExplorer_miFindAndCheck;
            miFindAndUncheck.Text = Constants.DriveExplorer_miFindAndUncheck;
            miResetSize.Text = Constants.DriveExplorer_miResetSize;
            miNewSize.Text = Constants.DriveExplorer_miNewSize;
            miProperty.Text = Constants.DriveExplorer_miProperties;
            // Only nodeCheckBox6 is among treeFolder's node controls, so its changes are the ones
            // that reach nodeCheckBox_CheckStateChanged.
            nodeCheckBox6.CheckStateChanged += nodeCheckBox_CheckStateChanged;
            childLV.SmallImageList = ExtHelper.images;
            // Clears every sort icon, then gives Name image 5, the icon ColumnClick uses for
            // ascending, to match the NameUp default.
            ResetUpDownColumn();
            childLV.Columns[0].ImageIndex = 5;
            // Mono raises no MouseClick for a click on a row's check box, only MouseUp, so there
            // that click is passed on from MouseUp.
            if (Type.GetType("Mono.Runtime") != null)
                childLV.MouseUp += (o, e) => { if (childLV.HitTest(e.X, e.Y).Location == ListViewHitTestLocations.StateImage) childLV_MouseClick(o, e); };
        }

        public void MakeVisible()
        {
            SetInformer();
        }
        /// <summary>
        /// Sets IsIncludeDeleted on the entry and climbs through parents. It stops at an entry
        /// already marked, or after marking the entry whose FileReference is 333. Example: a
        /// deleted file in folder 40, under folder 30, under 333 marks 40, 30 and 333. A second
        /// deleted file in folder 40 returns on the first check. The flag makes
        /// childLV_RetrieveVirtualItem give the folder image 3.
        /// </summary>
        private void MarkParrent(ulong id, Dictionary<ulong, TestEDT.FileInformation> res)
        {
            if (res[id].IsIncludeDeleted)
            {
                return;
            }
            res[id].IsIncludeDeleted = true;
            if (res[id].FileReference != 333)
            {
                MarkParrent(res[id].ParentDirectoryID, res);
            }
        }
        /// <summary>
        /// Unknown IDs and folders are ignored. Checked adds an ID once, Unchecked removes it only
        /// if present, and Indeterminate changes nothing. MarkedFilesSize moves with each add or
        /// remove. Example: ticking a 4096-byte file twice adds 4096 once, because the second call
        /// finds the key and does not remove it.
        /// </summary>
        public void SetCheckedList(ulong ID, CheckState cs)
        {
            if (!FullElements.ContainsKey(ID))
            {
                return;
            }
            if (FullElements[ID].IsFile)
            {
                if (CheckedList.ContainsKey(ID))
                {
                    if (cs == CheckState.Unchecked)
                    {
                        CheckedList.Remove(ID);
                        statistic.MarkedFilesSize -= FullElements[ID].Size;
                    }
                }
                else if (cs == CheckState.Checked)
                {
                    CheckedList.Add(ID, false);
                    statistic.MarkedFilesSize += FullElements[ID].Size;
                }
            }
        }
        private void nodeCheckBox_CheckStateChanged(object sender, _explorer.Tree.TreePathEventArgs e)
        {
            _explorer.Tree.Node node = e.Path.LastNode as _explorer.Tree.Node;
            // The box is three-state, so a click can land on Indeterminate; turning that into
            // Unchecked makes user clicks alternate between two states.
            if (node.CheckState == CheckState.Indeterminate)
            {
                node.CheckState = CheckState.Unchecked;
            }
            // The new state is stored on the entry first, so the helper and the list read the
            // updated value.
            TempFiles[((myNode)node.Tag).FileInform.FileReference].chekstate = node.CheckState;
            SetCheckedList(((myNode)node.Tag).FileInform.FileReference, node.CheckState);
            DriveExplorer.NodeCheckedHelper helper = new DriveExplorer.NodeCheckedHelper(TempFiles, ((myNode)node.Tag).FileInform.FileReference, statistic);

            // The helper updates related nodes between BeginUpdate and EndUpdate, so the tree
            // repaints once rather than once per node.
            treeFolder.BeginUpdate();
            helper.CheckStateChange(CheckedList, visibleVariant);
            helper.NodeCheckStateChange(node);
            treeFolder.EndUpdate();
            childLV.Refresh();
            SetInformer();
        }
        /// <summary>
        /// Always prepares strF and stores the image and drive. The scan thread is started only
        /// when a drive is given.
        /// </summary>
        public void Init(FileSystemElement _fsi, Image _image, bool IsFull)
        {
            strF = new StringFormat();
            strF.FormatFlags = StringFormatFlags.NoFontFallback | StringFormatFlags.LineLimit;
            strF.Trimming = StringTrimming.EllipsisCharacter;
            img = _image;
            fsi = _fsi;
            if (fsi != null)
            {
                nodeCheckBox6.CheckStateChanged += nodeCheckBox_CheckStateChanged;
                childLV.SmallImageList = ExtHelper.images;
                ResetUpDownColumn();
                childLV.Columns[0].ImageIndex = 5;

                workerThr = new Thread(workerThread);
                // Lowest priority keeps the long scan from starving the UI thread.
                workerThr.Priority = ThreadPriority.Lowest;
                workerThr.Start(fsi);
            }
        }

        /// <summary>
        /// Scan thread started by Init. frmA_Canceled aborts it while its state is Running.
        /// </summary>
        private Thread workerThr;
        private bool Cancel;
        /// <summary>
        /// Runs entirely on the scan thread. If the helper returns no elements or no file system,
        /// threadError_proc tears the explorer down. Otherwise FullElements is replaced, and
        /// CreateTreeFull runs on this same thread.
        /// </summary>
        private void workerThread(object o)
        {
            frmMain.myForm.mylog.CreateMessage(string.Format("FullScan -> {0}", Utils.GetVersion()), Classes.Log.LogType.system);
            if (o != null)
            {
                ScanHelper helper = new ScanHelper();
                var elements = helper.Helper(o, out FS_total, out drvSize, out drvSectorSize);
                if (elements == null || FS_total == null)
                {
                    threadError_proc();
                    return;
                }
                frmMain.myForm.mylog.CreateMessage("scan().. OK", Classes.Log.LogType.system);
                FullElements = elements;
                CreateTreeFull(FullElements);

            }
            else
            {
                frmMain.myForm.mylog.CreateMessage("object => null", Classes.Log.LogType.error);
            }
        }

        /// <summary>
        /// Climbs from a folder, adding each missing ancestor to AllFiles. The climb stops at an
        /// ancestor already present, after appending the child's ID to it, or at a folder whose
        /// parent ID is 1. Example: folder 40 under 30 under a folder with parent 1. When 30 is
        /// missing, its list is cleared and seeded with 40, 30 is added, and the recursion on 30
        /// stops at the parent-1 check.
        /// </summary>
        private void MakeParrent(Dictionary<ulong, TestEDT.FileInformation> list, TestEDT.FileInformation folder)
        {
            if (folder.ParentDirectoryID == 1)
            {
                return;
            }
            if (AllFiles.ContainsKey(folder.ParentDirectoryID))
            {
                AllFiles[folder.ParentDirectoryID].ReservedFilesInFolder.Add(folder.FileReference);
            }
            else
            {
                // ReservedFilesInFolder lives on the shared FileInformation objects. Clearing it
                // when the folder is first added to this build drops children recorded by an
                // earlier build.
                list[folder.ParentDirectoryID].ReservedFilesInFolder.Clear();
                list[folder.ParentDirectoryID].ReservedFilesInFolder.Add(folder.FileReference);
                AllFiles.Add(list[folder.ParentDirectoryID].FileReference, list[folder.ParentDirectoryID]);
                MakeParrent(list, list[folder.ParentDirectoryID]);
            }
        }
        /// <summary>
        /// Children of the folder selected in the tree, in display order. A row's virtual index is
        /// its index here. It is replaced on selection change and on sort.
        /// </summary>
        public List<FileInformation> list;
        public void CreateTreeFull(Dictionary<ulong, TestEDT.FileInformation> result)
        {
            // Passing true forces a collection first, so the difference logged at the end roughly
            // reflects what this build allocated.
            long mem_start = GC.GetTotalMemory(true);
            statistic = new Statistic();
            // Ticks kept from an earlier build stay in CheckedList, so their size counts again.
            foreach (ulong id in CheckedList.Keys)
            {
                if (result.ContainsKey(id))
                    statistic.MarkedFilesSize += result[id].Size;
            }
            // AllFiles and the other dictionaries start empty on each build. TypeFiles and
            // CreatedFiles are replaced later, in CreateCash.
            AllFiles = new Dictionary<ulong, FileInformation>();
            DeletedFiles = new Dictionary<ulong, bool>();
            AccessedFiles = new Dictionary<ulong, FileInformation>();
            WritedFiles = new Dictionary<ulong, FileInformation>();
            TempFiles = new Dictionary<ulong, FileInformation>();
            fileStatistic.maxDeletedCount = 0;
            fileStatistic.maxDeletedSize = 0;
            fileStatistic.maxExistsCount = 0;
            fileStatistic.maxExistsSize = 0;
            fileStatistic.statisticDiction = new Dictionary<string, DriveExplorer.Statistic.statisticExt>();
            statistic.FiltredFiles = 0;
            statistic.DeletedFilesSize = 0;
            statistic.MarkedFiles = 0;
            statistic.RecoveredFilesSize = 0;
            // ShowableFilter decides, from the entry and this control's settings, whether a file
            // is shown at all.
            DriveExplorer.CreateTree.ShowHelper ShowedHelper = new DriveExplorer.CreateTree.ShowHelper();

            // A snapshot of the keys. The loop changes only entries' fields and other
            // dictionaries, never result itself.
            List<ulong> IDs = new List<ulong>(result.Keys);
            for (int i = 0; i <= IDs.Count - 1; i++)
            {
                if (MaxID < IDs[i])
                {
                    MaxID = IDs[i];
                }
                // TotalFiles and TotalFilesSize count every file in the scan; the Filtred counters
                // count only files that pass both checks below.
                if (result[IDs[i]].IsFile)
                {
                    fileStatistic.AddExtension(result[IDs[i]]);
                    statistic.TotalFiles++;
                    statistic.TotalFilesSize += result[IDs[i]].Size;

                    if (ShowedHelper.ShowableFilter(result[IDs[i]], this))
                    {
                        // Drops only entries that have both an empty name and zero size. Example:
                        // Name "" with Size 0 is skipped; Name "" with Size 512 is kept.
                        if (!(result[IDs[i]].Name == string.Empty) || result[IDs[i]].Size != 0)
                        {
                            statistic.FiltredFiles++;
                            statistic.FiltredFilesSize += result[IDs[i]].Size;
                            // The ContainsKey guard keeps Add from throwing when the reference is
                            // already present.
                            if (!AllFiles.ContainsKey(result[IDs[i]].FileReference))
                            {
                                AllFiles.Add(result[IDs[i]].FileReference, result[IDs[i]]);
                                // When the parent is missing, it is seeded with this file and
                                // added, then MakeParrent adds the remaining ancestors. When
                                // present, the file is appended to the parent's child list.
                                if (!AllFiles.ContainsKey(result[IDs[i]].ParentDirectoryID))
                                {
                                    result[result[IDs[i]].ParentDirectoryID].ReservedFilesInFolder.Clear();
                                    result[result[IDs[i]].ParentDirectoryID].ReservedFilesInFolder.Add(result[IDs[i]].FileReference);
                                    AllFiles.Add(result[result[IDs[i]].ParentDirectoryID].FileReference, result[result[IDs[i]].ParentDirectoryID]);
                                    MakeParrent(result, result[result[IDs[i]].ParentDirectoryID]);
                                }
                                else
                                {
                                    AllFiles[result[IDs[i]].ParentDirectoryID].ReservedFilesInFolder.Add(result[IDs[i]].FileReference);
                                }
                            }
                            if (result[IDs[i]].IsDeleted)
                            {
                                // With the CheckDeleted setting, deleted files start ticked, and
                                // their size is counted into MarkedFilesSize through
                                // SetCheckedList.
                                if (Settings.settings.CheckDeleted)
                                {
                                    result[IDs[i]].chekstate = CheckState.Checked;
                                    SetCheckedList(IDs[i], CheckState.Checked);
                                }
                                DeletedFiles.Add(result[IDs[i]].FileReference, false);
                                statistic.DeletedFiles++;
                                statistic.DeletedFilesSize += result[IDs[i]].Size;
                                // Flags the parent chain so folders holding deleted files get a
                                // distinct icon.
                                MarkParrent(result[IDs[i]].ParentDirectoryID, result);
                            }
                        }
                    }
                }
                else
                {
                    // With ShowEmpty, a folder with no files is added so it still shows up, unless a
                    // subfolder already added it as an ancestor; folders that do have files appear
                    // only through their visible children.
                    if (ShowEmpty && result[IDs[i]].FilesInFolder == 0 && !AllFiles.ContainsKey(result[IDs[i]].FileReference))
                    {
                        AllFiles.Add(result[IDs[i]].FileReference, result[IDs[i]]);
                        if (!AllFiles.ContainsKey(result[IDs[i]].ParentDirectoryID))
                        {
                            result[result[IDs[i]].ParentDirectoryID].ReservedFilesInFolder.Clear();
                            result[result[IDs[i]].ParentDirectoryID].ReservedFilesInFolder.Add(result[IDs[i]].FileReference);
                            AllFiles.Add(result[result[IDs[i]].ParentDirectoryID].FileReference, result[result[IDs[i]].ParentDirectoryID]);
                            MakeParrent(result, result[result[IDs[i]].ParentDirectoryID]);
                        }
                        else
                        {
                            AllFiles[result[IDs[i]].ParentDirectoryID].ReservedFilesInFolder.Add(result[IDs[i]].FileReference);
                        }
                    }
                    // Deleted folders are flagged even when not added to AllFiles. SetCheckedList
                    // ignores folders, so for them only chekstate changes.
                    if (result[IDs[i]].IsDeleted)
                    {
                        if (Settings.settings.CheckDeleted)
                        {
                            result[IDs[i]].chekstate = CheckState.Checked;
                            SetCheckedList(IDs[i], CheckState.Checked);
                        }
                        MarkParrent(result[IDs[i]].ParentDirectoryID, result);
                    }
                }
            }
            long mem_end = GC.GetTotalMemory(true);
            // Keeps result reachable until after the second measurement, so it is not counted as
            // freed.
            GC.KeepAlive(result);
            // Logging failures are swallowed, so a logging problem cannot stop the hand-off below.
            try
            {
                frmMain.myForm.mylog.CreateMessage(String.Format("All Files size {0}", Utils.BytesToStr(mem_end - mem_start)), Classes.Log.LogType.system);
            }
            catch
            {
            }
            // Runs after the loop, once AddExtension has seen every file.
            fileStatistic.ConverDict2List();
            // Hands AllFiles to the UI thread. This is also the success path when CreateTreeFull
            // runs from the BackgroundWorker.
            threadComplete_proc(AllFiles);
        }

        /// <summary>
        /// Runs drvDispose on the UI thread, through the main window as threadComplete_proc does,
        /// since the explorer may have no handle. If Invoke throws, it raises createtreeError and
        /// retries after a short sleep.
        /// </summary>
        private void threadError_proc()
        {
            try
            {
                if (frmMain.myForm.InvokeRequired)
                {
                    threadError d = threadError_proc;
                    try
                    {
                        frmMain.myForm.Invoke(d);
                    }
                    catch
                    {
                        if (createtreeError != null)
                            createtreeError(new object(), null);

                        // Each failed Invoke raises createtreeError again and retries after a
                        // short sleep, until Invoke succeeds or the outer catch logs an error.
                        Thread.Sleep(TimeSpan.FromTicks(10));
                        threadError_proc();
                    }
                }
                else
                {
                    drvDispose();
                }
                Thread.Sleep(TimeSpan.FromTicks(1));
            }
            catch (Exception ex)
            {
                frmMain.myForm.mylog.CreateMessage(ex.Message.ToString(), Classes.Log.LogType.error);
            }

        }
        private void threadComplete_proc(Dictionary<ulong, TestEDT.FileInformation> result)
        {
            // The main window carries the call: under Mono the explorer has no handle while its
            // step is off the form, and its own InvokeRequired is then false on any thread.
            if (frmMain.myForm.InvokeRequired)
            {
                threadComplete d = threadComplete_proc;
                // Invoke blocks this worker thread until workerThreadCompleted has run on the UI
                // thread.
                frmMain.myForm.Invoke(d, new object[] { result });
            }
            else
            {
                workerThreadCompleted(result);
            }
            Thread.Sleep(TimeSpan.FromTicks(1));
        }

        /// <summary>
        /// Runs on the UI thread. Null means the build failed: createtreeError is raised and the
        /// error is logged. Otherwise the informer and panel layout are refreshed, then CreateCash
        /// starts on a BackgroundWorker whose completion draws the first view.
        /// </summary>
        private void workerThreadCompleted(Dictionary<ulong, TestEDT.FileInformation> result)
        {
            if (result == null)
            {
                if (createtreeError != null)
                {
                    createtreeError(new object(), null);
                }
                frmMain.myForm.mylog.CreateMessage(Constants.DriveExplorer_ListFilesError, Classes.Log.LogType.system);
                return;
            }
            SetInformer();
            RotateWindow();
            if (!InitComplete)
            {
                frmMain.myForm.mylog.CreateMessage(Constants.DriveExplorer_ListFilesSuccess, Classes.Log.LogType.system);
                frmMain.myForm.mylog.CreateMessage(String.Format(Constants.DriveExplorer_FoundItems, AllFiles.Count), Classes.Log.LogType.system);
            }


            BackgroundWorker bw = new BackgroundWorker();
            // Declare the events and related event handling methods
            bw.DoWork += new DoWorkEventHandler(CashWorker_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CashWorker_RunWorkerCompleted);
            // Run the thread
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// Acts only when the scan thread's state is exactly Running. After Abort, the partly
        /// filled file system data is cleared.
        /// </summary>
        private void frmA_Canceled(object sender, System.EventArgs e)
        {
            if ((workerThr != null) && workerThr.ThreadState == ThreadState.Running)
            {
                Cancel = true;
                workerThr.Abort();
                if (FS_total != null)
                {
                    FS_total.Clear();
                }
            }
        }
        /// <summary>
        /// The settings flag docks the preview panel and its splitter at the bottom or on the
        /// right. When the list is under 150 px in that direction, the preview is halved. Example:
        /// list height 120 and preview height 196 give a preview height of 98.
        /// </summary>
        private void RotateWindow()
        {
            if (Settings.settings._drvExplorerLocation)
            {
                ucFilePrevHexMeta.Dock = DockStyle.Bottom;
                splitter2.Dock = DockStyle.Bottom;
                if (childLV.Height < 150)
                {
                    ucFilePrevHexMeta.Height /= 2;
                }
            }
            else
            {
                ucFilePrevHexMeta.Dock = DockStyle.Right;
                splitter2.Dock = DockStyle.Right;
                if (childLV.Width < 150)
                {
                    ucFilePrevHexMeta.Width /= 2;
                }
            }
        }
        /// <summary>
        /// Runs on a BackgroundWorker. Each view is a dictionary copy of AllFiles; the copy holds
        /// the same FileInformation objects, so a tick or size change made in one view is seen in
        /// all of them. Each copy gets its own extra entry with key 555, named after the drive,
        /// before its filter reshapes it.
        /// </summary>
        private void CreateCash()
        {
            long mem_start = GC.GetTotalMemory(true);
            frmMain.myForm.mylog.CreateMessage(Constants.DriveExplorer_CreatingCashe, Classes.Log.LogType.system);
            // Entry 333 takes the drive's name so it reads correctly as the Normal view's root.
            if (AllFiles.ContainsKey(333))
            {
                AllFiles[333].Name = fsi.Name;
            }
            TypeFiles = new Dictionary<ulong, FileInformation>(AllFiles);
            FileInformation fi = new FileInformation();
            fi.FileReference = 555;
            // The Type view's extra entry gets parent ID 1, while the three date views below give
            // theirs parent ID 0.
            fi.ParentDirectoryID = 1;
            fi.Name = fsi.Name;
            TypeFiles.Add(555, fi);
            ResultScan.TypeFilter TypeFilters = new ResultScan.TypeFilter(TypeFiles);
            TypeFilters.CreateTree();

            AccessedFiles = new Dictionary<ulong, FileInformation>(AllFiles);
            fi = new FileInformation();
            fi.FileReference = 555;
            fi.ParentDirectoryID = 0;
            fi.Name = fsi.Name;
            AccessedFiles.Add(555, fi);
            ResultScan.DateFilter AccessFilters = new ResultScan.DateFilter(AccessedFiles, DateType.Access);
            AccessFilters.CreateTree();

            CreatedFiles = new Dictionary<ulong, FileInformation>(AllFiles);
            fi = new FileInformation();
            fi.FileReference = 555;
            fi.ParentDirectoryID = 0;
            fi.Name = fsi.Name;
            CreatedFiles.Add(555, fi);
            ResultScan.DateFilter CreatedFilters = new ResultScan.DateFilter(CreatedFiles, DateType.Created);
            CreatedFilters.CreateTree();

            WritedFiles = new Dictionary<ulong, FileInformation>(AllFiles);
            fi = new FileInformation();
            fi.FileReference = 555;
            fi.ParentDirectoryID = 0;
            fi.Name = fsi.Name;
            WritedFiles.Add(555, fi);
            ResultScan.DateFilter WritedFilters = new ResultScan.DateFilter(WritedFiles, DateType.Write);
            WritedFilters.CreateTree();
            long mem_end = GC.GetTotalMemory(true);
            GC.KeepAlive(AllFiles);
            try
            {
                frmMain.myForm.mylog.CreateMessage(String.Format("Cash size {0}", Utils.BytesToStr(mem_end - mem_start)), Classes.Log.LogType.system);
            }
            catch
            {
            }

            frmMain.myForm.mylog.CreateMessage(Constants.DriveExplorer_CashingSuccess, Classes.Log.LogType.system);
        }

        public void CreateTreeFormAlways()
        {
        }

        public void CreateTreeForm()
        {
            if (CheckedList.Count != 0)
            {
                CreateTreeFormAlways();
            }
        }

        private void BuildNormalTree()
        {
            // Assigned, not copied: in the Normal view, checks and edits land directly in
            // AllFiles.
            TempFiles = AllFiles;
            // DoWork runs NodeCheckStateChanger off the UI thread. The completion handler then
            // builds the tree, on the UI thread when the worker was started from it.
            // CreateTreeForm below runs at once, before the worker finishes.
            BackgroundWorker bw = new BackgroundWorker();

            // Declare the events and related event handling methods
            bw.DoWork += new DoWorkEventHandler(CheckStateChanger_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckStateChanger_RunWorkerCompleted);

            // Run the thread
            bw.RunWorkerAsync();

            CreateTreeForm();
        }

        /// <summary>
        /// Builds the Normal view around entry 333, adding an empty folder entry first when the
        /// scan produced none. A fresh model is installed, and BuildTree fills the root's children
        /// from TempFiles.
        /// </summary>
        private void CheckStateChanger_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            FileInformation fi;
            if (!TempFiles.ContainsKey(333))
            {
                fi = new FileInformation();

                fi.IsFile = false;
                TempFiles.Add(333, fi);
            }
            _explorer.Tree.TreeModel model = new _explorer.Tree.TreeModel();
            treeFolder.Model = model;
            _explorer.Tree.Node root = new _explorer.Tree.Node(fsi.Name);
            myNode n = new myNode();
            n.FileInform = TempFiles[333];
            root.Tag = n;
            root.CheckState = TempFiles[333].chekstate;
            root.Image = frmMain.myForm.imageListTreeView.Images[3];
            root.Nodes.Clear();
            root.Nodes.Add(new _explorer.Tree.Node());
            buildtree = new DriveExplorer.CreateTree.BuildTree(root, 333, this);
            buildtree.GetChildForID(root, TempFiles, visibleVariant);
            model.Nodes.Add(root);
            // The model holds a single top node, so Root.Children[0] is the drive root. Expand
            // raises treeFolder_Expanding, which calls GetChildForID for that node.
            treeFolder.Root.Children[0].Expand();
            treeFolder.SelectedNode = treeFolder.Root.Children[0];
            // Opens the second top-level child if there are at least two, then opens and selects
            // the first if there is one. Example: with three children, children 1 and 0 end up
            // open and child 0 is selected.
            if (treeFolder.Root.Children[0].Children.Count > 1)
            {
                treeFolder.Root.Children[0].Children[1].Expand();
            }
            if (treeFolder.Root.Children[0].Children.Count > 0)
            {
                treeFolder.Root.Children[0].Children[0].Expand();
                treeFolder.SelectedNode = treeFolder.Root.Children[0].Children[0];
            }
            // A missing or uninitialised preview is recreated, then loaded with the selected
            // node's entry. The same pattern recurs in every selection handler below.
            if (ShowPreview)
            {
                if (ucPreview1 == null)
                {
                    ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                }
                if (!ucPreview1.IsInit)
                {
                    ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                }
                ucPreview1.Init(FS_total, ((myNode)((_explorer.Tree.Node)treeFolder.SelectedNode.Tag).Tag).FileInform, AllFiles);
            }
            if (ShowProperty)
            {
                if (ucFileProperties1 == null)
                {
                    ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                }
                if (!ucFileProperties1.IsInit)
                {
                    ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                }
                // Properties show entry 333, the root, not the node just selected.
                ucFileProperties1.InitObject(TempFiles[333], TempFiles);
            }
            treeFolder.Refresh();
        }

        /// <summary>
        /// Passes the tree, the active dictionary, CheckedList and the view to
        /// NodeCheckStateChanger on the worker thread; the tree is rebuilt only after this returns.
        /// </summary>
        private void CheckStateChanger_DoWork(object sender, DoWorkEventArgs e)
        {
            DriveExplorer.NodeCheckStateChanger CheckStateChanger = new DriveExplorer.NodeCheckStateChanger();
            CheckStateChanger.NodeCheckStateChange(treeFolder, TempFiles, CheckedList, visibleVariant, this);
        }

        private void BuildTypeTree()
        {
            // The Type view uses the dictionary CreateCash built, so it requires CreateCash to
            // have finished.
            TempFiles = TypeFiles;
            BackgroundWorker bw = new BackgroundWorker();

            // Declare the events and related event handling methods
            bw.DoWork += new DoWorkEventHandler(CheckStateChanger_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckStateChanger_RunWorkerCompletedType);
            // Run the thread
            bw.RunWorkerAsync();

            CreateTreeForm();
        }

        /// <summary>
        /// Unlike the Normal handler, this one runs NodeCheckStateChanger a second time, on the UI
        /// thread, before building. The root is the extra entry 555 from CreateCash, and only the
        /// root is expanded and selected.
        /// </summary>
        private void CheckStateChanger_RunWorkerCompletedType(object sender, RunWorkerCompletedEventArgs e)
        {
            FileInformation fi;
            if (!TempFiles.ContainsKey(333))
            {
                fi = new FileInformation();
                fi.IsFile = false;
                TempFiles.Add(333, fi);
            }
            DriveExplorer.NodeCheckStateChanger CheckStateChanger = new DriveExplorer.NodeCheckStateChanger();
            CheckStateChanger.NodeCheckStateChange(treeFolder, TempFiles, CheckedList, visibleVariant, this);

            _explorer.Tree.TreeModel model = new _explorer.Tree.TreeModel();
            treeFolder.Model = model;
            _explorer.Tree.Node root = new _explorer.Tree.Node(fsi.Name);
            myNode n = new myNode();
            n.FileInform = TempFiles[555];
            root.CheckState = TempFiles[555].chekstate;
            root.Tag = n;
            root.Image = frmMain.myForm.imageListTreeView.Images[3];
            root.Nodes.Clear();
            root.Nodes.Add(new _explorer.Tree.Node());
            treeFolder.Model = model;
            buildtree = new DriveExplorer.CreateTree.BuildTree(root, 555, this);
            buildtree.GetChildForID(root, TempFiles, visibleVariant);
            model.Nodes.Add(root);
            treeFolder.Root.Children[0].Expand();
            treeFolder.SelectedNode = treeFolder.Root.Children[0];

            if (ShowPreview)
            {
                if (ucPreview1 == null)
                {
                    ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                }
                if (!ucPreview1.IsInit)
                {
                    ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                }
                ucPreview1.Init(FS_total, ((myNode)((_explorer.Tree.Node)treeFolder.SelectedNode.Tag).Tag).FileInform, AllFiles);
            }
            if (ShowProperty)
            {
                if (ucFileProperties1 == null)
                {
                    ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                }
                if (!ucFileProperties1.IsInit)
                {
                    ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                }
                // As in the Normal view, properties show the root entry, here 555.
                ucFileProperties1.InitObject(TempFiles[555], TempFiles);
            }
            treeFolder.Refresh();
        }

        /// <summary>
        /// Only the three date variants change TempFiles; any other value leaves the previous
        /// view's dictionary in place.
        /// </summary>
        private void BuildDateTree(VisibleVariant datetype)
        {
            switch (datetype)
            {
                case VisibleVariant.Created:
                    TempFiles = CreatedFiles;
                    break;
                case VisibleVariant.Accessed:
                    TempFiles = AccessedFiles;
                    break;
                case VisibleVariant.Writed:
                    TempFiles = WritedFiles;
                    break;
            }
            BackgroundWorker bw = new BackgroundWorker();

            // Declare the events and related event handling methods
            bw.DoWork += new DoWorkEventHandler(CheckStateChanger_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckStateChanger_RunWorkerCompletedDate);
            // Run the thread
            bw.RunWorkerAsync();
            CreateTreeForm();
        }

        /// <summary>
        /// Makes a bare root over entry 555 and creates no BuildTree. The root's children are
        /// filled when Expand raises treeFolder_Expanding, which uses whatever buildtree the last
        /// Normal or Type build left.
        /// </summary>
        private void CheckStateChanger_RunWorkerCompletedDate(object sender, RunWorkerCompletedEventArgs e)
        {

            _explorer.Tree.TreeModel model = new _explorer.Tree.TreeModel();
            treeFolder.Model = model;
            _explorer.Tree.Node root = new _explorer.Tree.Node(fsi.Name);
            myNode n = new myNode();
            n.FileInform = TempFiles[555];
            root.CheckState = TempFiles[555].chekstate;
            root.Tag = n;
            root.Image = frmMain.myForm.imageListTreeView.Images[3];
            root.Nodes.Clear();
            root.Nodes.Add(new _explorer.Tree.Node());

            treeFolder.Model = model;
            model.Nodes.Add(root);
            treeFolder.Root.Children[0].Expand();
            treeFolder.SelectedNode = treeFolder.Root.Children[0];
            treeFolder.Refresh();
        }

        /// <summary>
        /// Runs on the UI thread once the caches exist. Wizard step 4 opens the Normal view; any
        /// other step opens the Type view. The sender here is the BackgroundWorker, which matches
        /// no filter button, so ResetCheck unchecks them all and the chosen button is then checked.
        /// </summary>
        private void CashWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (frmMain.wizard.Step == 4)
            {
                visibleVariant = VisibleVariant.Normal;
                ResetCheck(sender);
                btnNormal.Checked = true;
                BuildNormalTree();
            }
            else
            {
                visibleVariant = VisibleVariant.Type;
                ResetCheck(sender);
                btnType.Checked = true;
                BuildTypeTree();
            }
            // The first completion marks init done, sets the tab's focus flag and raises
            // createtreeOk; later rebuilds skip this.
            if (InitComplete == false)
            {
                InitComplete = true;
                btn.fFocus = true;
                if (createtreeOk != null)
                {
                    createtreeOk(new object(), null);
                }
            }
        }

        public void FullScanStart()
        {
        }

        private void btn_FocusChange(object sender, System.EventArgs e)
        {
            MakeVisible();
        }

        /// <summary>
        /// The close event fires first, so listeners act before the data is cleared. Each
        /// collection is emptied, then the FAT cluster tables; when FS_total is null, GetType
        /// throws and the catch skips that step. The child panels and the control are disposed, and
        /// a collection is forced.
        /// </summary>
        private void drvDispose()
        {
            if (drvExplorerClose != null)
                drvExplorerClose(new object(), new EventArgs());

            if (AllFiles != null)
                AllFiles.Clear();
            if (AccessedFiles != null)
                AccessedFiles.Clear();
            if (CheckedList != null)
                CheckedList.Clear();
            if (CreatedFiles != null)
                CreatedFiles.Clear();
            if (DeletedFiles != null)
                DeletedFiles.Clear();
            if (list != null)
                list.Clear();
            if (TempFiles != null)
                TempFiles.Clear();
            if (TypeFiles != null)
                TypeFiles.Clear();
            if (WritedFiles != null)
                WritedFiles.Clear();
            if (FS_total != null && FS_total.LostFiles != null)
                FS_total.LostFiles.Clear();
            if (FS_total != null && FS_total.BlocksInfo != null)
                FS_total.BlocksInfo.Clear();
            if (FS_total != null && FS_total.FullScanSignatures != null)
                FS_total.FullScanSignatures.Clear();
            if (FullElements != null)
                FullElements.Clear();
            if (FS_total != null)
                FS_total.Clear();
            try
            {
                if (FS_total.GetType() == typeof(TestEDT.FAT.FAT))
                    ((TestEDT.FAT.FAT)FS_total).FatClusters.Clear();
                if (FS_total.GetType() == typeof(TestEDT.FAT32))
                    ((TestEDT.FAT32)FS_total).FatClusters.Clear();
            }
            catch
            {
            }
            if (ucFileProperties1 != null)
                ucFileProperties1.Dispose();
            if (ucPreview1 != null)
                ucPreview1.Dispose();

            base.Dispose();
            GC.Collect();
        }

        private void btn_Disposed(object sender, System.EventArgs e)
        {
            drvDispose();
        }

        private void CashWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            CreateCash();
        }

        /// <summary>
        /// e.Node.Tag holds the model Node. Its children come from TempFiles, so they follow
        /// whichever view is active.
        /// </summary>
        private void treeFolder_Expanding(object sender, _explorer.Tree.TreeViewAdvEventArgs e)
        {
            treeFolder.Cursor = Cursors.WaitCursor;
            if (e.Node.Tag != null)
            {
                buildtree.GetChildForID((_explorer.Tree.Node)e.Node.Tag, TempFiles, visibleVariant);
            }
            treeFolder.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// The virtual size drops to 0 before the list is swapped, so the control does not ask for
        /// rows of the new list while it is being built. The new list is sorted by the current
        /// sortvariant. childLV.Tag keeps the tree node, which double-click and CheckItem use to
        /// find the folder shown.
        /// </summary>
        private void treeFolder_SelectionChanged(object sender, System.EventArgs e)
        {
            _explorer.Tree.TreeViewAdv tv = sender as _explorer.Tree.TreeViewAdv;
            if (tv.SelectedNode != null)
            {
                ulong fileid = ((myNode)((_explorer.Tree.Node)tv.SelectedNode.Tag).Tag).FileInform.FileReference;
                DriveExplorer.CreateTree.CreateList listcreator = new DriveExplorer.CreateTree.CreateList();
                lock (childLV)
                {
                    childLV.VirtualListSize = 0;
                    list = listcreator.GetElementsForFolder(fileid, TempFiles, sortvariant, this);
                    childLV.VirtualListSize = list.Count;
                }
                childLV.Refresh();
                childLV.SelectedIndices.Clear();
                childLV.Tag = tv.SelectedNode;
            }
        }
        /// <summary>
        /// Mouse clicks and key releases in the tree reload the properties and preview panels for
        /// the selected node, even when SelectionChanged did not fire.
        /// </summary>
        private void treeFolder_Click(object sender, System.EventArgs e)
        {
            if (treeFolder.SelectedNode != null)
            {
                if (ShowProperty)
                {
                    if (ucFileProperties1 == null)
                    {
                        ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                    }
                    if (!ucFileProperties1.IsInit)
                    {
                        ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                    }
                    ucFileProperties1.InitObject(((myNode)((_explorer.Tree.Node)treeFolder.SelectedNode.Tag).Tag).FileInform, AllFiles);
                }
                if (ShowPreview)
                {
                    if (ucPreview1 == null)
                    {
                        ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                    }
                    if (!ucPreview1.IsInit)
                    {
                        ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                    }
                    ucPreview1.Init(FS_total, ((myNode)((_explorer.Tree.Node)treeFolder.SelectedNode.Tag).Tag).FileInform, AllFiles);
                }
            }
        }

        private void treeFolder_KeyUp(object sender, KeyEventArgs e)
        {
            if (treeFolder.SelectedNode != null)
            {
                if (ShowProperty)
                {
                    if (ucFileProperties1 == null)
                    {
                        ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                    }
                    if (!ucFileProperties1.IsInit)
                    {
                        ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                    }
                    ucFileProperties1.InitObject(((myNode)((_explorer.Tree.Node)treeFolder.SelectedNode.Tag).Tag).FileInform, AllFiles);
                }
                if (ShowPreview)
                {
                    if (ucPreview1 == null)
                    {
                        ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                    }
                    if (!ucPreview1.IsInit)
                    {
                        ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                    }
                    ucPreview1.Init(FS_total, ((myNode)((_explorer.Tree.Node)treeFolder.SelectedNode.Tag).Tag).FileInform, AllFiles);
                }
            }
        }

        /// <summary>
        /// Owner-drawn cells. The row's entry is read under a lock; an index past the list's end
        /// draws nothing. ypos centres the text: with a cell height of 17 and "H" 13 high, 17/2 -
        /// 13/2 = 8 - 6 = 2.
        /// </summary>
        private void childLV_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            TestEDT.FileInformation fi = null;
            lock (list)
            {
                if (list.Count > e.ItemIndex)
                {
                    fi = list[e.ItemIndex];
                }
            }
            if (fi != null)
            {
                SolidBrush sb = new SolidBrush(e.Item.Selected ? SystemColors.HighlightText : childLV.ForeColor);
                SizeF sizeH = e.Graphics.MeasureString("H", this.Font);
                int ypos = e.Bounds.Height / 2 - (int)sizeH.Height / 2;
                // Columns other than Name get a highlight fill when selected and text inset 5 px.
                if (childLV.Columns[e.ColumnIndex].Tag.ToString() != "clName")
                {
                    if (e.Item.Selected)
                    {
                        e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                        Rectangle textRect = new Rectangle(e.Bounds.Left + 5, e.Bounds.Top + ypos, e.Bounds.Width, e.Bounds.Height - ypos * 2);
                        e.Graphics.DrawString(e.SubItem.Text, this.Font, sb, textRect, strF);
                    }
                    else
                    {

                        Rectangle textRect = new Rectangle(e.Bounds.Left + 5, e.Bounds.Top + ypos, e.Bounds.Width, e.Bounds.Height - ypos * 2);
                        e.Graphics.DrawString(e.SubItem.Text, this.Font, sb, textRect, strF);
                    }
                }
                else
                {
                    // The Name cell is drawn into an off-screen bitmap the size of the cell and
                    // copied out in one step. The check image is at x 2, the type icon at x 20,
                    // and the text from x 38, 40 px narrower than the cell.
                    Bitmap bmp = new Bitmap(e.Bounds.Width, e.Bounds.Height);
                    Graphics g = System.Drawing.Graphics.FromImage(bmp);
                    Rectangle txtbord = new Rectangle(38, ypos, e.Bounds.Width - 40, e.Bounds.Height - ypos * 2);
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
                    Color CurrenColor = SystemColors.Highlight;
                    // A gradient with the same colour at both ends is a flat fill. Deleted files
                    // swap in a gradient from pink to the highlight or background colour.
                    System.Drawing.Drawing2D.LinearGradientBrush br = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, CurrenColor, CurrenColor, 0.0f);
                    Rectangle bord = new Rectangle(0, 0, e.Bounds.Width, e.Bounds.Height - 1);
                    if (e.Item.Selected)
                    {
                        if (fi.IsDeleted && fi.IsFile)
                        {
                            br.Dispose();
                            br = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.FromArgb(255, 255, 170, 170), CurrenColor, 0.0f);
                        }
                        g.FillRectangle(br, bord);
                    }
                    else
                    {
                        br.Dispose();
                        if (fi.IsDeleted && fi.IsFile)
                        {
                            br = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, Color.FromArgb(255, 255, 170, 170), childLV.BackColor, 0.0f);
                        }
                        else
                        {
                            br = new System.Drawing.Drawing2D.LinearGradientBrush(e.Bounds, childLV.BackColor, childLV.BackColor, 0.0f);
                        }
                        g.FillRectangle(br, bord);
                    }
                    // StateImageIndex comes from childLV_RetrieveVirtualItem and picks from
                    // checkList: 0 unchecked, 1 checked, 2 unknown, by the designer's key order.
                    g.DrawImage(checkList.Images[e.Item.StateImageIndex], new Point(2, 1));
                    g.DrawImage(ExtHelper.images.Images[e.Item.ImageIndex], new Point(20, 0));
                    g.DrawString(e.SubItem.Text, childLV.Font, sb, txtbord, strF);
                    e.Graphics.DrawImage(bmp, e.Bounds.X, e.Bounds.Y);
                    br.Dispose();
                    g.Dispose();
                    bmp.Dispose();
                }
                sb.Dispose();
            }
        }

        /// <summary>
        /// A column with an icon draws its text at x+20 and the icon at x+2. height/2 - 8 centres a
        /// 16-px icon: a 24-px header puts it at y 4. ImageIndex -1 means no icon, and the text
        /// sits at x+2.
        /// </summary>
        private void childLV_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawBackground();
            SizeF sizeH = e.Graphics.MeasureString("A", this.Font);
            int ypos = e.Bounds.Height / 2 - (int)sizeH.Height / 2;
            int iconY = e.Bounds.Height / 2 - 8;
            if (childLV.Columns[e.ColumnIndex].ImageIndex == -1)
            {
                e.Graphics.DrawString(childLV.Columns[e.ColumnIndex].Text, childLV.Font, SystemBrushes.ControlText, new PointF(e.Bounds.Left + 2, ypos));
            }
            else
            {
                e.Graphics.DrawString(childLV.Columns[e.ColumnIndex].Text, childLV.Font, SystemBrushes.ControlText, new PointF(e.Bounds.Left + 20, ypos));
                e.Graphics.DrawImage(ExtHelper.images.Images[childLV.Columns[e.ColumnIndex].ImageIndex], new Point(e.Bounds.Left + 2, iconY));
            }
        }

        /// <summary>
        /// Clearing every icon first means only the column just sorted shows an arrow.
        /// </summary>
        private void ResetUpDownColumn()
        {
            foreach (ColumnHeader column in childLV.Columns)
            {
                column.ImageIndex = -1;
            }
        }

        /// <summary>
        /// Clicking the column already sorted ascending flips it to descending (icon 4); clicking
        /// any other column sorts it ascending (icon 5). Example: Size clicked under NameUp gives
        /// SizeUp, again gives SizeDown, and a third click gives SizeUp. FirstSector has no case,
        /// so the order is kept and the list is simply re-sorted.
        /// </summary>
        private void childLV_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            frmMain.myForm.mylog.CreateMessage(Constants.DriveExplorer_SortingList, Classes.Log.LogType.system);
            string hkey = (string)childLV.Columns[e.Column].Tag;
            switch (hkey)
            {
                case "clName":
                    if (sortvariant == SortVariant.NameUp)
                    {
                        sortvariant = SortVariant.NameDown;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 4;
                    }
                    else
                    {
                        sortvariant = SortVariant.NameUp;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 5;
                    }
                    break;
                case "clSize":
                    if (sortvariant == SortVariant.SizeUp)
                    {
                        sortvariant = SortVariant.SizeDown;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 4;
                    }
                    else
                    {
                        sortvariant = SortVariant.SizeUp;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 5;
                    }
                    break;
                case "clCreated":
                    if (sortvariant == SortVariant.CreatedUp)
                    {
                        sortvariant = SortVariant.CreatedDown;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 4;
                    }
                    else
                    {
                        sortvariant = SortVariant.CreatedUp;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 5;
                    }
                    break;
                case "clAccess":
                    if (sortvariant == SortVariant.OpenedUp)
                    {
                        sortvariant = SortVariant.OpenedDown;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 4;
                    }
                    else
                    {
                        sortvariant = SortVariant.OpenedUp;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 5;
                    }
                    break;
                case "clWrite":
                    if (sortvariant == SortVariant.WritedUp)
                    {
                        sortvariant = SortVariant.WritedDown;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 4;
                    }
                    else
                    {
                        sortvariant = SortVariant.WritedUp;
                        ResetUpDownColumn();
                        childLV.Columns[e.Column].ImageIndex = 5;
                    }
                    break;
            }
            // The sorted list replaces the field, and the redraw fetches rows from it by index.
            list = DriveExplorer.SortHelper.Sort(list, sortvariant);
            frmMain.myForm.mylog.CreateMessage(Constants.DriveExplorer_SortingListDone, Classes.Log.LogType.system);
            childLV.Refresh();
        }

        /// <summary>
        /// MultiSelect is off, so index 0 is the single selected row.
        /// </summary>
        private void childLV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (childLV.SelectedIndices.Count > 0)
            {
                if (ShowProperty)
                {
                    if (ucFileProperties1 == null)
                    {
                        ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                    }
                    if (!ucFileProperties1.IsInit)
                    {
                        ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                    }
                    ucFileProperties1.InitObject(list[childLV.SelectedIndices[0]], AllFiles);
                }
                if (ShowPreview)
                {
                    if (ucPreview1 == null)
                    {
                        ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                    }
                    if (!ucPreview1.IsInit)
                    {
                        ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                    }
                    ucPreview1.Init(FS_total, list[childLV.SelectedIndices[0]], AllFiles);
                }
            }
        }
        /// <summary>
        /// Builds each row on demand from list. Sub-items are added in column order by Tag, so
        /// their positions match the columns.
        /// </summary>
        public void childLV_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            TestEDT.FileInformation fi = null;
            lock (list)
            {
                if (list.Count > e.ItemIndex)
                {
                    fi = list[e.ItemIndex];
                }
            }
            if (fi != null)
            {
                e.Item = new ListViewItem();
                string hkey;
                foreach (ColumnHeader col in childLV.Columns)
                {
                    hkey = (string)col.Tag;
                    switch (hkey)
                    {
                        case "clName":
                            // Month entries keep a month number in Name, shown as the current
                            // culture's month name. Example: Name "3" shows as "March" under an
                            // English culture.
                            e.Item.Text = fi.IsMonth ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(fi.Name)) : fi.Name;
                            break;
                        case "clSize":
                            e.Item.SubItems.Add(fi.IsFile ? Utils.BytesToStr(fi.Size) : "");
                            break;
                        case "clCreated":
                            // Dates equal to DateTime.MinValue are shown as "-".
                            e.Item.SubItems.Add(fi.DateCreated == DateTime.MinValue ? "-" : fi.DateCreated.ToString());
                            break;
                        case "clAccess":
                            e.Item.SubItems.Add(fi.LastAccess == DateTime.MinValue ? "-" : fi.LastAccess.ToString());
                            break;
                        case "clWrite":
                            e.Item.SubItems.Add(fi.DateWrite == DateTime.MinValue ? "-" : fi.DateWrite.ToString());
                            break;
                        case "clFirstSector":
                            e.Item.SubItems.Add(fi.FirstFileSector.ToString());
                            break;
                        default:
                            e.Item.SubItems.Add("");
                            break;
                    }
                }
                // Maps the entry's check state onto checkList: Checked 1, Unchecked 0,
                // Indeterminate 2.
                switch (fi.chekstate)
                {
                    case CheckState.Checked:
                        e.Item.StateImageIndex = 1;
                        break;

                    case CheckState.Unchecked:
                        e.Item.StateImageIndex = 0;
                        break;

                    case CheckState.Indeterminate:
                        e.Item.StateImageIndex = 2;
                        break;
                }
                // Folder icons: deleted 2, holding deleted items 3, otherwise 1. Files are looked
                // up by lower-cased extension, with 0 when the extension is unknown.
                if (!fi.IsFile)
                {
                    if (fi.IsDeleted)
                    {
                        e.Item.ImageIndex = 2;
                    }
                    else if (fi.IsIncludeDeleted)
                    {
                        e.Item.ImageIndex = 3;
                    }
                    else
                    {
                        e.Item.ImageIndex = 1;
                    }
                }
                else
                {
                    if (ExtHelper.File_Descriptions.ContainsKey(fi.Extension.ToLower()))
                    {
                        e.Item.ImageIndex = ExtHelper.File_Descriptions[fi.Extension.ToLower()].ImageIndex;
                    }
                    else
                    {
                        e.Item.ImageIndex = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Double-clicking a folder row opens it in the tree. The node behind the list
        /// (childLV.Tag) is expanded so its children exist, then the child whose text equals the
        /// folder's name, or month name, is selected; that fires SelectionChanged and reloads the
        /// list. When two siblings share a name, the loop keeps going and the later one wins.
        /// </summary>
        private void childLV_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (childLV.SelectedIndices.Count <= 0)
            {
                return;
            }
            if (list[childLV.SelectedIndices[0]].IsFile)
            {
                return;
            }
            ulong id = list[childLV.SelectedIndices[0]].FileReference;
            myNode n = new myNode();
            n.FileInform = TempFiles[id];
            ((_explorer.Tree.TreeNodeAdv)childLV.Tag).Expand();
            _explorer.Tree.Node folderNode = (_explorer.Tree.Node)((_explorer.Tree.TreeNodeAdv)childLV.Tag).Tag;
            for (int i = 0; i <= folderNode.Nodes.Count - 1; i++)
            {
                if (TempFiles[id].IsMonth)
                {
                    if (folderNode.Nodes[i].Text == System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(TempFiles[id].Name)))
                    {
                        treeFolder.SelectedNode = treeFolder.FindNodeByTag(folderNode.Nodes[i]);
                        childLV.Tag = treeFolder.SelectedNode;
                    }
                }
                else if (folderNode.Nodes[i].Text == TempFiles[id].Name)
                {
                    treeFolder.SelectedNode = treeFolder.FindNodeByTag(folderNode.Nodes[i]);
                    childLV.Tag = treeFolder.SelectedNode;
                }
            }
        }
        /// <summary>
        /// Updates CheckedList, lets the helper carry the state through TempFiles, and marks the
        /// row by its text under the tree node whose folder the list shows. childLV.Tag must
        /// already hold a tree node.
        /// </summary>
        public void CheckItem(ulong iID, CheckState cs, string itemText)
        {
            SetCheckedList(iID, cs);

            DriveExplorer.NodeCheckedHelper helper = new DriveExplorer.NodeCheckedHelper(TempFiles, iID, statistic);

            treeFolder.BeginUpdate();
            helper.CheckStateChange(CheckedList, visibleVariant);
            _explorer.Tree.Node node = (_explorer.Tree.Node)((_explorer.Tree.TreeNodeAdv)childLV.Tag).Tag;
            helper.Check_childLV(node, cs, itemText);
            treeFolder.EndUpdate();
            SetInformer();
        }
        private void childLV_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a click on the check image toggles: Unchecked becomes Checked, and Checked or
            // Indeterminate becomes Unchecked.
            ListViewHitTestInfo info = childLV.HitTest(new Point(e.X, e.Y));
            if (info.Location == ListViewHitTestLocations.StateImage)
            {
                TestEDT.FileInformation fi = list[info.Item.Index];
                CheckState cs = fi.chekstate;
                if (cs == CheckState.Unchecked)
                {
                    cs = CheckState.Checked;
                }
                else if (cs == CheckState.Checked)
                {
                    cs = CheckState.Unchecked;
                }
                if (cs == CheckState.Indeterminate)
                {
                    cs = CheckState.Unchecked;
                }
                fi.chekstate = cs;
                CheckItem(fi.FileReference, cs, info.Item.Text);
                childLV.RedrawItems(info.Item.Index, info.Item.Index, true);
            }
            // A right click stores the row index, an int, in ItemMenu.Tag; the mark and unmark
            // handlers use that type to tell a list row from a tree node.
            if (e.Button == MouseButtons.Right)
            {
                if (info.Item != null)
                {
                    ItemMenu.Tag = info.Item.Index;
                    ItemMenu.Show(Control.MousePosition);
                }
            }
        }
        private void childLV_KeyUp(object sender, KeyEventArgs e)
        {
            if (childLV.SelectedIndices.Count > 0)
            {                
                // Space toggles the selected row's check the same way a click on its box does.
                if (e.KeyCode == Keys.Space)
                {
                    TestEDT.FileInformation fi = list[childLV.SelectedIndices[0]];
                    CheckState cs = fi.chekstate;
                    if (cs == CheckState.Unchecked)
                    {
                        cs = CheckState.Checked;
                    }
                    else if (cs == CheckState.Checked)
                    {
                        cs = CheckState.Unchecked;
                    }
                    if (cs == CheckState.Indeterminate)
                    {
                        cs = CheckState.Unchecked;
                    }
                    fi.chekstate = cs;
                    CheckItem(fi.FileReference, cs, childLV.Items[childLV.SelectedIndices[0]].Text);
                    childLV.RedrawItems(childLV.SelectedIndices[0], childLV.SelectedIndices[0], true);
                }
                else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {                    
                    if (ShowProperty)
                    {
                        if (ucFileProperties1 == null)
                        {
                            ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                        }
                        if (!ucFileProperties1.IsInit)
                        {
                            ucFileProperties1 = new FileRecoveryWizard.Controls.FileProperties.ucFileProperties(this);
                        }
                        ucFileProperties1.InitObject(list[childLV.SelectedIndices[0]], AllFiles);
                    }
                    if (ShowPreview)
                    {
                        if (ucPreview1 == null)
                        {
                            ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                        }
                        if (!ucPreview1.IsInit)
                        {
                            ucPreview1 = new FileRecoveryWizard.Controls.Preview.ucPreview(this);
                        }
                        ucPreview1.Init(FS_total, list[childLV.SelectedIndices[0]], AllFiles);
                    }
                }
            }
        }
        /// <summary>
        /// Only toolFilter's buttons are touched: the sender is checked and every other button
        /// unchecked. A sender that is not one of them leaves all unchecked.
        /// </summary>
        private void ResetCheck(object sender)
        {
            foreach (object ctrl in toolFilter.Items)
            {
                if (ctrl.GetType() == typeof(ToolStripButton))
                {
                    if (ctrl != sender)
                    {
                        ToolStripButton cur = ctrl as ToolStripButton;
                        cur.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        ToolStripButton cur = ctrl as ToolStripButton;
                        cur.CheckState = CheckState.Checked;
                    }
                }
            }
        }
        private void btnNormal_Click(object sender, System.EventArgs e)
        {
            visibleVariant = VisibleVariant.Normal;
            ResetCheck(sender);
            BuildNormalTree();
        }
        private void btnType_Click(object sender, System.EventArgs e)
        {
            visibleVariant = VisibleVariant.Type;
            ResetCheck(sender);
            BuildTypeTree();
        }

        /// <summary>
        /// Created by the Normal and Type builds; treeFolder_Expanding uses it to fill nodes.
        /// </summary>
        public DriveExplorer.CreateTree.BuildTree buildtree;

        private void btnCreated_Click(object sender, System.EventArgs e)
        {
            visibleVariant = VisibleVariant.Created;
            ResetCheck(sender);
            BuildDateTree(visibleVariant);
        }

        private void btnAccess_Click(object sender, System.EventArgs e)
        {
            visibleVariant = VisibleVariant.Accessed;
            ResetCheck(sender);
            BuildDateTree(visibleVariant);
        }

        private void btnWrite_Click(object sender, System.EventArgs e)
        {
            visibleVariant = VisibleVariant.Writed;
            ResetCheck(sender);
            BuildDateTree(visibleVariant);
        }

        /// <summary>
        /// Marshals to the main form's thread, because the handlers of ColectionCheckChange may
        /// touch UI.
        /// </summary>
        private void SetInformer()
        {
            if (frmMain.myForm.InvokeRequired)
            {
                SetInformerD d = SetInformer;
                frmMain.myForm.Invoke(d);
            }
            else
            {
                _SetInformer();
            }
            Thread.Sleep(TimeSpan.FromTicks(1));
        }
        private delegate void SetInformerD();
        /// <summary>
        /// MarkedFiles is recounted from CheckedList here, while MarkedFilesSize is kept current by
        /// SetCheckedList.
        /// </summary>
        public void _SetInformer()
        {
            statistic.MarkedFiles = CheckedList.Count;
            if (ColectionCheckChange != null)
                ColectionCheckChange(new object(), new EventArgs());
        }
        /// <summary>
        /// The tree build finishes asynchronously on its BackgroundWorker, while SetInformer runs
        /// right away.
        /// </summary>
        public void RebuildTree()
        {
            switch (visibleVariant)
            {
                case VisibleVariant.Normal:
                    BuildNormalTree();
                    break;
                case VisibleVariant.Type:
                    BuildTypeTree();
                    break;
                case VisibleVariant.Created:
                case VisibleVariant.Accessed:
                case VisibleVariant.Writed:
                    BuildDateTree(visibleVariant);
                    break;
            }
            SetInformer();
        }

        /// <summary>
        /// Ticks every file in AllFiles, which holds only filtered entries, so hidden files stay
        /// unticked. The key list is a snapshot taken before the loop. The rebuild redraws the tree
        /// with the new states.
        /// </summary>
        public void CheckAll()
        {
            List<ulong> keys = new List<ulong>(AllFiles.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                if (AllFiles[keys[i]].IsFile)
                {
                    AllFiles[keys[i]].chekstate = CheckState.Checked;
                    SetCheckedList(keys[i], CheckState.Checked);
                }
            }
            RebuildTree();
        }

        /// <summary>
        /// Same walk as CheckAll, clearing ticks; SetCheckedList subtracts each removed file's
        /// size.
        /// </summary>
        public void UncheckAll()
        {
            List<ulong> keys = new List<ulong>(AllFiles.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                if (AllFiles[keys[i]].IsFile)
                {
                    AllFiles[keys[i]].chekstate = CheckState.Unchecked;
                    SetCheckedList(keys[i], CheckState.Unchecked);
                }
            }
            RebuildTree();
        }

        /// <summary>
        /// Only deleted files are ticked; other ticks stay as they were.
        /// </summary>
        public void CheckDeleted()
        {
            List<ulong> keys = new List<ulong>(AllFiles.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                if (AllFiles[keys[i]].IsFile)
                {
                    if (AllFiles[keys[i]].IsDeleted)
                    {
                        AllFiles[keys[i]].chekstate = CheckState.Checked;
                        SetCheckedList(keys[i], CheckState.Checked);
                    }
                }
            }
            RebuildTree();
        }

        /// <summary>
        /// Only deleted files are unticked; other ticks stay as they were.
        /// </summary>
        public void UncheckDeleted()
        {
            List<ulong> keys = new List<ulong>(AllFiles.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                if (AllFiles[keys[i]].IsFile)
                {
                    if (AllFiles[keys[i]].IsDeleted)
                    {
                        AllFiles[keys[i]].chekstate = CheckState.Unchecked;
                        SetCheckedList(keys[i], CheckState.Unchecked);
                    }
                }
            }
            RebuildTree();
        }

        /// <summary>
        /// Ticks only files that are not deleted.
        /// </summary>
        public void CheckNormal()
        {
            List<ulong> keys = new List<ulong>(AllFiles.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                if (AllFiles[keys[i]].IsFile)
                {
                    if (!AllFiles[keys[i]].IsDeleted)
                    {
                        AllFiles[keys[i]].chekstate = CheckState.Checked;
                        SetCheckedList(keys[i], CheckState.Checked);
                    }
                }
            }
            RebuildTree();
        }

        /// <summary>
        /// Unticks only files that are not deleted.
        /// </summary>
        public void UncheckNormal()
        {
            List<ulong> keys = new List<ulong>(AllFiles.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                if (AllFiles[keys[i]].IsFile)
                {
                    if (!AllFiles[keys[i]].IsDeleted)
                    {
                        AllFiles[keys[i]].chekstate = CheckState.Unchecked;
                        SetCheckedList(keys[i], CheckState.Unchecked);
                    }
                }
            }
            RebuildTree();
        }
        private void markAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CheckAll();
        }
        private void unmarkAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            UncheckAll();
        }
        private void unmarkDeletedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            UncheckDeleted();
        }
        private void markDeletedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            CheckDeleted();
        }
        private void recoverMarkedToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            FileRecoveryWizard.Recovery.frmRecovery f = new FileRecoveryWizard.Recovery.frmRecovery(this, 0);
            f.ShowDialog(frmMain.myForm);
        }
        /// <summary>
        /// ItemMenu.Tag is an int when the menu was opened on a list row and a model Node when it
        /// was opened on the tree. Month rows pass their month name as the text, so it matches the
        /// tree node's text.
        /// </summary>
        private void markToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (ItemMenu.Tag.GetType() == typeof(int))
            {
                int clicked_item_index = (int)ItemMenu.Tag;
                TestEDT.FileInformation fi = list[clicked_item_index];
                CheckState cs = CheckState.Checked;
                fi.chekstate = cs;
                if (fi.IsMonth)
                {
                    CheckItem(fi.FileReference, cs, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(fi.Name)));
                }
                else
                {
                    CheckItem(fi.FileReference, cs, fi.Name);
                }
                childLV.RedrawItems(clicked_item_index, clicked_item_index, true);
            }
            else
            {
                // The tree branch repeats what nodeCheckBox_CheckStateChanged does, with the state
                // forced to Checked.
                _explorer.Tree.Node n = (_explorer.Tree.Node)ItemMenu.Tag;
                myNode tag = n.Tag as myNode;
                tag.FileInform.chekstate = CheckState.Checked;
                n.CheckState = CheckState.Checked;
                SetCheckedList(((myNode)n.Tag).FileInform.FileReference, n.CheckState);
                DriveExplorer.NodeCheckedHelper helper = new DriveExplorer.NodeCheckedHelper(TempFiles, ((myNode)n.Tag).FileInform.FileReference, statistic);

                treeFolder.BeginUpdate();
                helper.CheckStateChange(CheckedList, visibleVariant);
                helper.NodeCheckStateChange(n);
                treeFolder.EndUpdate();
                childLV.Refresh();
                SetInformer();
            }
        }
        /// <summary>
        /// Mirror of the mark handler with the state forced to Unchecked.
        /// </summary>
        private void unmarkToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (ItemMenu.Tag.GetType() == typeof(int))
            {
                int clicked_item_index = (int)ItemMenu.Tag;
                TestEDT.FileInformation fi = list[clicked_item_index];
                CheckState cs = CheckState.Unchecked;
                fi.chekstate = cs;
                if (fi.IsMonth)
                {
                    CheckItem(fi.FileReference, cs, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(fi.Name)));
                }
                else
                {
                    CheckItem(fi.FileReference, cs, fi.Name);
                }
                childLV.RedrawItems(clicked_item_index, clicked_item_index, true);
            }
            else
            {
                _explorer.Tree.Node n = (_explorer.Tree.Node)ItemMenu.Tag;
                myNode tag = n.Tag as myNode;
                tag.FileInform.chekstate = CheckState.Unchecked;
                n.CheckState = CheckState.Unchecked;
                SetCheckedList(((myNode)n.Tag).FileInform.FileReference, n.CheckState);
                DriveExplorer.NodeCheckedHelper helper = new DriveExplorer.NodeCheckedHelper(TempFiles, ((myNode)n.Tag).FileInform.FileReference, statistic);

                treeFolder.BeginUpdate();
                helper.CheckStateChange(CheckedList, visibleVariant);
                helper.NodeCheckStateChange(n);
                treeFolder.EndUpdate();
                childLV.Refresh();
                SetInformer();
            }
        }
        /// <summary>
        /// The menu acts on the selected node, not on the node under the cursor, and stores the
        /// model Node in ItemMenu.Tag.
        /// </summary>
        private void treeFolder_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (treeFolder.SelectedNode != null)
                {
                    ItemMenu.Tag = treeFolder.SelectedNode.Tag;
                    ItemMenu.Show(Control.MousePosition);
                }
            }
        }
        /// <summary>
        /// The find items are enabled for every opening. With no selection, Open in Explorer and
        /// Properties are disabled. Size items are enabled only for files found by the full scan,
        /// and the entry is stored in their Tag for their click handlers. Open in Explorer stays
        /// enabled only for entries that are not deleted on a drive DriveInfo reports ready.
        /// </summary>
        private void ItemMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            miTryOpen.Text = Constants.DriveExplorer_miTryOpen2 + (Settings.settings.ConfirmTryOpen ? "..." : "");
            miFindFile.Enabled = true;
            miFindAndCheck.Enabled = true;
            miFindAndUncheck.Enabled = true;
            TestEDT.FileInformation fi = GetSelectedFI();
            if (fi == null)
            {
                miOpenInExplorer.Enabled = false;
                miProperty.Enabled = false;
                return;
            }
            if (fi.InFullScan && fi.IsFile)
            {
                miResetSize.Enabled = true;
                miResetSize.Tag = fi;
                miNewSize.Enabled = true;
                miNewSize.Tag = fi;
            }
            else
            {
                miResetSize.Enabled = false;
                miResetSize.Tag = null;
                miNewSize.Enabled = false;
                miNewSize.Tag = null;
            }
            miOpenInExplorer.Enabled = true;
            miProperty.Enabled = true;
            if (fi.IsDeleted)
            {
                miOpenInExplorer.Enabled = false;
                return;
            }
            try
            {
                if (!new System.IO.DriveInfo(fsi.Name).IsReady)
                {
                    miOpenInExplorer.Enabled = false;
                    return;
                }
            }
            catch
            {
                miOpenInExplorer.Enabled = false;
                return;
            }
        }
        public void recoverToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Sets the restore flag before the modal recovery dialog opens, in mode 0.
            Settings.FlagRestore = true;
            FileRecoveryWizard.Recovery.frmRecovery f = new FileRecoveryWizard.Recovery.frmRecovery(this, 0);
            f.ShowDialog(frmMain.myForm);
        }
        private void treeFolder_Leave(object sender, System.EventArgs e)
        {
            treeFolder.Refresh();
        }

        private void childLV_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            
        }

        private void childLV_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the splitter visible only while the preview panel it sizes is visible.
        /// </summary>
        private void ucFilePrevHexMeta_VisibleChanged(object sender, System.EventArgs e)
        {
            splitter2.Visible = ucFilePrevHexMeta.Visible;
        }
        /// <summary>
        /// Any exception from DriveInfo, such as an invalid name, counts as not ready.
        /// </summary>
        private bool IsReady(string drive)
        {
            try
            {
                if (!new System.IO.DriveInfo(drive).IsReady)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        [DllImport("Kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern UInt32 GetWindowsDirectory(StringBuilder sb, ref int i);

        /// <summary>
        /// ShellExecuteEx with the "properties" verb opens the shell's property sheet for the path.
        /// cbSize must hold the structure's own size.
        /// </summary>
        public static void ShowFileProperties(string Filename)
        {
            Win32Functions.SHELLEXECUTEINFO info = new Win32Functions.SHELLEXECUTEINFO();
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "properties";
            info.lpFile = Filename;
            info.nShow = 5;
            info.fMask = 0xC;
            Win32Functions.ShellExecuteEx(ref info);
        }

        private void miProperty_Click(object sender, System.EventArgs e)
        {
            TestEDT.FileInformation fi = GetSelectedFI();
            if (fi == null)
            {
                return;
            }
            // Existing files on a ready drive get the shell dialog; deleted files, or files on an
            // unreachable drive, get the program's own Property window.
            if (!fi.IsDeleted && IsReady(fsi.Name))
            {
                string filename = fi.Name;
                ulong pID = fi.ParentDirectoryID;
                HashSet<ulong> seen = new HashSet<ulong>();
                // Rebuilds the path by climbing parents up to any root marker: 555, 333 or the
                // file system's root ID. The climb stops early if a parent is missing or met
                // twice, which gives a partial path.
                while (!(pID == 555 || pID == 333 || pID == FS_total.RootDirectoryID))
                {
                    if (!AllFiles.ContainsKey(pID) || !seen.Add(pID))
                    {
                        break;
                    }
                    // Builds the path from the leaf upward. Example: "a.txt" in folder "Docs",
                    // whose parent is the root ID, gives "Docs\a.txt", and the drive name is
                    // prefixed after the loop.
                    filename = AllFiles[pID].Name + "\\" + filename;
                    pID = AllFiles[pID].ParentDirectoryID;
                }
                filename = fsi.Name + "\\" + filename;
                ShowFileProperties(filename);
            }
            else
            {
                Property p = new Property(this, fi);
                p.Show(frmMain.myForm);
            }
        }

        /// <summary>
        /// Fills a 100-character buffer and returns whatever text the call wrote.
        /// </summary>
        public static string GetWindowsFolder()
        {
            StringBuilder sb = new StringBuilder(100);
            int s = 100;
            GetWindowsDirectory(sb, ref s);
            return sb.ToString();
        }

        /// <summary>
        /// Skips deleted entries and drives that are not ready, then builds the path as
        /// miProperty_Click does and asks explorer.exe to open the folder with the file selected.
        /// </summary>
        private void miOpenInExplorer_Click(object sender, System.EventArgs e)
        {
            TestEDT.FileInformation fi = GetSelectedFI();
            if (fi == null)
            {
                return;
            }
            if (fi.IsDeleted)
            {
                return;
            }
            try
            {
                if (!new System.IO.DriveInfo(fsi.Name).IsReady)
                {
                    return;
                }
            }
            catch
            {
                return;
            }
            string filename = fi.Name;
            ulong pID = fi.ParentDirectoryID;
            HashSet<ulong> seen = new HashSet<ulong>();
            while (!(pID == 555 || pID == 333 || pID == FS_total.RootDirectoryID))
            {
                if (!AllFiles.ContainsKey(pID) || !seen.Add(pID))
                {
                    break;
                }
                filename = AllFiles[pID].Name + "\\" + filename;
                pID = AllFiles[pID].ParentDirectoryID;
            }
            filename = fsi.Name + "\\" + filename;
            CommonLibrary.SafeProcStart.Start(String.Format("{0}\\explorer.exe", GetWindowsFolder()), String.Format("/select, \"{0}\"", filename));
        }

        private void miTryOpen_Click(object sender, System.EventArgs e)
        {
            if (Settings.settings.ConfirmTryOpen)
            {
                FileRecoveryWizard.TryOpen.frmTryOpenWarning frmW = new FileRecoveryWizard.TryOpen.frmTryOpenWarning();
                if (frmW.ShowDialog(frmMain.myForm) != DialogResult.OK)
                    return;
            }
            // Compares only the first characters, case-insensitively, of the temp folder path and
            // the scanned drive's name, and asks for confirmation when they match.
            if (Settings.settings.TempFolder[0].ToString().ToLower() == fsi.Name[0].ToString().ToLower())
            {
                if (MessageBox.Show(this, Constants.Main_TryOpenW1 + "\n" + Constants.Main_TryOpenW2 + "\n" + Constants.Main_TryOpenW3, Constants.Main_TryOpenWTitle, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                    return;
            }


            if (childLV.SelectedIndices.Count > 0)
            {
                TestEDT.FileInformation fi = list[childLV.SelectedIndices[0]];
                // In demo mode, opening a file over 65536 bytes shows the trial form. The open
                // proceeds only if DemoN is 0 once that form returns.
                if (fi.IsFile && Settings.DemoN != 0 && fi.Size > 65536)
                {
                    FileRecoveryWizard.Registration.ShowRegInfo.CreateTrialForm();
                    if (Settings.DemoN != 0)
                        return;
                }
            }

            FileRecoveryWizard.TryOpen.frmTryOpen f = new FileRecoveryWizard.TryOpen.frmTryOpen();
            f.ShowDialog(this);
        }

        /// <summary>
        /// Opens the search dialog on tab 1. The matches come back in its Tag; null means there is
        /// nothing to show.
        /// </summary>
        private void miFindAndCheck_Click(object sender, System.EventArgs e)
        {
            FileRecoveryWizard.Finding.Find f = new FileRecoveryWizard.Finding.Find(this);
            f.tabControl1.SelectedIndex = 1;
            f.ShowDialog(this);
            FindResult ff = new FindResult();
            List<TestEDT.FileInformation> result = f.Tag as List<TestEDT.FileInformation>;
            if (result == null)
            {
                return;
            }
            ff.Init(result, this);
            ff.ShowDialog(frmMain.myForm);
        }

        private void miFindAndUncheck_Click(object sender, System.EventArgs e)
        {
            FileRecoveryWizard.Finding.Find f = new FileRecoveryWizard.Finding.Find(this);
            f.tabControl1.SelectedIndex = 2;
            f.ShowDialog(this);
            FindResult ff = new FindResult();
            List<TestEDT.FileInformation> result = f.Tag as List<TestEDT.FileInformation>;
            if (result == null)
            {
                return;
            }
            ff.Init(result, this);
            ff.ShowDialog(frmMain.myForm);
        }
        private void miHexView_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The menu's Tag was set in ItemMenu_Opening. Setting Size to 0 changes the shared entry,
        /// so every view and any open find-result window show the new size after the refresh.
        /// </summary>
        public void miResetSize_Click(object sender, System.EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripMenuItem)sender).Tag == null)
            {
                return;
            }
            TestEDT.FileInformation fi = ((System.Windows.Forms.ToolStripMenuItem)sender).Tag as TestEDT.FileInformation;
            fi.Size = 0;
            SendToAllFileListRefreshCommand();
        }
        public void SendToAllFileListRefreshCommand()
        {
            childLV.Refresh();
            if (FindResultRefresh != null)
                FindResultRefresh(new object(), null);
        }

        /// <summary>
        /// The dialog edits the shared entry directly; the list and find results are then redrawn.
        /// </summary>
        public void miNewSize_Click(object sender, System.EventArgs e)
        {
            if (((System.Windows.Forms.ToolStripMenuItem)sender).Tag == null)
            {
                return;
            }
            TestEDT.FileInformation fi = ((System.Windows.Forms.ToolStripMenuItem)sender).Tag as TestEDT.FileInformation;
            frmSetNewSize frmNewSize = new frmSetNewSize(fi, false);
            frmNewSize.ShowDialog(frmMain.myForm);
            childLV.Refresh();
            if (FindResultRefresh != null)
                FindResultRefresh(sender, e);
        }

        /// <summary>
        /// Same flow as the check and uncheck finders, opening on the first tab.
        /// </summary>
        private void miFindFile_Click(object sender, System.EventArgs e)
        {
            FileRecoveryWizard.Finding.Find f = new FileRecoveryWizard.Finding.Find(this);
            f.tabControl1.SelectedIndex = 0;
            f.ShowDialog(this);
            FindResult ff = new FindResult();
            List<TestEDT.FileInformation> result = f.Tag as List<TestEDT.FileInformation>;
            if (result == null)
            {
                return;
            }
            ff.Init(result, this);
            ff.ShowDialog(frmMain.myForm);
        }

        public void btnRecover_Click(object sender, System.EventArgs e)
        {
            recoverToolStripMenuItem_Click(sender, e);
        }
        public void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            miTryOpen_Click(sender, e);
        }
        public void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            miOpenInExplorer_Click(sender, e);
        }
        public void toolStripButton4_Click(object sender, System.EventArgs e)
        {
            miFindAndCheck_Click(sender, e);
        }
        public void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            miFindFile_Click(sender, e);
        }
        public void toolStripButton5_Click(object sender, System.EventArgs e)
        {
            miFindAndUncheck_Click(sender, e);
        }
        public void toolStripButton9_Click(object sender, System.EventArgs e)
        {
            miProperty_Click(sender, e);
        }
        /// <summary>
        /// Collects every deleted file recorded by CreateTreeFull and shows them in a find-result
        /// window.
        /// </summary>
        public void toolStripButton6_Click(object sender, System.EventArgs e)
        {
            List<TestEDT.FileInformation> result = new List<TestEDT.FileInformation>();
            foreach (ulong key in DeletedFiles.Keys)
            {
                result.Add(AllFiles[key]);
            }
            FindResult ff = new FindResult();
            if (result == null)
            {
                return;
            }
            ff.Init(result, this);
            ff.ShowDialog(frmMain.myForm);
        }
    }
}
