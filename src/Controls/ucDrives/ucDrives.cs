/*
 * A WinForms page shows drives in a multi-column tree: physical drives with their partitions,
 * stand-alone logical drives, and drive image files the user loads. Selecting a row shows its
 * details in the right panel and enables the wizard's Next button when the drive is ready. Scan
 * hides the tree and shows a wait label and progress bar, then starts a BackgroundWorker that
 * calls ScanDrives off the UI thread. When the worker completes, the new TreeModel replaces the
 * old one. A WMI watcher on disk-drive instance events starts a rescan on the UI thread. The
 * cancel flag, raised by the main form's dispose event, stops a running scan and drops its result.
 */
using System;
using System.Management;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using _explorer.Tree;
using _explorer.Tree.NodeControls;
using System.IO;
using FileRecoveryWizard.Classes;
using TestEDT;

namespace FileRecoveryWizard.Controls.ucDrives
{
    public class ucDrives : UserControl
    {
        /// <summary>
        /// WMI watcher for disk-drive events; stays null if building it throws, which is why the
        /// close handler checks it.
        /// </summary>
        ManagementEventWatcher w;
        /// <summary>
        /// Set only by myForm_dispose and never cleared; once true, ScanDrives returns null at its
        /// next check and completion handlers return at once.
        /// </summary>
        bool cancel;
        /// <summary>
        /// Replaced on each Scan without touching the previous worker, so overlapping scans are
        /// possible and each one that completes installs its own model, in the order they finish.
        /// </summary>
        BackgroundWorker worker;
        public ucDrives()
        {
            InitializeComponent();
            // Needs frmMain.myForm to exist before this control is built; stopping the watcher on
            // close ends the stream of rescan events.
            frmMain.myForm.FormClosed += new FormClosedEventHandler(myForm_FormClosed);
            try
            {
            //Defining our management scope for our listening for events operation
            ManagementOperationObserver observer = new ManagementOperationObserver();
            ManagementScope scope = new ManagementScope(@"root\CIMV2");
            scope.Options.EnablePrivileges = true;
            // If the watcher cannot be created or started, nothing is logged and the page simply
            // gets no automatic rescans. The Rescan menu item still works.
                //Creates our WHERE type query (Watch for this event within that time period using that condition)
                WqlEventQuery query = new WqlEventQuery();
                // __InstanceOperationEvent covers creation, deletion and modification of
                // instances; the 3-second interval is how often WMI polls, so a new disk shows up
                // to about 3 seconds late.
                query.EventClassName = "__InstanceOperationEvent";
                query.WithinInterval = new System.TimeSpan(0, 0, 3);
                query.Condition = @"TargetInstance ISA 'Win32_DiskDrive' ";
                //Creates our watcher (or our event listener to wait for events based on the criterias defined in our scope
                w = new ManagementEventWatcher(query);
                // EventArrived is raised on a WMI thread, not the UI thread; UsbEventArrived
                // marshals the rescan.
                w.EventArrived += new EventArrivedEventHandler(UsbEventArrived);
                w.Start();
            }
            catch
            {
            }

            this.Dock = DockStyle.Fill;

            // Indexes follow the order of Columns.Add in InitializeComponent: Name, Label, FS,
            // Start, Size; reordering the columns there shifts these headers.
            treeDrives.Columns[0].Header = Constants.Drives_clmName;
            treeDrives.Columns[1].Header = Constants.Drives_clmLabel;
            treeDrives.Columns[2].Header = Constants.Drives_clmFS;
            treeDrives.Columns[3].Header = Constants.Drives_clmStart;
            treeDrives.Columns[4].Header = Constants.Drives_clmSize;
            loadDriveImageToolStripMenuItem.Text = Constants.Main_miDriveLoadImage;
            miRemoveDriveImage.Text = Constants.Main_miDriveImageRemove;
            rescanDrivesToolStripMenuItem.Text = Constants.Main_miDriveRescan;
            lblTop.Text = Constants.Drives_lblTop;

            // Both handlers bold a parent row's text, but only for level-2 rows.
            nodeTextBox1.DrawText += new EventHandler<DrawEventArgs>(nodeTextBox1_DrawText);
            nodeTextBox2.DrawText += new EventHandler<DrawEventArgs>(nodeTextBox2_DrawText);
            frmMain.myForm.dispose += new EventHandler(myForm_dispose);

            // The first scan starts here, so the tree is hidden until the worker completes.
            Scan();
        }
        private void myForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (w != null)
                w.Stop();
        }
        void myForm_dispose(object sender, EventArgs e)
        {
            cancel = true;
        }

        /// <summary>
        /// Must run on the UI thread. The BackgroundWorker is created here, so its completion is
        /// raised back on that thread, where worker_RunWorkerCompleted undoes these visibility
        /// changes.
        /// </summary>
        void Scan()
        {
            panelCenter.Visible = false;
            labWait.Visible = true;
            progressBar.Visible = true;
            
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.RunWorkerAsync();                        
        }
        /// <summary>
        /// e.Result is null when ScanDrives returned early on cancel or threw. Selecting the first
        /// row fires treeDrives_SelectionChanged, which fills the right panel.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (cancel)
                return;

            labWait.Visible = false;
            treeDrives.Model = e.Result as TreeModel;
            treeDrives.Root.ExpandAll();
            treeDrives.Root.Children[0].IsSelected = true;

            panelCenter.Visible = true;
            progressBar.Visible = false;
        }
        /// <summary>
        /// Any exception is swallowed and e.Result stays null; only a failure of GetDiskTree is
        /// logged, inside ScanDrives.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try { e.Result = ScanDrives(); }
            catch { }
        }
        /// <summary>
        /// Builds a fresh model with one root row. Each PhysDrive element becomes a row under it,
        /// with one child row per LogDrive child showing size, file system, label and start.
        /// Top-level LogDrive elements become rows under the root with only an icon and size.
        /// Elements of any other type are skipped.
        /// </summary>
        TreeModel ScanDrives()
        {
            TreeModel Tree = new TreeModel();

            _explorer.Tree.Node root;
            MyNode physDriveNode;
            MyNode logDriveNode;

            root = new MyNode(Constants.Main_RootNode);
            root.Image = frmMain.myForm.imageListTreeView.Images[9];
            Tree.Nodes.Add(root);

            // Starts empty so that a failure in GetDiskTree leaves the loop with nothing to do and
            // the tree with only the root row.
            List<FileSystemElement> elements = new List<FileSystemElement>();
            try
            {
                elements = new FileSystem().GetDiskTree();
            }
            catch (Exception ex)
            {
                frmMain.myForm.mylog.CreateMessage(ex.Message, FileRecoveryWizard.Classes.Log.LogType.error);
            }

            foreach (FileSystemElement fse in elements)
            {
                // Checked once per element and once per child, so a cancel during a long listing
                // stops at the next element.
                if (cancel) return null;

                if (fse.Type == FileSystemElement.FileSystemType.PhysDrive)
                {
                    physDriveNode = new MyNode(fse.Name);
                    physDriveNode.Image = frmMain.myForm.imageListTreeView.Images[0];
                    physDriveNode.Size = Utils.BytesToStr((long)(fse as PhysDrive).Size);
                    physDriveNode.Tag = fse;

                    foreach (FileSystemElement f in fse.Children)
                    {
                        if (cancel) return null;

                        if (f.Type == FileSystemElement.FileSystemType.LogDrive)
                        {
                            logDriveNode = new MyNode((f as LogicalDrive).Name);
                            // Removable and CdRom drives get their own icons; Fixed and any other
                            // drive type share one.
                            switch ((f as LogicalDrive).DriveType)
                            {
                                case LogicalDrive.LogicalDriveTypes.Removable:
                                    logDriveNode.Image = frmMain.myForm.imageListTreeView.Images[10];
                                    break;
                                case LogicalDrive.LogicalDriveTypes.CdRom:
                                    logDriveNode.Image = frmMain.myForm.imageListTreeView.Images[11];
                                    break;
                                case LogicalDrive.LogicalDriveTypes.Fixed:
                                default:
                                    logDriveNode.Image = frmMain.myForm.imageListTreeView.Images[3];
                                    break;
                            }
                            logDriveNode.Size = Utils.BytesToStr((f as LogicalDrive).TotalSpace);
                            logDriveNode.FS = (f as LogicalDrive).FileSystem;
                            logDriveNode.Label = (f as LogicalDrive).VolumeLabel;

                            // Start is left blank for a zero offset, so a partition at offset 0
                            // shows no start value.
                            if ((f as LogicalDrive).PartitionOffset > 0)
                                logDriveNode.Start = Utils.BytesToStr((f as LogicalDrive).PartitionOffset);

                            logDriveNode.Tag = f;
                            physDriveNode.Nodes.Add(logDriveNode);
                        }
                    }

                    root.Nodes.Add(physDriveNode);
                }

                // A separate if, not else-if; the type checks exclude each other, so an element
                // matches at most one branch.
                if (fse.Type == FileSystemElement.FileSystemType.LogDrive)
                {
                    logDriveNode = new MyNode((fse as LogicalDrive).Name);
                    switch ((fse as LogicalDrive).DriveType)
                    {
                        case LogicalDrive.LogicalDriveTypes.Removable:
                            logDriveNode.Image = frmMain.myForm.imageListTreeView.Images[10];
                            break;
                        case LogicalDrive.LogicalDriveTypes.CdRom:
                            logDriveNode.Image = frmMain.myForm.imageListTreeView.Images[11];
                            break;
                        case LogicalDrive.LogicalDriveTypes.Fixed:
                        default:
                            logDriveNode.Image = frmMain.myForm.imageListTreeView.Images[3];
                            break;
                    }
                    logDriveNode.Size = Utils.BytesToStr((fse as LogicalDrive).TotalSpace);
                    logDriveNode.Tag = fse;
                    root.Nodes.Add(logDriveNode);
                }
            }

            return Tree;
        }

        #region events
        /// <summary>
        /// Created at the first bold draw from the font passed in then, and reused by both draw
        /// handlers after that.
        /// </summary>
        private Font boldFont;
        /// <summary>
        /// Level-2 nodes are the children of top-level nodes, such as physical drives and loaded
        /// images. Their size text is drawn bold while one of their partitions is selected, in one
        /// bold font made at the first such draw.
        /// </summary>
        void nodeTextBox2_DrawText(object sender, DrawEventArgs e)
        {
            if (e.Node.Level != 2)
                return;

            foreach (TreeNodeAdv n in e.Node.Children)
            {
                if (n.IsSelected)
                    e.Font = boldFont ?? (boldFont = new Font(e.Font, FontStyle.Bold));
            }
        }
        /// <summary>
        /// Same rule as nodeTextBox2_DrawText, applied to the Name column; together the two make a
        /// parent's name and size bold. When no child is selected the font is left as given.
        /// </summary>
        void nodeTextBox1_DrawText(object sender, DrawEventArgs e)
        {
            if (e.Node.Level != 2)
                return;

            foreach (TreeNodeAdv n in e.Node.Children)
            {
                if (n.IsSelected)
                    e.Font = boldFont ?? (boldFont = new Font(e.Font, FontStyle.Bold));
            }
        }
        /// <summary>
        /// Does nothing after wizard step 3. Settings.SelectedDrive is set to the row's element, or
        /// to null for rows without one, such as the root or the Images group. An ucPhysDriveInfo
        /// already in the panel is refilled instead of rebuilt. Next is enabled only while
        /// DriveIsReady returns true.
        /// </summary>
        private void treeDrives_SelectionChanged(object sender, EventArgs e)
        {
            if (frmMain.wizard.Step > 3)
                return;

            if (treeDrives.SelectedNode == null)
                return;

            // The view row's Tag holds the model Node it was created from; that node's Tag holds
            // the FileSystemElement set in ScanDrives or when an image is loaded.
            Node ti = treeDrives.SelectedNode.Tag as Node;

            // Stays empty when the panel has no control, so both Contains checks below fail and a
            // new control is created.
            string lastControlType = "";
            if (pnlRight.Controls.Count > 0)
            {
                lastControlType = pnlRight.Controls[0].GetType().Name;
            }

            FileSystemElement selected = ti.Tag as FileSystemElement;
            Settings.SelectedDrive = selected;
            if (selected != null)
            {
                if (!lastControlType.Contains("ucPhysDriveInfo"))
                {
                    pnlRight.Controls.Clear();
                    ucPhysDriveInfo driveInfo = new ucPhysDriveInfo(selected);
                    driveInfo.Dock = DockStyle.Fill;
                    pnlRight.Controls.Add(driveInfo);
                }
                else
                {
                    ucPhysDriveInfo driveInfo = pnlRight.Controls[0] as ucPhysDriveInfo;
                    driveInfo.GenarateListView(selected);
                }

                if (selected.DriveIsReady())
                {
                    frmMain.myForm.btnNext.Enabled = true;
                }
                else
                {
                    frmMain.myForm.btnNext.Enabled = false;
                }
            }
            else
            {
                if (!lastControlType.Contains("ucWelcome"))
                {
                    pnlRight.Controls.Clear();
                    ucWelcome welcome = new ucWelcome();
                    welcome.Dock = DockStyle.Fill;
                    pnlRight.Controls.Add(welcome);

                    // Next is disabled only at step 3 and only when the welcome page replaces
                    // another control; if the welcome page is already shown, the button is left
                    // alone.
                    if (frmMain.wizard.Step == 3)
                        frmMain.myForm.btnNext.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Remove Drive Image is enabled only when the element's exact type is ImageDrive;
        /// subclasses don't qualify. With no selection the item keeps its previous state.
        /// </summary>
        private void driveMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (treeDrives.SelectedNode == null)
                return;

            Node ti = treeDrives.SelectedNode.Tag as Node;

            FileSystemElement selected = ti.Tag as FileSystemElement;
            if (selected != null)
                miRemoveDriveImage.Enabled = (selected.GetType() == typeof(ImageDrive));
            else
                miRemoveDriveImage.Enabled = false;
        }
        private void miAnalize_Click(object sender, EventArgs e)
        {
        }
        private void miCreateDriveImage_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region help

        /// <summary>
        /// Loaded images go under a top-level "Images" row, matched by text or created when absent.
        /// Every Scan builds a new model, so images loaded before a rescan, including one started
        /// by a WMI event, drop out of the tree.
        /// </summary>
        private void loadDriveImageToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.DefaultExt = "img";
            openFile.FileName = "DriveImage.img";
            openFile.Filter = "(*.img)|*.img";
            openFile.FilterIndex = 0;

            if (openFile.ShowDialog(this) != DialogResult.OK)
                return; 
            
            TreeModel Tree = treeDrives.Model as TreeModel;

            ImageDrive di = new ImageDrive(openFile.FileName);

            MyNode drive = new MyNode(di.SystemPath);
            drive.FS = di.FileSystem;
            drive.Image = frmMain.myForm.imageListTreeView.Images[2];
            drive.Size = Utils.BytesToStr(di.TotalSpace);
            drive.Tag = di;

            Node NodeImages = new Node();
            bool check = false;
            // If several top-level rows are titled "Images", the last one wins.
            foreach(Node n in Tree.Nodes)
            {
                if (n.Text == "Images")
                {
                    NodeImages = n;
                    check = true;
                }
            }

            if (!check)
            {
                NodeImages = new Node("Images");
                NodeImages.Image = frmMain.myForm.imageListTreeView.Images[12];
                Tree.Nodes.Add(NodeImages);
            }

            NodeImages.Nodes.Add(drive);
            treeDrives.ExpandAll();

            // FindNodeByTag maps the model node to its view row; selecting it shows the image's
            // details through treeDrives_SelectionChanged.
            treeDrives.SelectedNode = treeDrives.FindNodeByTag(drive);
        }
        private void rescanDrivesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Scan();
        }
        private void treeDrives_Leave(object sender, System.EventArgs e)
        {
            treeDrives.Refresh();

        }
        /// <summary>
        /// Returns when the parent view row carries no model node. After the removal, an emptied
        /// parent is taken off the model's top level; this only has an effect when the parent is
        /// top-level, as the Images group is.
        /// </summary>
        private void miRemoveDI_Click(object sender, System.EventArgs e)
        {
            if (treeDrives.SelectedNode == null)
                return;

            Node Parent = (Node)treeDrives.SelectedNode.Parent.Tag;
            if (Parent == null)
                return;

            TreeModel Model = (TreeModel)treeDrives.Model;
            Node remove = (Node)treeDrives.SelectedNode.Tag;

            Parent.Nodes.Remove(remove);
            if (Parent.Nodes.Count == 0)
                Model.Nodes.Remove(Parent);

            // Moves the selection to the first top-level row so the right panel shows a valid
            // element again.
            if (treeDrives.Root.Children.Count > 0)
                treeDrives.SelectedNode = treeDrives.Root.Children[0];
        }
        private void miHexViewer_Click(object sender, EventArgs e)
        {
        }
        private void miFullScan_Click(object sender, System.EventArgs e)
        {
        }
        private void treeDrives_ParentChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// BeginInvoke queues Scan on the UI thread without blocking the WMI thread. Each event
        /// starts its own scan, so a burst of events gives several scans in a row.
        /// </summary>
        public void UsbEventArrived(object sender, EventArrivedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Scan));
                return;
            }

            Scan();
        }
        #endregion

        #region pict
        #region Designer generated code
        private System.ComponentModel.IContainer components;
        public FlickerFreePanel pnlRight;
        private _explorer.Tree.TreeColumn treeColumnName;
        private _explorer.Tree.TreeColumn treeColumnSize;
        public _explorer.Tree.NodeControls.NodeIcon nodeIcon1;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox2;
        public _explorer.Tree.TreeViewAdv treeDrives;
        private System.Windows.Forms.ContextMenuStrip driveMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem loadDriveImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem rescanDrivesToolStripMenuItem;
        private _explorer.Tree.TreeColumn treeColumnLabel;
        private _explorer.Tree.TreeColumn treeColumnStart;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private System.Windows.Forms.ToolStripMenuItem miRemoveDriveImage;
        private _explorer.Tree.TreeColumn clmFileSystem;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox5;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel panelCenter;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Label labWait;
        private System.Windows.Forms.Label lblTop;

        /// <summary>
        /// Only the designer container is disposed here; fields created in code, such as the
        /// watcher and boldFont, are not.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// panelCenter holds the tree docked left, a splitter and pnlRight filling the rest. The
        /// wait label and progress bar sit outside panelCenter, so Scan can show them while the
        /// panel is hidden. The node controls bind the model properties Image, Text, Size, Label,
        /// Start and FS, which must match the MyNode properties set in ScanDrives.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlRight = new FileRecoveryWizard.Controls.ucDrives.ucDrives.FlickerFreePanel();
            this.treeDrives = new _explorer.Tree.TreeViewAdv();
            this.treeColumnName = new _explorer.Tree.TreeColumn();
            this.treeColumnLabel = new _explorer.Tree.TreeColumn();
            this.clmFileSystem = new _explorer.Tree.TreeColumn();
            this.treeColumnStart = new _explorer.Tree.TreeColumn();
            this.treeColumnSize = new _explorer.Tree.TreeColumn();
            this.driveMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.loadDriveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveDriveImage = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.rescanDrivesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nodeIcon1 = new _explorer.Tree.NodeControls.NodeIcon();
            this.nodeTextBox1 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox2 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox3 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox4 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.nodeTextBox5 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.labWait = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.driveMenuStrip.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRight
            // 
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(309, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(507, 397);
            this.pnlRight.TabIndex = 5;
            // 
            // treeDrives
            // 
            this.treeDrives.BackColor = System.Drawing.SystemColors.Window;
            this.treeDrives.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeDrives.Columns.Add(this.treeColumnName);
            this.treeDrives.Columns.Add(this.treeColumnLabel);
            this.treeDrives.Columns.Add(this.clmFileSystem);
            this.treeDrives.Columns.Add(this.treeColumnStart);
            this.treeDrives.Columns.Add(this.treeColumnSize);
            this.treeDrives.ContextMenuStrip = this.driveMenuStrip;
            this.treeDrives.DefaultToolTipProvider = null;
            this.treeDrives.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeDrives.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeDrives.FullRowSelect = true;
            this.treeDrives.GridLineStyle = _explorer.Tree.GridLineStyle.Vertical;
            this.treeDrives.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeDrives.Location = new System.Drawing.Point(0, 0);
            this.treeDrives.Model = null;
            this.treeDrives.Name = "treeDrives";
            this.treeDrives.NodeControls.Add(this.nodeIcon1);
            this.treeDrives.NodeControls.Add(this.nodeTextBox1);
            this.treeDrives.NodeControls.Add(this.nodeTextBox2);
            this.treeDrives.NodeControls.Add(this.nodeTextBox3);
            this.treeDrives.NodeControls.Add(this.nodeTextBox4);
            this.treeDrives.NodeControls.Add(this.nodeTextBox5);
            this.treeDrives.RowHeight = 17;
            this.treeDrives.SelectedNode = null;
            this.treeDrives.ShowNodeToolTips = true;
            this.treeDrives.Size = new System.Drawing.Size(305, 397);
            this.treeDrives.TabIndex = 8;
            this.treeDrives.Text = "treeViewAdv1";
            this.treeDrives.UseColumns = true;
            this.treeDrives.SelectionChanged += new System.EventHandler(this.treeDrives_SelectionChanged);
            this.treeDrives.Leave += new System.EventHandler(this.treeDrives_Leave);
            this.treeDrives.ParentChanged += new System.EventHandler(this.treeDrives_ParentChanged);
            // 
            // treeColumnName
            // 
            this.treeColumnName.Header = "Name";
            this.treeColumnName.MinColumnWidth = 150;
            this.treeColumnName.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnName.TooltipText = null;
            this.treeColumnName.Width = 200;
            // 
            // treeColumnLabel
            // 
            this.treeColumnLabel.Header = "Label";
            this.treeColumnLabel.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnLabel.TooltipText = null;
            // 
            // clmFileSystem
            // 
            this.clmFileSystem.Header = "FS";
            this.clmFileSystem.SortOrder = System.Windows.Forms.SortOrder.None;
            this.clmFileSystem.TooltipText = null;
            // 
            // treeColumnStart
            // 
            this.treeColumnStart.Header = "Start";
            this.treeColumnStart.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.treeColumnStart.TooltipText = null;
            this.treeColumnStart.Width = 70;
            // 
            // treeColumnSize
            // 
            this.treeColumnSize.Header = "Size";
            this.treeColumnSize.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumnSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.treeColumnSize.TooltipText = null;
            this.treeColumnSize.Width = 70;
            // 
            // driveMenuStrip
            // 
            this.driveMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadDriveImageToolStripMenuItem,
            this.miRemoveDriveImage,
            this.toolStripMenuItem2,
            this.rescanDrivesToolStripMenuItem});
            this.driveMenuStrip.Name = "driveMenuStrip";
            this.driveMenuStrip.Size = new System.Drawing.Size(184, 76);
            this.driveMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.driveMenuStrip_Opening);
            // 
            // loadDriveImageToolStripMenuItem
            // 
            this.loadDriveImageToolStripMenuItem.Name = "loadDriveImageToolStripMenuItem";
            this.loadDriveImageToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.loadDriveImageToolStripMenuItem.Text = "Load Drive Image...";
            this.loadDriveImageToolStripMenuItem.Click += new System.EventHandler(this.loadDriveImageToolStripMenuItem_Click);
            // 
            // miRemoveDriveImage
            // 
            this.miRemoveDriveImage.Name = "miRemoveDriveImage";
            this.miRemoveDriveImage.Size = new System.Drawing.Size(183, 22);
            this.miRemoveDriveImage.Text = "Remove Drive Image";
            this.miRemoveDriveImage.Click += new System.EventHandler(this.miRemoveDI_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(180, 6);
            // 
            // rescanDrivesToolStripMenuItem
            // 
            this.rescanDrivesToolStripMenuItem.Name = "rescanDrivesToolStripMenuItem";
            this.rescanDrivesToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
            this.rescanDrivesToolStripMenuItem.Text = "Rescan Drives";
            this.rescanDrivesToolStripMenuItem.Click += new System.EventHandler(this.rescanDrivesToolStripMenuItem_Click);
            // 
            // nodeIcon1
            // 
            this.nodeIcon1.DataPropertyName = "Image";
            this.nodeIcon1.LeftMargin = 1;
            this.nodeIcon1.ParentColumn = this.treeColumnName;
            this.nodeIcon1.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            // 
            // nodeTextBox1
            // 
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = this.treeColumnName;
            this.nodeTextBox1.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // nodeTextBox2
            // 
            this.nodeTextBox2.DataPropertyName = "Size";
            this.nodeTextBox2.IncrementalSearchEnabled = true;
            this.nodeTextBox2.LeftMargin = 3;
            this.nodeTextBox2.ParentColumn = this.treeColumnSize;
            this.nodeTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nodeTextBox2.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // nodeTextBox3
            // 
            this.nodeTextBox3.DataPropertyName = "Label";
            this.nodeTextBox3.IncrementalSearchEnabled = true;
            this.nodeTextBox3.LeftMargin = 3;
            this.nodeTextBox3.ParentColumn = this.treeColumnLabel;
            this.nodeTextBox3.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // nodeTextBox4
            // 
            this.nodeTextBox4.DataPropertyName = "Start";
            this.nodeTextBox4.IncrementalSearchEnabled = true;
            this.nodeTextBox4.LeftMargin = 3;
            this.nodeTextBox4.ParentColumn = this.treeColumnStart;
            this.nodeTextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nodeTextBox4.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // nodeTextBox5
            // 
            this.nodeTextBox5.DataPropertyName = "FS";
            this.nodeTextBox5.IncrementalSearchEnabled = true;
            this.nodeTextBox5.LeftMargin = 3;
            this.nodeTextBox5.ParentColumn = this.clmFileSystem;
            this.nodeTextBox5.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // progressBar
            // 
            this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressBar.Location = new System.Drawing.Point(224, 175);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(397, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            // 
            // panelCenter
            // 
            this.panelCenter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelCenter.Controls.Add(this.pnlRight);
            this.panelCenter.Controls.Add(this.splitter2);
            this.panelCenter.Controls.Add(this.treeDrives);
            this.panelCenter.Location = new System.Drawing.Point(11, 16);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(816, 397);
            this.panelCenter.TabIndex = 9;
            // 
            // splitter2
            // 
            this.splitter2.BackColor = System.Drawing.SystemColors.Control;
            this.splitter2.Location = new System.Drawing.Point(305, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(4, 397);
            this.splitter2.TabIndex = 9;
            this.splitter2.TabStop = false;
            // 
            // labWait
            // 
            this.labWait.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labWait.Location = new System.Drawing.Point(221, 159);
            this.labWait.Name = "labWait";
            this.labWait.Size = new System.Drawing.Size(400, 13);
            this.labWait.TabIndex = 10;
            this.labWait.Text = "Please wait... Scanning drives...";
            this.labWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop.Location = new System.Drawing.Point(11, 0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(332, 13);
            this.lblTop.TabIndex = 11;
            this.lblTop.Text = "Select the drive letter of your card reader, digital device or hard drive:";
            // 
            // ucDrives
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.panelCenter);
            this.Controls.Add(this.labWait);
            this.Controls.Add(this.progressBar);
            this.Name = "ucDrives";
            this.Padding = new System.Windows.Forms.Padding(11, 0, 11, 0);
            this.Size = new System.Drawing.Size(838, 413);
            this.driveMenuStrip.ResumeLayout(false);
            this.panelCenter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Cuts flicker when the detail control in pnlRight is swapped, by double buffering and by
        /// skipping the default background erase.
        /// </summary>
        public class FlickerFreePanel : Panel
        {
            private const int WM_ERASEBKGND = 0x14;
            /// <summary>
            /// Make Panel DoubleBuffered = true
            /// </summary>
            public FlickerFreePanel()
            {
                this.DoubleBuffered = true;
            }
            protected override void WndProc(ref Message m)
            {
                // Sets a zero result and returns without calling the base handler, so the default
                // background erase never paints; double buffering then paints the whole surface at
                // once.
                if (m.Msg == WM_ERASEBKGND)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
                base.WndProc(ref m);
            }
        }
        #endregion
    }
}
