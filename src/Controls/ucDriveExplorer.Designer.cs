using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using System.Collections.Generic;
using System.IO;
using FileRecoveryWizard.Classes;
using FileRecoveryWizard.Controls.DriveExplorer;
using FileRecoveryWizard.Controls.FileProperties;
using FileRecoveryWizard.Controls.Preview;
using FileRecoveryWizard.Controls.ResultScan;
using TestEDT;
using FileRecoveryWizard.Properties;
namespace FileRecoveryWizard.Controls
{
    public partial class ucDriveExplorer : UserControl
    {
        private System.ComponentModel.IContainer components;
        public FileRecoveryWizard.Controls.ucDriveExplorer.FlickerFreeListView childLV;
        private System.Windows.Forms.ColumnHeader clName;
        private System.Windows.Forms.ColumnHeader clSize;
        private _explorer.Tree.TreeColumn treeColumn1;
        public _explorer.Tree.NodeControls.NodeCheckBox nodeCheckBox1;
        public _explorer.Tree.NodeControls.NodeIcon nodeIcon1;
        public _explorer.Tree.NodeControls.NodeTextBox nodeTextBox1;
        private _explorer.Tree.NodeControls.NodeCheckBox nodeCheckBox2;
        private _explorer.Tree.NodeControls.NodeIcon nodeIcon2;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox2;
        private _explorer.Tree.NodeControls.NodeCheckBox nodeCheckBox3;
        private _explorer.Tree.NodeControls.NodeIcon nodeIcon3;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox3;
        private _explorer.Tree.NodeControls.NodeCheckBox nodeCheckBox4;
        private _explorer.Tree.NodeControls.NodeIcon nodeIcon4;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox4;
        private _explorer.Tree.NodeControls.NodeCheckBox nodeCheckBox6;
        private _explorer.Tree.NodeControls.NodeIcon nodeIcon6;
        private _explorer.Tree.NodeControls.NodeTextBox nodeTextBox6;
        private System.Windows.Forms.ColumnHeader clCreated;
        public _explorer.Tree.NodeControls.NodeCheckBox nodeCheckBox5;
        public _explorer.Tree.NodeControls.NodeIcon nodeIcon5;
        public _explorer.Tree.NodeControls.NodeTextBox nodeTextBox5;
        private System.Windows.Forms.ImageList TabimageList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolFilter;
        private System.Windows.Forms.ToolStripButton btnNormal;
        private System.Windows.Forms.ToolStripButton btnType;
        private System.Windows.Forms.ToolStripButton btnCreated;
        private System.Windows.Forms.ToolStripButton btnAccess;
        private System.Windows.Forms.ToolStripButton btnWrite;
        public _explorer.Tree.TreeViewAdv treeFolder;
        private System.Windows.Forms.ToolStripMenuItem recoverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miFindFile;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.ColumnHeader clAccess;
        private System.Windows.Forms.ColumnHeader clWrite;
        public System.Windows.Forms.ImageList checkList;
        public System.Windows.Forms.ContextMenuStrip ItemMenu;
        private System.Windows.Forms.ColumnHeader clFirstSector;
        private _explorer.Tree.NodeControls.ExpandingIcon expandingIcon;
        private System.Windows.Forms.ToolStripMenuItem miTryOpen;
        public FileRecoveryWizard.Controls.DriveExplorer.ucFilePrevHexMeta ucFilePrevHexMeta;
        private System.Windows.Forms.Panel panelContainerForFileList;
        private System.Windows.Forms.ToolStripMenuItem miOpenInExplorer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem miFindAndCheck;
        private System.Windows.Forms.ToolStripMenuItem miFindAndUncheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem miResetSize;
        private System.Windows.Forms.ToolStripMenuItem miNewSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem miProperty;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnRecover;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton9;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDriveExplorer));
            this.checkList = new System.Windows.Forms.ImageList(this.components);
            this.childLV = new FileRecoveryWizard.Controls.ucDriveExplorer.FlickerFreeListView();
            this.clName = new System.Windows.Forms.ColumnHeader();
            this.clSize = new System.Windows.Forms.ColumnHeader();
            this.clCreated = new System.Windows.Forms.ColumnHeader();
            this.clAccess = new System.Windows.Forms.ColumnHeader();
            this.clWrite = new System.Windows.Forms.ColumnHeader();
            this.clFirstSector = new System.Windows.Forms.ColumnHeader();
            this.treeFolder = new _explorer.Tree.TreeViewAdv();
            this.treeColumn1 = new _explorer.Tree.TreeColumn();
            this.nodeCheckBox6 = new _explorer.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon6 = new _explorer.Tree.NodeControls.NodeIcon();
            this.nodeTextBox6 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.expandingIcon = new _explorer.Tree.NodeControls.ExpandingIcon();
            this.nodeCheckBox1 = new _explorer.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon1 = new _explorer.Tree.NodeControls.NodeIcon();
            this.nodeTextBox1 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.nodeCheckBox2 = new _explorer.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon2 = new _explorer.Tree.NodeControls.NodeIcon();
            this.nodeTextBox2 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.nodeCheckBox3 = new _explorer.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon3 = new _explorer.Tree.NodeControls.NodeIcon();
            this.nodeTextBox3 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.nodeCheckBox4 = new _explorer.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon4 = new _explorer.Tree.NodeControls.NodeIcon();
            this.nodeTextBox4 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.nodeCheckBox5 = new _explorer.Tree.NodeControls.NodeCheckBox();
            this.nodeIcon5 = new _explorer.Tree.NodeControls.NodeIcon();
            this.nodeTextBox5 = new _explorer.Tree.NodeControls.NodeTextBox();
            this.TabimageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelContainerForFileList = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.ucFilePrevHexMeta = new FileRecoveryWizard.Controls.DriveExplorer.ucFilePrevHexMeta();
            this.toolFilter = new System.Windows.Forms.ToolStrip();
            this.btnNormal = new System.Windows.Forms.ToolStripButton();
            this.btnType = new System.Windows.Forms.ToolStripButton();
            this.btnCreated = new System.Windows.Forms.ToolStripButton();
            this.btnAccess = new System.Windows.Forms.ToolStripButton();
            this.btnWrite = new System.Windows.Forms.ToolStripButton();
            this.ItemMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.recoverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miTryOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenInExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miFindFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miFindAndCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.miFindAndUncheck = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.miResetSize = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewSize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.miProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnRecover = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.panelContainerForFileList.SuspendLayout();
            this.toolFilter.SuspendLayout();
            this.ItemMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // checkList
            //
            this.checkList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("checkList.ImageStream")));
            this.checkList.TransparentColor = System.Drawing.Color.Transparent;
            this.checkList.Images.SetKeyName(0, "uncheck.png");
            this.checkList.Images.SetKeyName(1, "check.png");
            this.checkList.Images.SetKeyName(2, "unknown.png");
            //
            // childLV
            //
            this.childLV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.childLV.CheckBoxes = true;
            this.childLV.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clName,
            this.clSize,
            this.clCreated,
            this.clAccess,
            this.clWrite,
            this.clFirstSector});
            this.childLV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.childLV.FullRowSelect = true;
            this.childLV.GridLines = true;
            this.childLV.HideSelection = false;
            this.childLV.Location = new System.Drawing.Point(3, 0);
            this.childLV.MultiSelect = false;
            this.childLV.Name = "childLV";
            this.childLV.OwnerDraw = true;
            this.childLV.ShowGroups = false;
            this.childLV.ShowItemToolTips = true;
            this.childLV.Size = new System.Drawing.Size(491, 220);
            this.childLV.StateImageList = this.checkList;
            this.childLV.TabIndex = 2;
            this.childLV.UseCompatibleStateImageBehavior = false;
            this.childLV.View = System.Windows.Forms.View.Details;
            this.childLV.VirtualMode = true;
            this.childLV.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.childLV_ColumnClick);
            this.childLV.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.childLV_DrawColumnHeader);
            this.childLV.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.childLV_DrawSubItem);
            this.childLV.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.childLV_ItemSelectionChanged);
            this.childLV.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.childLV_RetrieveVirtualItem);
            this.childLV.SelectedIndexChanged += new System.EventHandler(this.childLV_SelectedIndexChanged);
            this.childLV.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.childLV_VirtualItemsSelectionRangeChanged);
            this.childLV.KeyUp += new System.Windows.Forms.KeyEventHandler(this.childLV_KeyUp);
            this.childLV.MouseClick += new System.Windows.Forms.MouseEventHandler(this.childLV_MouseClick);
            this.childLV.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.childLV_MouseDoubleClick);
            //
            // clName
            //
            this.clName.Tag = "clName";
            this.clName.Text = "Name";
            this.clName.Width = 200;
            //
            // clSize
            //
            this.clSize.Tag = "clSize";
            this.clSize.Text = "Size";
            this.clSize.Width = 80;
            //
            // clCreated
            //
            this.clCreated.Tag = "clCreated";
            this.clCreated.Text = "Created";
            this.clCreated.Width = 120;
            //
            // clAccess
            //
            this.clAccess.Tag = "clAccess";
            this.clAccess.Text = "Accessed";
            this.clAccess.Width = 120;
            //
            // clWrite
            //
            this.clWrite.Tag = "clWrite";
            this.clWrite.Text = "Modified";
            this.clWrite.Width = 120;
            //
            // clFirstSector
            //
            this.clFirstSector.Tag = "clFirstSector";
            this.clFirstSector.Text = "FirstSector";
            //
            // treeFolder
            //
            this.treeFolder.AsyncExpanding = true;
            this.treeFolder.BackColor = System.Drawing.SystemColors.Window;
            this.treeFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeFolder.Columns.Add(this.treeColumn1);
            this.treeFolder.DefaultToolTipProvider = null;
            this.treeFolder.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeFolder.DragDropMarkColor = System.Drawing.Color.Black;
            this.treeFolder.FullRowSelect = true;
            this.treeFolder.GridLineStyle = ((_explorer.Tree.GridLineStyle)((_explorer.Tree.GridLineStyle.Horizontal | _explorer.Tree.GridLineStyle.Vertical)));
            this.treeFolder.LineColor = System.Drawing.SystemColors.ControlDark;
            this.treeFolder.Location = new System.Drawing.Point(24, 39);
            this.treeFolder.Model = null;
            this.treeFolder.Name = "treeFolder";
            this.treeFolder.NodeControls.Add(this.nodeCheckBox6);
            this.treeFolder.NodeControls.Add(this.nodeIcon6);
            this.treeFolder.NodeControls.Add(this.nodeTextBox6);
            this.treeFolder.NodeControls.Add(this.expandingIcon);
            this.treeFolder.RowHeight = 17;
            this.treeFolder.SelectedNode = null;
            this.treeFolder.Size = new System.Drawing.Size(278, 420);
            this.treeFolder.TabIndex = 6;
            this.treeFolder.Text = "treeViewAdv1";
            this.treeFolder.SelectionChanged += new System.EventHandler(this.treeFolder_SelectionChanged);
            this.treeFolder.Expanding += new System.EventHandler<_explorer.Tree.TreeViewAdvEventArgs>(this.treeFolder_Expanding);
            this.treeFolder.Click += new System.EventHandler(this.treeFolder_Click);
            this.treeFolder.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeFolder_KeyUp);
            this.treeFolder.Leave += new System.EventHandler(this.treeFolder_Leave);
            this.treeFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.treeFolder_MouseClick);
            //
            // treeColumn1
            //
            this.treeColumn1.Header = "";
            this.treeColumn1.Sortable = true;
            this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
            this.treeColumn1.TooltipText = null;
            //
            // nodeCheckBox6
            //
            this.nodeCheckBox6.DataPropertyName = "CheckState";
            this.nodeCheckBox6.EditEnabled = true;
            this.nodeCheckBox6.LeftMargin = 0;
            this.nodeCheckBox6.ParentColumn = this.treeColumn1;
            this.nodeCheckBox6.ThreeState = true;
            //
            // nodeIcon6
            //
            this.nodeIcon6.DataPropertyName = "Image";
            this.nodeIcon6.LeftMargin = 1;
            this.nodeIcon6.ParentColumn = this.treeColumn1;
            this.nodeIcon6.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            //
            // nodeTextBox6
            //
            this.nodeTextBox6.DataPropertyName = "Text";
            this.nodeTextBox6.IncrementalSearchEnabled = true;
            this.nodeTextBox6.LeftMargin = 3;
            this.nodeTextBox6.ParentColumn = this.treeColumn1;
            this.nodeTextBox6.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            //
            // expandingIcon
            //
            this.expandingIcon.LeftMargin = 0;
            this.expandingIcon.ParentColumn = this.treeColumn1;
            //
            // nodeCheckBox1
            //
            this.nodeCheckBox1.DataPropertyName = "CheckState";
            this.nodeCheckBox1.EditEnabled = true;
            this.nodeCheckBox1.LeftMargin = 0;
            this.nodeCheckBox1.ParentColumn = this.treeColumn1;
            this.nodeCheckBox1.ThreeState = true;
            //
            // nodeIcon1
            //
            this.nodeIcon1.DataPropertyName = "Image";
            this.nodeIcon1.LeftMargin = 1;
            this.nodeIcon1.ParentColumn = this.treeColumn1;
            this.nodeIcon1.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            //
            // nodeTextBox1
            //
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = this.treeColumn1;
            //
            // nodeCheckBox2
            //
            this.nodeCheckBox2.DataPropertyName = "CheckState";
            this.nodeCheckBox2.EditEnabled = true;
            this.nodeCheckBox2.LeftMargin = 0;
            this.nodeCheckBox2.ParentColumn = this.treeColumn1;
            this.nodeCheckBox2.ThreeState = true;
            //
            // nodeIcon2
            //
            this.nodeIcon2.DataPropertyName = "Image";
            this.nodeIcon2.LeftMargin = 1;
            this.nodeIcon2.ParentColumn = this.treeColumn1;
            this.nodeIcon2.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            //
            // nodeTextBox2
            //
            this.nodeTextBox2.DataPropertyName = "Text";
            this.nodeTextBox2.IncrementalSearchEnabled = true;
            this.nodeTextBox2.LeftMargin = 3;
            this.nodeTextBox2.ParentColumn = this.treeColumn1;
            //
            // nodeCheckBox3
            //
            this.nodeCheckBox3.DataPropertyName = "CheckState";
            this.nodeCheckBox3.EditEnabled = true;
            this.nodeCheckBox3.LeftMargin = 0;
            this.nodeCheckBox3.ParentColumn = this.treeColumn1;
            this.nodeCheckBox3.ThreeState = true;
            //
            // nodeIcon3
            //
            this.nodeIcon3.DataPropertyName = "Image";
            this.nodeIcon3.LeftMargin = 1;
            this.nodeIcon3.ParentColumn = this.treeColumn1;
            this.nodeIcon3.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            //
            // nodeTextBox3
            //
            this.nodeTextBox3.DataPropertyName = "Text";
            this.nodeTextBox3.IncrementalSearchEnabled = true;
            this.nodeTextBox3.LeftMargin = 3;
            this.nodeTextBox3.ParentColumn = this.treeColumn1;
            //
            // nodeCheckBox4
            //
            this.nodeCheckBox4.DataPropertyName = "CheckState";
            this.nodeCheckBox4.EditEnabled = true;
            this.nodeCheckBox4.LeftMargin = 0;
            this.nodeCheckBox4.ParentColumn = this.treeColumn1;
            this.nodeCheckBox4.ThreeState = true;
            //
            // nodeIcon4
            //
            this.nodeIcon4.DataPropertyName = "Image";
            this.nodeIcon4.LeftMargin = 1;
            this.nodeIcon4.ParentColumn = this.treeColumn1;
            this.nodeIcon4.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            //
            // nodeTextBox4
            //
            this.nodeTextBox4.DataPropertyName = "Text";
            this.nodeTextBox4.IncrementalSearchEnabled = true;
            this.nodeTextBox4.LeftMargin = 3;
            this.nodeTextBox4.ParentColumn = this.treeColumn1;
            //
            // nodeCheckBox5
            //
            this.nodeCheckBox5.DataPropertyName = "CheckState";
            this.nodeCheckBox5.EditEnabled = true;
            this.nodeCheckBox5.LeftMargin = 0;
            this.nodeCheckBox5.ParentColumn = this.treeColumn1;
            this.nodeCheckBox5.ThreeState = true;
            //
            // nodeIcon5
            //
            this.nodeIcon5.DataPropertyName = "Image";
            this.nodeIcon5.LeftMargin = 1;
            this.nodeIcon5.ParentColumn = null;
            this.nodeIcon5.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
            //
            // nodeTextBox5
            //
            this.nodeTextBox5.DataPropertyName = "Text";
            this.nodeTextBox5.IncrementalSearchEnabled = true;
            this.nodeTextBox5.LeftMargin = 3;
            this.nodeTextBox5.ParentColumn = null;
            //
            // TabimageList
            //
            this.TabimageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TabimageList.ImageStream")));
            this.TabimageList.TransparentColor = System.Drawing.Color.Transparent;
            this.TabimageList.Images.SetKeyName(0, "gear_view.png");
            this.TabimageList.Images.SetKeyName(1, "box_view.png");
            this.TabimageList.Images.SetKeyName(2, "table.png");
            //
            // panel1
            //
            this.panel1.Controls.Add(this.panelContainerForFileList);
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Controls.Add(this.ucFilePrevHexMeta);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(306, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 420);
            this.panel1.TabIndex = 4;
            //
            // panelContainerForFileList
            //
            this.panelContainerForFileList.Controls.Add(this.childLV);
            this.panelContainerForFileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainerForFileList.Location = new System.Drawing.Point(0, 0);
            this.panelContainerForFileList.Name = "panelContainerForFileList";
            this.panelContainerForFileList.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.panelContainerForFileList.Size = new System.Drawing.Size(494, 220);
            this.panelContainerForFileList.TabIndex = 8;
            //
            // splitter2
            //
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 220);
            this.splitter2.MinSize = 32;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(494, 4);
            this.splitter2.TabIndex = 4;
            this.splitter2.TabStop = false;
            this.splitter2.Visible = false;
            //
            // ucFilePrevHexMeta
            //
            this.ucFilePrevHexMeta.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucFilePrevHexMeta.Location = new System.Drawing.Point(0, 224);
            this.ucFilePrevHexMeta.Margin = new System.Windows.Forms.Padding(0);
            this.ucFilePrevHexMeta.Name = "ucFilePrevHexMeta";
            this.ucFilePrevHexMeta.Size = new System.Drawing.Size(494, 196);
            this.ucFilePrevHexMeta.TabIndex = 7;
            this.ucFilePrevHexMeta.Visible = false;
            this.ucFilePrevHexMeta.VisibleChanged += new System.EventHandler(this.ucFilePrevHexMeta_VisibleChanged);
            //
            // toolFilter
            //
            this.toolFilter.AutoSize = false;
            this.toolFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNormal,
            this.btnType,
            this.btnCreated,
            this.btnAccess,
            this.btnWrite});
            this.toolFilter.Location = new System.Drawing.Point(0, 39);
            this.toolFilter.MaximumSize = new System.Drawing.Size(24, 0);
            this.toolFilter.Name = "toolFilter";
            this.toolFilter.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolFilter.Size = new System.Drawing.Size(24, 420);
            this.toolFilter.TabIndex = 5;
            this.toolFilter.Text = "toolStrip1";
            this.toolFilter.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical270;
            //
            // btnNormal
            //
            this.btnNormal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnNormal.Image = global::FileRecoveryWizard.Properties.Resources.folder_closed;
            this.btnNormal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNormal.Name = "btnNormal";
            this.btnNormal.Size = new System.Drawing.Size(22, 69);
            this.btnNormal.Text = "Standart";
            this.btnNormal.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnNormal.Click += new System.EventHandler(this.btnNormal_Click);
            //
            // btnType
            //
            this.btnType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnType.Image = global::FileRecoveryWizard.Properties.Resources.data_unknown;
            this.btnType.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnType.Name = "btnType";
            this.btnType.Size = new System.Drawing.Size(22, 51);
            this.btnType.Text = "Type";
            this.btnType.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
            //
            // btnCreated
            //
            this.btnCreated.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCreated.Image = global::FileRecoveryWizard.Properties.Resources.data_new;
            this.btnCreated.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCreated.Name = "btnCreated";
            this.btnCreated.Size = new System.Drawing.Size(22, 66);
            this.btnCreated.Text = "Created";
            this.btnCreated.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnCreated.Click += new System.EventHandler(this.btnCreated_Click);
            //
            // btnAccess
            //
            this.btnAccess.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnAccess.Image = global::FileRecoveryWizard.Properties.Resources.data_find;
            this.btnAccess.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAccess.Name = "btnAccess";
            this.btnAccess.Size = new System.Drawing.Size(22, 72);
            this.btnAccess.Text = "Accessed";
            this.btnAccess.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnAccess.Click += new System.EventHandler(this.btnAccess_Click);
            //
            // btnWrite
            //
            this.btnWrite.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnWrite.Image = global::FileRecoveryWizard.Properties.Resources.data_edit;
            this.btnWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(22, 67);
            this.btnWrite.Text = "Modified";
            this.btnWrite.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            //
            // ItemMenu
            //
            this.ItemMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.recoverToolStripMenuItem,
            this.miTryOpen,
            this.miOpenInExplorer,
            this.toolStripSeparator1,
            this.miFindFile,
            this.miFindAndCheck,
            this.miFindAndUncheck,
            this.toolStripSeparator2,
            this.miResetSize,
            this.miNewSize,
            this.toolStripSeparator3,
            this.miProperty});
            this.ItemMenu.Name = "ItemMenu";
            this.ItemMenu.Size = new System.Drawing.Size(179, 220);
            this.ItemMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ItemMenu_Opening);
            //
            // recoverToolStripMenuItem
            //
            this.recoverToolStripMenuItem.Image = global::FileRecoveryWizard.Properties.Resources.first_aid;
            this.recoverToolStripMenuItem.Name = "recoverToolStripMenuItem";
            this.recoverToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.recoverToolStripMenuItem.Text = "Recover...";
            this.recoverToolStripMenuItem.Click += new System.EventHandler(this.recoverToolStripMenuItem_Click);
            //
            // miTryOpen
            //
            this.miTryOpen.Name = "miTryOpen";
            this.miTryOpen.Size = new System.Drawing.Size(178, 22);
            this.miTryOpen.Text = "Try to  Open...";
            this.miTryOpen.Click += new System.EventHandler(this.miTryOpen_Click);
            //
            // miOpenInExplorer
            //
            this.miOpenInExplorer.Name = "miOpenInExplorer";
            this.miOpenInExplorer.Size = new System.Drawing.Size(178, 22);
            this.miOpenInExplorer.Text = "Open in Explorer";
            this.miOpenInExplorer.Click += new System.EventHandler(this.miOpenInExplorer_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            //
            // miFindFile
            //
            this.miFindFile.Image = global::FileRecoveryWizard.Properties.Resources.find;
            this.miFindFile.Name = "miFindFile";
            this.miFindFile.Size = new System.Drawing.Size(178, 22);
            this.miFindFile.Text = "Find File...";
            this.miFindFile.Click += new System.EventHandler(this.miFindFile_Click);
            //
            // miFindAndCheck
            //
            this.miFindAndCheck.Name = "miFindAndCheck";
            this.miFindAndCheck.Size = new System.Drawing.Size(178, 22);
            this.miFindAndCheck.Text = "Find and Check...";
            this.miFindAndCheck.Click += new System.EventHandler(this.miFindAndCheck_Click);
            //
            // miFindAndUncheck
            //
            this.miFindAndUncheck.Name = "miFindAndUncheck";
            this.miFindAndUncheck.Size = new System.Drawing.Size(178, 22);
            this.miFindAndUncheck.Text = "Find and Uncheck...";
            this.miFindAndUncheck.Click += new System.EventHandler(this.miFindAndUncheck_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(175, 6);
            //
            // miResetSize
            //
            this.miResetSize.Enabled = false;
            this.miResetSize.Name = "miResetSize";
            this.miResetSize.Size = new System.Drawing.Size(178, 22);
            this.miResetSize.Text = "Reset Size";
            this.miResetSize.Click += new System.EventHandler(this.miResetSize_Click);
            //
            // miNewSize
            //
            this.miNewSize.Enabled = false;
            this.miNewSize.Name = "miNewSize";
            this.miNewSize.Size = new System.Drawing.Size(178, 22);
            this.miNewSize.Text = "Set New Size...";
            this.miNewSize.Click += new System.EventHandler(this.miNewSize_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
            //
            // miProperty
            //
            this.miProperty.Name = "miProperty";
            this.miProperty.Size = new System.Drawing.Size(178, 22);
            this.miProperty.Text = "Properties";
            this.miProperty.Click += new System.EventHandler(this.miProperty_Click);
            //
            // panel2
            //
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.splitter3);
            this.panel2.Controls.Add(this.treeFolder);
            this.panel2.Controls.Add(this.toolFilter);
            this.panel2.Controls.Add(this.toolStrip1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(800, 459);
            this.panel2.TabIndex = 7;
            //
            // splitter3
            //
            this.splitter3.Location = new System.Drawing.Point(302, 39);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(4, 420);
            this.splitter3.TabIndex = 8;
            this.splitter3.TabStop = false;
            //
            // toolStrip1
            //
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRecover,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripSeparator4,
            this.toolStripButton3,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator6,
            this.toolStripButton9});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(800, 39);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            //
            // btnRecover
            //
            this.btnRecover.Image = global::FileRecoveryWizard.Properties.Resources.first_aid1;
            this.btnRecover.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRecover.Name = "btnRecover";
            this.btnRecover.Size = new System.Drawing.Size(85, 36);
            this.btnRecover.Text = "Recover";
            this.btnRecover.Click += new System.EventHandler(this.btnRecover_Click);
            //
            // toolStripButton1
            //
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(109, 36);
            this.toolStripButton1.Text = "Try To Open";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            //
            // toolStripButton2
            //
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(98, 36);
            this.toolStripButton2.Text = "Open in Explorer";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            //
            // toolStripButton3
            //
            this.toolStripButton3.Image = global::FileRecoveryWizard.Properties.Resources.find1;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(87, 36);
            this.toolStripButton3.Text = "Find File";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            //
            // toolStripButton4
            //
            this.toolStripButton4.Image = global::FileRecoveryWizard.Properties.Resources.document_findC;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(125, 36);
            this.toolStripButton4.Text = "Find and Check";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            //
            // toolStripButton5
            //
            this.toolStripButton5.Image = global::FileRecoveryWizard.Properties.Resources.document_findU;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(138, 36);
            this.toolStripButton5.Text = "Find and Uncheck";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            //
            // toolStripButton6
            //
            this.toolStripButton6.Image = global::FileRecoveryWizard.Properties.Resources.document_deleteF;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(115, 36);
            this.toolStripButton6.Text = "Show Deleted";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator6.Visible = false;
            //
            // toolStripButton9
            //
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton9.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton9.Image")));
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(64, 36);
            this.toolStripButton9.Text = "Properties";
            this.toolStripButton9.Visible = false;
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            //
            // ucDriveExplorer
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "ucDriveExplorer";
            this.Size = new System.Drawing.Size(800, 459);
            this.panel1.ResumeLayout(false);
            this.panelContainerForFileList.ResumeLayout(false);
            this.toolFilter.ResumeLayout(false);
            this.toolFilter.PerformLayout();
            this.ItemMenu.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
