/*
 * A tab button for a tab strip, holding an icon, a caption, a close box and a separator. Its
 * tabContent is shown inside tabPageParent when the tab takes focus. Tabs in the same parent share
 * state through that parent's Controls: focusing one unfocuses every other ucTab there, SetBorder
 * gives each separator a 3D border except the last tab's, and closing a tab moves focus to another
 * ucTab before disposing it. The owner sets tabPageParent and tabContent and adds the tab to its
 * strip before setting fFocus, because while Parent is null the setter only stores the flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using FileRecoveryWizard.Properties;

namespace FileRecoveryWizard.Controls
{
    public class ucTab : UserControl
    {
        #region PROPERTIES
        
        /// <summary>
        /// Windows message id for background erase requests; WndProc answers it without passing it
        /// on.
        /// </summary>
        private const int WM_ERASEBKGND = 0x14;
        private bool _closeVisible = true;
        public bool CloseVisible
        {
            get { return _closeVisible; }
            set
            {
                _closeVisible = value;
                btnClose.Visible = _closeVisible;
            }
        }

        private Image _Ico;
        public Image Ico
        {
            get { return _Ico; }
            set
            {
                _Ico = value;
                pictureBox1.Image = _Ico;
            }
        }

        public Control tabPageParent { get; set; }
        public Control tabContent { get; set; }

        public event EventHandler FocusChange;
        public event EventHandler LostFocus;

        private string _myText = "";
        public string MyText
        {
            get { return _myText; }
            set
            {
                _myText = value;
                lblText.Text = _myText;
            }
        }

        private bool _fFocus;

        private delegate void SetBorderD();

        /// <summary>
        /// Replaces whatever tabPageParent holds with tabContent; off the UI thread it re-invokes
        /// itself through tabPageParent.Invoke, so tabPageParent must be non-null.
        /// </summary>
        private void SettabPageParent()
        {
            if (tabPageParent.InvokeRequired)
            {
                SettabPageParentD d =
                    new SettabPageParentD(SettabPageParent);
                tabPageParent.Invoke(d, new object[0]);
            }
            else
            {
                tabPageParent.Controls.Clear();
                tabPageParent.Controls.Add(tabContent);
            }
            Thread.Sleep(TimeSpan.FromTicks(1));
        }

        /// <summary>
        /// With Parent set, true highlights this tab, unfocuses other ucTab siblings, raises
        /// FocusChange and shows tabContent if it isn't already shown; when it is, the setter
        /// returns before refreshing separators. False raises LostFocus.
        /// </summary>
        public bool fFocus
        {
            get { return _fFocus; }
            set
            {
                _fFocus = value;

                if (fFocus && Parent != null)
                {
                    panelCh.BackColor = SystemColors.ControlLightLight;
                    lblText.ForeColor = SystemColors.ControlText;
                    //Unvisit all
                    foreach (Control c in Parent.Controls)
                    {
                        // An exact type match, so subclasses of ucTab in the same parent are left
                        // as they are.
                        if (c.GetType() == GetType())
                        {
                            // Setting the sibling's fFocus to false runs its setter, which raises
                            // that sibling's LostFocus and refreshes separators.
                            if (c != this)
                            {
                                ((ucTab) c).fFocus = false;
                                ((ucTab) c).panelCh.BackColor = SystemColors.Control;
                                ((ucTab) c).lblText.ForeColor = SystemColors.ControlText;
                            }
                        }
                    }
                    if (FocusChange != null)
                    {
                        FocusChange(this, new EventArgs());
                    }
                    if (tabPageParent != null)
                    {
                        if (value && tabContent != null)
                        {
                            if (!tabPageParent.Contains(tabContent))
                            {
                                SettabPageParent();
                            } else
                            {
                                return;
                            }
                        }
                    }
                }
                else if (!fFocus && Parent != null)
                {
                    if (LostFocus != null)
                    {
                        LostFocus(this, new EventArgs());
                    }
                }
                SeparatorSetVisible();
            }
        }

        /// <summary>
        /// For each tab in Parent, label1 gets Fixed3D unless the tab is the last control in the
        /// collection; with tabs at indices 0, 1 and 2, tabs 0 and 1 show the border and 2 does
        /// not. Every child of Parent is cast to ucTab.
        /// </summary>
        private void SetBorder()
        {
            if (Parent.InvokeRequired)
            {
                SetBorderD d =
                    new SetBorderD(SetBorder);
                Parent.Invoke(d, new object[0]);
            }
            else
            {
                foreach (ucTab c in Parent.Controls)
                {
                    if (c.Parent != null)
                    {
                        var ind = c.Parent.Controls.IndexOf(c);
                        if (ind != c.Parent.Controls.Count - 1)
                        {
                            c.label1.BorderStyle = BorderStyle.Fixed3D;
                        }
                        else
                        {
                            c.label1.BorderStyle = BorderStyle.None;
                        }
                    }
                }
            }
            Thread.Sleep(TimeSpan.FromTicks(1));
        }

        private void SeparatorSetVisible()
        {
            if (Parent == null) return;
            // set border to all controls in parent control's collection
            SetBorder();
        }

        /// <summary>
        /// When the last of several tabs loses its handle, the tab before it becomes last, so its
        /// separator border is cleared.
        /// </summary>
        protected override void DestroyHandle()
        {
            if (Parent != null)
            {
                if (Parent.Controls.Count - 1 == Parent.Controls.IndexOf(this) &&
                    Parent.Controls.Count > 1)
                {
                    var h = (ucTab) Parent.Controls[Parent.Controls.IndexOf(this) - 1];
                    h.label1.BorderStyle = BorderStyle.None;
                }
            }
            base.DestroyHandle();
        }

        #endregion

        #region CONSTRUCTORS

        public ucTab()
        {
            InitializeComponent();
            Resize += ucTab_Resize;
        }

        private void ucTab_Resize(object sender, EventArgs e)
        {
            panelCh.Update();
        }

        private bool drawBorder;

        #endregion

        private void ucTab_MouseEnter(object sender, EventArgs e)
        {
            btnClose.Image = Resources.error;
            lblText.ForeColor = SystemColors.ControlText;
        }

        /// <summary>
        /// Restores colours from the focus state, since hovering may have changed them.
        /// </summary>
        private void ucTab_MouseLeave(object sender, EventArgs e)
        {
            btnClose.Image = Resources.error_gray;
            if (fFocus)
            {
                panelCh.BackColor = SystemColors.ControlLightLight;
                lblText.ForeColor = SystemColors.ControlText;
            }
            else
            {
                panelCh.BackColor = SystemColors.Control;
                lblText.ForeColor = SystemColors.ControlText;
            }
        }

        private void ucTab_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicks on the panel, caption and icon all route here: the tab takes focus, raises its
        /// own Click and repaints.
        /// </summary>
        private void panelCh_Click(object sender, EventArgs e)
        {
            fFocus = true;
            InvokeOnClick(this, new EventArgs());
            Refresh();
        }

        public void DisposeButton()
        {
            _DisposeButton(this);
        }

        public void DisposeButton(ucTab thisTab)
        {
            _DisposeButton(thisTab);
        }

        /// <summary>
        /// Finds the first other ucTab in the same parent, focuses it and disposes thisTab; with no
        /// such sibling it only disposes. Disposal raises Disposed, which owners use to clean up.
        /// </summary>
        public  void _DisposeButton(ucTab thisTab)
        {
            if (thisTab.Parent != null)
            {
                foreach (var sibling in thisTab.Parent.Controls)
                {
                    if (sibling.GetType() == thisTab.GetType())
                    {
                        if (sibling != thisTab)
                        {
                            ((ucTab) sibling).fFocus = true;

                            panelCh.BackColor = SystemColors.ControlLightLight;
                            lblText.ForeColor = SystemColors.ControlText;

                            thisTab.Dispose();
                            return;
                        }
                    }
                }
            }
             thisTab.Dispose();
        
        }

        public void btnClose_Click(object sender, EventArgs e)
        {
            DisposeButton();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        private void panelCh_Paint(object sender, PaintEventArgs e)
        {
            if (fFocus)
            {
                e.Graphics.DrawLine(Pens.Gray, 0, Height, 0, 0);
                e.Graphics.DrawLine(Pens.Gray, 0, 0, Width - 8, 0);
                e.Graphics.DrawLine(Pens.Gray, Width - 8, 0, Width - 8, Height);
                e.Graphics.DrawLine(Pens.Gray, Width - 8, Height - 5, 0, Height - 5);
            }
        }



        private void ucTab_ParentChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only WM_ERASEBKGND is cut short; every other message goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ERASEBKGND)
            {
                m.Result = IntPtr.Zero;
                return;
            }
            base.WndProc(ref m);
        }

        private delegate void SettabPageParentD();

        private IContainer components;
        private Label label1;
        private Panel panel1;
        public Label lblText;
        public Panel panelCh;
        private PictureBox pictureBox1;
        private PictureBox btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panelCh fills the tab with icon, caption and close box docked left in that order, while
        /// panel1 is a 5-pixel spacer and label1 a 2-pixel separator docked right.
        /// </summary>
        private void InitializeComponent()
        {
            lblText = new Label();
            panelCh = new Panel();
            btnClose = new PictureBox();
            pictureBox1 = new PictureBox();
            label1 = new Label();
            panel1 = new Panel();
            panelCh.SuspendLayout();
            ((ISupportInitialize) btnClose).BeginInit();
            ((ISupportInitialize) pictureBox1).BeginInit();
            SuspendLayout();
            // lblText
            lblText.AutoSize = true;
            lblText.Dock = DockStyle.Left;
            lblText.Location = new Point(21, 1);
            lblText.MinimumSize = new Size(0, 20);
            lblText.Name = "lblText";
            lblText.Padding = new Padding(2, 0, 7, 0);
            lblText.Size = new Size(44, 20);
            lblText.TabIndex = 0;
            lblText.Text = "label1";
            lblText.TextAlign = ContentAlignment.MiddleLeft;
            lblText.Click += panelCh_Click;
            lblText.MouseEnter += ucTab_MouseEnter;
            lblText.MouseLeave += ucTab_MouseLeave;
            // panelCh
            panelCh.AutoSize = true;
            panelCh.Controls.Add(btnClose);
            panelCh.Controls.Add(lblText);
            panelCh.Controls.Add(pictureBox1);
            panelCh.Cursor = Cursors.Arrow;
            panelCh.Dock = DockStyle.Fill;
            panelCh.Location = new Point(0, 2);
            panelCh.MinimumSize = new Size(0, 23);
            panelCh.Name = "panelCh";
            panelCh.Padding = new Padding(5, 1, 5, 1);
            panelCh.Size = new Size(86, 23);
            panelCh.TabIndex = 1;
            panelCh.Click += panelCh_Click;
            panelCh.Paint += panelCh_Paint;
            panelCh.MouseEnter += ucTab_MouseEnter;
            panelCh.MouseLeave += ucTab_MouseLeave;
            // btnClose
            btnClose.Cursor = Cursors.Hand;
            btnClose.Dock = DockStyle.Left;
            btnClose.Image = Resources.error_gray;
            btnClose.Location = new Point(65, 1);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(16, 21);
            btnClose.SizeMode = PictureBoxSizeMode.CenterImage;
            btnClose.TabIndex = 2;
            btnClose.TabStop = false;
            btnClose.Click += btnClose_Click;
            btnClose.MouseEnter += ucTab_MouseEnter;
            btnClose.MouseLeave += ucTab_MouseLeave;
            // pictureBox1
            pictureBox1.Dock = DockStyle.Left;
            pictureBox1.Image = Resources.monitor;
            pictureBox1.Location = new Point(5, 1);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 21);
            pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            pictureBox1.Click += panelCh_Click;
            pictureBox1.MouseEnter += ucTab_MouseEnter;
            pictureBox1.MouseLeave += ucTab_MouseLeave;
            // label1
            label1.BorderStyle = BorderStyle.Fixed3D;
            label1.Dock = DockStyle.Right;
            label1.Location = new Point(91, 2);
            label1.Margin = new Padding(6, 3, 6, 3);
            label1.Name = "label1";
            label1.Size = new Size(2, 23);
            label1.TabIndex = 2;
            // panel1
            panel1.AutoSize = true;
            panel1.Dock = DockStyle.Right;
            panel1.Location = new Point(86, 2);
            panel1.MinimumSize = new Size(5, 5);
            panel1.Name = "panel1";
            panel1.Size = new Size(5, 23);
            panel1.TabIndex = 3;
            // ucTab
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(panelCh);
            Controls.Add(panel1);
            Controls.Add(label1);
            Cursor = Cursors.Arrow;
            DoubleBuffered = true;
            Margin = new Padding(3, 0, 0, 0);
            MinimumSize = new Size(0, 23);
            Name = "ucTab";
            Padding = new Padding(0, 2, 0, 2);
            Size = new Size(93, 27);
            Load += ucTab_Load;
            ParentChanged += ucTab_ParentChanged;
            panelCh.ResumeLayout(false);
            panelCh.PerformLayout();
            ((ISupportInitialize) btnClose).EndInit();
            ((ISupportInitialize) pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

    }
}
