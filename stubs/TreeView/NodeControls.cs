// Stand-in for the multi-column tree control library (namespaces _explorer.Tree and
// _explorer.Tree.NodeControls), which no registry serves. Written from its callers.
// This file: the parts drawn in each row (check box, icon, text), bound to model node
// properties by name through reflection.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace _explorer.Tree.NodeControls
{
    /// <summary>
    /// Common base of the row parts. DataPropertyName names a property of the model node; a
    /// node type without that property shows nothing.
    /// </summary>
    public abstract class NodeControl : Component
    {
        private Type _type;
        private PropertyInfo _property;

        public TreeColumn ParentColumn { get; set; }
        public int LeftMargin { get; set; }
        public string DataPropertyName { get; set; }

        internal abstract int GetWidth(TreeNodeAdv node, Font font);

        internal abstract void Draw(Graphics g, Rectangle r, TreeNodeAdv node, TreeViewAdv tree, bool selected);

        internal object GetValue(TreeNodeAdv node)
        {
            PropertyInfo p = Property(node.Tag);
            return p != null && p.CanRead ? p.GetValue(node.Tag, null) : null;
        }

        internal void SetValue(TreeNodeAdv node, object value)
        {
            PropertyInfo p = Property(node.Tag);
            if (p != null && p.CanWrite)
                p.SetValue(node.Tag, value, null);
        }

        private PropertyInfo Property(object item)
        {
            if (item == null || string.IsNullOrEmpty(DataPropertyName))
                return null;
            if (item.GetType() != _type)
            {
                _type = item.GetType();
                _property = _type.GetProperty(DataPropertyName);
            }
            return _property;
        }
    }

    public class NodeCheckBox : NodeControl
    {
        internal const int BoxSize = 13;

        public NodeCheckBox()
        {
            EditEnabled = true;
        }

        public bool ThreeState { get; set; }
        public bool EditEnabled { get; set; }

        /// <summary>Raised after a click has written the next state to the node.</summary>
        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        internal CheckState GetState(TreeNodeAdv node)
        {
            object value = GetValue(node);
            // A property that holds a bool reads as Unchecked in this stub, even when it is true;
            // the library's check box shows a true bool as Checked and a false one as Unchecked.
            return value is CheckState ? (CheckState)value : CheckState.Unchecked;
        }

        /// <summary>Unchecked, Checked, Indeterminate (if ThreeState), Unchecked.</summary>
        internal void Toggle(TreeNodeAdv node)
        {
            CheckState state = GetState(node);
            if (state == CheckState.Unchecked)
                state = CheckState.Checked;
            else if (state == CheckState.Checked && ThreeState)
                state = CheckState.Indeterminate;
            else
                state = CheckState.Unchecked;
            SetValue(node, state);
            if (CheckStateChanged != null)
                CheckStateChanged(this, new TreePathEventArgs(TreePath.Of(node.Tag as Node)));
        }

        internal override int GetWidth(TreeNodeAdv node, Font font)
        {
            return BoxSize;
        }

        internal override void Draw(Graphics g, Rectangle r, TreeNodeAdv node, TreeViewAdv tree, bool selected)
        {
            Rectangle box = new Rectangle(r.X, r.Y + (r.Height - BoxSize) / 2, BoxSize - 1, BoxSize - 1);
            g.FillRectangle(SystemBrushes.Window, box);
            g.DrawRectangle(SystemPens.ControlDark, box);
            CheckState state = GetState(node);
            if (state == CheckState.Checked)
            {
                using (Pen pen = new Pen(SystemColors.ControlText, 2))
                {
                    g.DrawLines(pen, new Point[] {
                        new Point(box.X + 3, box.Y + 6), new Point(box.X + 5, box.Y + 9), new Point(box.X + 10, box.Y + 3) });
                }
            }
            else if (state == CheckState.Indeterminate)
            {
                g.FillRectangle(Brushes.Gray, box.X + 3, box.Y + 3, box.Width - 5, box.Height - 5);
            }
        }
    }

    public class NodeIcon : NodeControl
    {
        public ImageScaleMode ScaleMode { get; set; }

        internal override int GetWidth(TreeNodeAdv node, Font font)
        {
            Image image = GetValue(node) as Image;
            return image != null ? image.Width : 0;
        }

        internal override void Draw(Graphics g, Rectangle r, TreeNodeAdv node, TreeViewAdv tree, bool selected)
        {
            Image image = GetValue(node) as Image;
            if (image != null)
                g.DrawImage(image, new Rectangle(r.X, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height));
        }
    }

    public class NodeTextBox : NodeControl
    {
        public bool IncrementalSearchEnabled { get; set; }
        public StringTrimming Trimming { get; set; }
        public HorizontalAlignment TextAlign { get; set; }

        /// <summary>Raised before the text of a row is drawn; the handler may change the font.</summary>
        public event EventHandler<DrawEventArgs> DrawText;

        internal string GetText(TreeNodeAdv node)
        {
            object value = GetValue(node);
            return value != null ? value.ToString() : "";
        }

        internal override int GetWidth(TreeNodeAdv node, Font font)
        {
            return TextRenderer.MeasureText(GetText(node), font, Size.Empty, TextFormatFlags.NoPrefix).Width;
        }

        internal override void Draw(Graphics g, Rectangle r, TreeNodeAdv node, TreeViewAdv tree, bool selected)
        {
            string text = GetText(node);
            Font font = tree.Font;
            if (DrawText != null)
            {
                DrawEventArgs e = new DrawEventArgs(node, font);
                DrawText(this, e);
                font = e.Font ?? tree.Font;
            }
            TextFormatFlags flags = TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            if (Trimming != StringTrimming.None)
                flags |= TextFormatFlags.EndEllipsis;
            if (TextAlign == HorizontalAlignment.Right)
                flags |= TextFormatFlags.Right;
            else if (TextAlign == HorizontalAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            if (selected && !tree.FullRowSelect)
            {
                int width = Math.Min(r.Width, TextRenderer.MeasureText(text, font, Size.Empty, TextFormatFlags.NoPrefix).Width);
                int x = TextAlign == HorizontalAlignment.Right ? r.Right - width : r.X;
                g.FillRectangle(tree.SelectionBrush, x, r.Y, width, r.Height);
            }
            TextRenderer.DrawText(g, text, font, r, selected ? tree.SelectionTextColor : tree.ForeColor, flags);
        }
    }

    /// <summary>Shown by the original while a node loads; expanding here is synchronous, so it draws nothing.</summary>
    public class ExpandingIcon : NodeControl
    {
        internal override int GetWidth(TreeNodeAdv node, Font font)
        {
            return 0;
        }

        internal override void Draw(Graphics g, Rectangle r, TreeNodeAdv node, TreeViewAdv tree, bool selected)
        {
        }
    }

    public class DrawEventArgs : EventArgs
    {
        public DrawEventArgs(TreeNodeAdv node, Font font)
        {
            Node = node;
            Font = font;
        }

        public TreeNodeAdv Node { get; private set; }

        /// <summary>The font the text is drawn with; starts as the tree's font.</summary>
        public Font Font { get; set; }
    }
}
