// Stand-in for the multi-column tree control library (namespaces _explorer.Tree and
// _explorer.Tree.NodeControls), which no registry serves. Written from its callers: the drive
// tree, the found-files tree and the file-type trees. Only the members the program uses.
// This file: the model (TreeModel, Node), the view nodes, paths, event arguments and columns.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace _explorer.Tree
{
    [Flags]
    public enum GridLineStyle
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        HorizontalAndVertical = 3
    }

    public enum ImageScaleMode
    {
        /// <summary>The image is drawn at its own size and cut at the cell.</summary>
        Clip
    }

    /// <summary>
    /// Plain tree model: a list of top-level nodes. While no view shows it, it does no UI work,
    /// so it can be built on a worker thread.
    /// </summary>
    public class TreeModel
    {
        /// <summary>The view that shows this model, or null while detached.</summary>
        internal TreeViewAdv View;

        public TreeModel()
        {
            Nodes = new Node.NodeList(null, this);
        }

        public Collection<Node> Nodes { get; private set; }
    }

    /// <summary>
    /// Model node. Top-level nodes have no Parent. Changes are passed at once to the view that
    /// shows the model.
    /// </summary>
    public class Node
    {
        private string _text;
        private Image _image;
        private CheckState _checkState;

        /// <summary>The model holding this node as a top-level node.</summary>
        private TreeModel _model;
        private NodeList _owner;

        public Node()
            : this("")
        {
        }

        /// <summary>Stores the text without the virtual setter, which a subclass may guard.</summary>
        public Node(string text)
        {
            _text = text;
            Nodes = new NodeList(this, null);
        }

        public virtual string Text
        {
            get { return _text; }
            set { _text = value; Changed(); }
        }

        public object Tag { get; set; }

        public Image Image
        {
            get { return _image; }
            set { _image = value; Changed(); }
        }

        public CheckState CheckState
        {
            get { return _checkState; }
            set { _checkState = value; Changed(); }
        }

        public Collection<Node> Nodes { get; private set; }

        public Node Parent { get; private set; }

        /// <summary>The view showing the model this node belongs to, or null.</summary>
        internal TreeViewAdv View
        {
            get
            {
                Node n = this;
                while (n.Parent != null)
                    n = n.Parent;
                return n._model != null ? n._model.View : null;
            }
        }

        private void Changed()
        {
            TreeViewAdv view = View;
            if (view != null)
                view.OnNodeChanged();
        }

        /// <summary>Child list of a node or of a model; reports inserts and removes to the view.</summary>
        internal sealed class NodeList : Collection<Node>
        {
            private readonly Node _parent;
            private readonly TreeModel _model;

            public NodeList(Node parent, TreeModel model)
            {
                _parent = parent;
                _model = model;
            }

            private TreeViewAdv View
            {
                get { return _model != null ? _model.View : _parent.View; }
            }

            protected override void InsertItem(int index, Node item)
            {
                // A node already held elsewhere is moved.
                if (item._owner != null)
                {
                    int old = item._owner.IndexOf(item);
                    if (item._owner == this && old < index)
                        index--;
                    item._owner.RemoveAt(old);
                }
                base.InsertItem(index, item);
                item._owner = this;
                item.Parent = _parent;
                item._model = _model;
                TreeViewAdv view = View;
                if (view != null)
                    view.OnNodeInserted(_parent, index, item);
            }

            protected override void RemoveItem(int index)
            {
                Node item = this[index];
                TreeViewAdv view = View;
                base.RemoveItem(index);
                Detach(item);
                if (view != null)
                    view.OnNodeRemoved(_parent, index);
            }

            protected override void ClearItems()
            {
                TreeViewAdv view = View;
                foreach (Node item in this)
                    Detach(item);
                base.ClearItems();
                if (view != null)
                    view.OnNodesCleared(_parent);
            }

            protected override void SetItem(int index, Node item)
            {
                RemoveItem(index);
                InsertItem(index, item);
            }

            private static void Detach(Node item)
            {
                item._owner = null;
                item.Parent = null;
                item._model = null;
            }
        }
    }

    /// <summary>
    /// A node as the view shows it. Tag is the model Node; the view's Root has Tag null and is
    /// the Parent of the top-level nodes.
    /// </summary>
    public class TreeNodeAdv
    {
        internal readonly TreeViewAdv Tree;
        internal readonly List<TreeNodeAdv> Nodes = new List<TreeNodeAdv>();
        internal bool Expanded;
        /// <summary>Row index from the last layout; checked against the row list before use.</summary>
        internal int Row = -1;

        internal TreeNodeAdv(TreeViewAdv tree, TreeNodeAdv parent, object tag)
        {
            Tree = tree;
            Parent = parent;
            Tag = tag;
            Children = Nodes.AsReadOnly();
        }

        public object Tag { get; private set; }

        public TreeNodeAdv Parent { get; private set; }

        public ReadOnlyCollection<TreeNodeAdv> Children { get; private set; }

        /// <summary>Root is 0, top-level nodes are 1.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (TreeNodeAdv p = Parent; p != null; p = p.Parent)
                    level++;
                return level;
            }
        }

        public bool IsSelected
        {
            get { return Tree.SelectedNode == this; }
            set
            {
                if (value)
                    Tree.SelectedNode = this;
                else if (Tree.SelectedNode == this)
                    Tree.SelectedNode = null;
            }
        }

        /// <summary>Raises Expanding (synchronously) and opens the node; no-op if already open.</summary>
        public void Expand()
        {
            Tree.SetExpanded(this, true);
        }

        internal void Collapse()
        {
            Tree.SetExpanded(this, false);
        }

        public void ExpandAll()
        {
            Expand();
            foreach (TreeNodeAdv child in Nodes.ToArray())
                child.ExpandAll();
        }

        internal void CollapseAll()
        {
            foreach (TreeNodeAdv child in Nodes)
                child.CollapseAll();
            if (Parent != null)
                Expanded = false;
        }
    }

    /// <summary>Path of model nodes from a top-level node down to LastNode.</summary>
    public class TreePath
    {
        public TreePath(object[] fullPath)
        {
            FullPath = fullPath;
        }

        public object[] FullPath { get; private set; }

        public object LastNode
        {
            get { return FullPath.Length > 0 ? FullPath[FullPath.Length - 1] : null; }
        }

        internal static TreePath Of(Node node)
        {
            List<object> path = new List<object>();
            for (Node n = node; n != null; n = n.Parent)
                path.Insert(0, n);
            return new TreePath(path.ToArray());
        }
    }

    public class TreePathEventArgs : EventArgs
    {
        public TreePathEventArgs(TreePath path)
        {
            Path = path;
        }

        public TreePath Path { get; private set; }
    }

    public class TreeViewAdvEventArgs : EventArgs
    {
        public TreeViewAdvEventArgs(TreeNodeAdv node)
        {
            Node = node;
        }

        public TreeNodeAdv Node { get; private set; }
    }

    /// <summary>A column of the view, shown with a header when UseColumns is set.</summary>
    public class TreeColumn : Component
    {
        public TreeColumn()
        {
            Header = "";
            Width = 50;
        }

        public string Header { get; set; }
        public int Width { get; set; }
        public int MinColumnWidth { get; set; }
        public HorizontalAlignment TextAlign { get; set; }
        public SortOrder SortOrder { get; set; }
        public bool Sortable { get; set; }
        public string TooltipText { get; set; }

        internal int ActualWidth
        {
            get { return Math.Max(Width, MinColumnWidth); }
        }
    }
}
