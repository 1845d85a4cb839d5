/*
 * Builds a three-level checkbox tree of file signatures (group, extension, signature) and turns
 * the checked signatures into the active search selection. Init runs worker_DoWork on a background
 * thread to fill the shared model field, and worker_RunWorkerCompleted attaches that model to
 * tvTypes, so the tree stays empty until the worker finishes. Each check click goes through
 * checkbox_CheckStateChanged, which pushes the new state down with CheckChild and recomputes
 * ancestors with CheckParrent. CreateSignatureList reads the checked leaves into
 * foto.Signatures.ExtList and Settings.settings.defsignID, then reloads the signatures.
 */
namespace FileRecoveryWizard.Controls.FileTypesStep
{
    using _explorer.Tree;
    using _explorer.Tree.NodeControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class ucFileTypes : UserControl
    {
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private static bool init = false;
        /// <summary>
        /// Written by worker_DoWork and only shown once worker_RunWorkerCompleted assigns it to
        /// tvTypes.
        /// </summary>
        private TreeModel model;
        private NodeTextBox nodeTextBox1;
        private ToolStripMenuItem checkALLToolStripMenuItem;
        private ToolStripMenuItem uncheckAllToolStripMenuItem;
        private Label lblTop;
        private NodeCheckBox checkbox;
        private NodeIcon icon;
        public TreeViewAdv treeDrives;
        private TreeViewAdv tvTypes;
        private TreeViewAdv treeViewAdv1;

        public ucFileTypes()
        {
            this.InitializeComponent();
            this.lblTop.Text = Constants.FileTypesTop;
            this.checkALLToolStripMenuItem.Text = Constants.FileTypesmCheck;
            this.uncheckAllToolStripMenuItem.Text = Constants.FileTypesmUncheck;
            base.Dock = DockStyle.Fill;
            // Hooked after InitializeComponent so that every user check change keeps parents and
            // children consistent.
            this.checkbox.CheckStateChanged += new EventHandler<TreePathEventArgs>(this.checkbox_CheckStateChanged);
        }

        private void checkALLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tvTypes.BeginUpdate();
            // Sets every node, including group and extension nodes, directly, so no propagation is
            // needed.
            foreach (TreeNodeAdv adv in this.tvTypes.AllNodes)
            {
                ((Node) adv.Tag).CheckState = CheckState.Checked;
            }
            this.tvTypes.EndUpdate();
        }

        /// <summary>
        /// Copies the node's state to every descendant, depth first; unchecking a group unchecks
        /// all its extensions and their signatures.
        /// </summary>
        private void CheckChild(Node node)
        {
            foreach (Node child in node.Nodes)
            {
                child.CheckState = node.CheckState;
                if (child.Nodes.Count > 0)
                {
                    this.CheckChild(child);
                }
            }
        }

        /// <summary>
        /// Walks up the ancestors, giving each parent the state its children share, or
        /// Indeterminate when any differs. For example, an extension with one Checked and one
        /// Unchecked leaf becomes Indeterminate, and its group is then recomputed from its
        /// extension siblings. It stops when a node has no Parent.
        /// </summary>
        private void CheckParrent(Node node)
        {
            if (node.Parent != null)
            {
                CheckState state = node.CheckState;
                foreach (Node sibling in node.Parent.Nodes)
                {
                    if (sibling.CheckState != state)
                    {
                        state = CheckState.Indeterminate;
                        break;
                    }
                }
                node.Parent.CheckState = state;
                this.CheckParrent(node.Parent);
            }
        }

        private void checkbox_CheckStateChanged(object sender, TreePathEventArgs e)
        {
            this.tvTypes.BeginUpdate();
            TreeNodeAdv adv = this.tvTypes.FindNode(e.Path);
            if (adv != null)
            {
                Node node = adv.Tag as Node;
                // A three-state box can cycle to Indeterminate on click; turning that into
                // Unchecked means only Checked or Unchecked is pushed down to children.
                if (node.CheckState == CheckState.Indeterminate)
                {
                    node.CheckState = CheckState.Unchecked;
                }
                this.CheckChild(node);
                this.CheckParrent(node);
            }
            this.tvTypes.EndUpdate();
        }

        public void CreateSignatureList()
        {
            foto.Signatures.ExtList.Clear();
            string id = "";
            foreach (TreeNodeAdv adv in this.tvTypes.AllNodes)
            {
                Node node = adv.Tag as Node;
                // Only leaves carry an int Tag (the signature ID); extension nodes hold a string
                // and group nodes none. The leaf's Parent is its extension node, whose lowercased
                // extension is added to ExtList once.
                if ((node.Tag is int) && (node.CheckState == CheckState.Checked))
                {
                    if (!foto.Signatures.ExtList.Contains(node.Parent.Tag.ToString()))
                    {
                        foto.Signatures.ExtList.Add(node.Parent.Tag.ToString());
                    }
                    if (id != string.Empty)
                    {
                        id = id + ",";
                    }
                    // IDs are comma-joined: leaves 5 and 9 checked give "5,9". If nothing is
                    // checked the result is empty, which worker_DoWork later reads as "check
                    // everything".
                    id = id + node.Tag.ToString();
                }
            }
            Settings.settings.defsignID = id;
            foto.Signatures.LoadSignatures();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.treeDrives = new TreeViewAdv();
            this.tvTypes = new TreeViewAdv();
            this.checkbox = new NodeCheckBox();
            this.icon = new NodeIcon();
            this.nodeTextBox1 = new NodeTextBox();
            this.treeViewAdv1 = new TreeViewAdv();
            this.lblTop = new Label();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.checkALLToolStripMenuItem = new ToolStripMenuItem();
            this.uncheckAllToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.treeDrives.BackColor = SystemColors.Window;
            this.treeDrives.BorderStyle = BorderStyle.FixedSingle;
            this.treeDrives.DefaultToolTipProvider = null;
            this.treeDrives.Dock = DockStyle.Fill;
            this.treeDrives.DragDropMarkColor = Color.Black;
            this.treeDrives.FullRowSelect = true;
            this.treeDrives.GridLineStyle = GridLineStyle.HorizontalAndVertical;
            this.treeDrives.LineColor = SystemColors.ControlDark;
            this.treeDrives.Location = new Point(11, 0);
            this.treeDrives.Model = null;
            this.treeDrives.Name = "treeDrives";
            this.treeDrives.RowHeight = 0x11;
            this.treeDrives.SelectedNode = null;
            this.treeDrives.ShowNodeToolTips = true;
            this.treeDrives.Size = new Size(0x2a7, 0x1b1);
            this.treeDrives.TabIndex = 9;
            this.treeDrives.Text = "treeViewAdv1";
            this.treeDrives.UseColumns = true;
            this.tvTypes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvTypes.BackColor = SystemColors.Window;
            this.tvTypes.BorderStyle = BorderStyle.FixedSingle;
            this.tvTypes.ContextMenuStrip = this.contextMenuStrip1;
            this.tvTypes.DefaultToolTipProvider = null;
            this.tvTypes.DragDropMarkColor = Color.Black;
            this.tvTypes.LineColor = SystemColors.ControlDark;
            this.tvTypes.Location = new Point(11, 0x10);
            this.tvTypes.Model = null;
            this.tvTypes.Name = "tvTypes";
            this.tvTypes.NodeControls.Add(this.checkbox);
            this.tvTypes.NodeControls.Add(this.icon);
            this.tvTypes.NodeControls.Add(this.nodeTextBox1);
            this.tvTypes.SelectedNode = null;
            this.tvTypes.Size = new Size(0x2a7, 0x19e);
            this.tvTypes.TabIndex = 0;
            this.tvTypes.Text = "treeViewAdv1";
            this.checkbox.DataPropertyName = "CheckState";
            this.checkbox.EditEnabled = true;
            this.checkbox.LeftMargin = 0;
            this.checkbox.ParentColumn = null;
            this.checkbox.ThreeState = true;
            this.icon.DataPropertyName = "Image";
            this.icon.LeftMargin = 1;
            this.icon.ParentColumn = null;
            this.icon.ScaleMode = ImageScaleMode.Clip;
            this.nodeTextBox1.DataPropertyName = "Text";
            this.nodeTextBox1.IncrementalSearchEnabled = true;
            this.nodeTextBox1.LeftMargin = 3;
            this.nodeTextBox1.ParentColumn = null;
            this.treeViewAdv1.BackColor = SystemColors.Window;
            this.treeViewAdv1.BorderStyle = BorderStyle.FixedSingle;
            this.treeViewAdv1.DefaultToolTipProvider = null;
            this.treeViewAdv1.Dock = DockStyle.Fill;
            this.treeViewAdv1.DragDropMarkColor = Color.Black;
            this.treeViewAdv1.LineColor = SystemColors.ControlDark;
            this.treeViewAdv1.Location = new Point(11, 0);
            this.treeViewAdv1.Model = null;
            this.treeViewAdv1.Name = "treeViewAdv1";
            this.treeViewAdv1.SelectedNode = null;
            this.treeViewAdv1.Size = new Size(0x2a7, 0x1b1);
            this.treeViewAdv1.TabIndex = 0;
            this.treeViewAdv1.Text = "treeViewAdv1";
            this.lblTop.AutoSize = true;
            this.lblTop.Dock = DockStyle.Top;
            this.lblTop.Location = new Point(11, 0);
            this.lblTop.Margin = new Padding(0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new Size(0x102, 13);
            this.lblTop.TabIndex = 1;
            this.lblTop.Text = "File types that should be searched for and recovered:";
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.checkALLToolStripMenuItem, this.uncheckAllToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(0x99, 70);
            this.checkALLToolStripMenuItem.Name = "checkALLToolStripMenuItem";
            this.checkALLToolStripMenuItem.Size = new Size(0x98, 0x16);
            this.checkALLToolStripMenuItem.Text = "Check All";
            this.checkALLToolStripMenuItem.Click += new EventHandler(this.checkALLToolStripMenuItem_Click);
            this.uncheckAllToolStripMenuItem.Name = "uncheckAllToolStripMenuItem";
            this.uncheckAllToolStripMenuItem.Size = new Size(0x98, 0x16);
            this.uncheckAllToolStripMenuItem.Text = "Uncheck All";
            this.uncheckAllToolStripMenuItem.Click += new EventHandler(this.uncheckAllToolStripMenuItem_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tvTypes);
            base.Controls.Add(this.lblTop);
            base.Name = "ucFileTypes";
            base.Padding = new Padding(11, 0, 11, 0);
            base.Size = new Size(0x2b5, 0x1b1);
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void Init()
        {
            // Each call builds a fresh model, so a later call replaces the tree when its worker
            // completes.
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(this.worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        private void uncheckAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.tvTypes.BeginUpdate();
            foreach (TreeNodeAdv adv in this.tvTypes.AllNodes)
            {
                ((Node) adv.Tag).CheckState = CheckState.Unchecked;
            }
            this.tvTypes.EndUpdate();
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.tvTypes.BeginUpdate();
            this.tvTypes.Model = this.model;
            // Expands each group and its extension nodes, so every signature row is visible.
            foreach (TreeNodeAdv adv in this.tvTypes.Root.Children)
            {
                if (((Node) adv.Tag).CheckState != CheckState.Unchecked)
                {
                    adv.Expand();
                }
                adv.Expand();
                foreach (TreeNodeAdv child in adv.Children)
                {
                    child.Expand();
                }
            }
            this.tvTypes.EndUpdate();
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // With no stored selection, every signature leaf starts checked.
            bool checkAll = Settings.settings.defsignID.Length == 0;
            this.model = new TreeModel();
            foreach (BraviRex.Signatures.Signatures.FileSignatures sig in foto.Signatures.SignaturesList.Values)
            {
                // Image index 0 and group "Other" are the fallback when the extension has no
                // description entry or its group is empty.
                Image image = ExtHelper.images.Images[0];
                string key = sig.extension.ToLower();
                // An empty extension is keyed as a single space, because the lookup below treats a
                // node with empty Text as "not found" and would otherwise add a new extension node
                // for every such signature.
                if (key == "")
                {
                    key = " ";
                }
                string group = "Other";
                if (ExtHelper.File_Descriptions.ContainsKey(sig.extension))
                {
                    image = ExtHelper.images.Images[ExtHelper.File_Descriptions[sig.extension].ImageIndex];
                    if (ExtHelper.File_Descriptions[sig.extension].Group != "")
                    {
                        group = ExtHelper.File_Descriptions[sig.extension].Group;
                    }
                }
                Node groupNode = new Node();
                // A linear search by text; if no group matches, groupNode keeps its fresh empty
                // Text and the check below creates and adds the group.
                foreach (Node existingGroup in this.model.Nodes)
                {
                    if (existingGroup.Text != group)
                    {
                        continue;
                    }
                    groupNode = existingGroup;
                    break;
                }
                if (groupNode.Text == "")
                {
                    groupNode = new Node();
                    groupNode.Text = group;
                    groupNode.Image = ExtHelper.images.Images[1];
                    this.model.Nodes.Add(groupNode);
                }
                Node extNode = new Node();
                foreach (Node existingExt in groupNode.Nodes)
                {
                    if (existingExt.Text != key)
                    {
                        continue;
                    }
                    extNode = existingExt;
                    break;
                }
                if (extNode.Text == "")
                {
                    extNode = new Node();
                    extNode.Text = key;
                    // CreateSignatureList reads this lowercased tag into ExtList.
                    extNode.Tag = key.ToLower();
                    extNode.Image = image;
                    groupNode.Nodes.Add(extNode);
                }
                string typeName = Constants.Settings_FileDescription;
                if (sig.filetype != "")
                {
                    typeName = sig.filetype;
                }
                Node leaf = new Node();
                // The int Tag is what marks this node as a signature leaf for CreateSignatureList.
                leaf.Tag = sig.ID;
                // The label keeps the extension's original casing, while grouping uses the
                // lowercased key.
                leaf.Text = $"{typeName} [{sig.extension}]";
                leaf.Image = image;
                if (sig.Enabled || checkAll)
                {
                    leaf.CheckState = CheckState.Checked;
                }
                extNode.Nodes.Add(leaf);
                // Recomputes the extension and group states after each leaf, so loaded parents
                // show Checked, Unchecked or Indeterminate to match the stored selection.
                this.CheckParrent(leaf);
            }
        }
    }
}
