/*
 * Builds the main wizard window in code and hands page navigation to a Wizard object. The
 * constructor publishes the form through the static myForm and lays out the controls. Only then
 * does it create the static wizard and set Step to 1. Back and Next only decrement or increment
 * Step. Closing asks for confirmation when ConfirmAppExit is set. After the window has closed,
 * dispose is raised before the base FormClosed event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FileRecoveryWizard.Classes;
using FileRecoveryWizard.Controls;

namespace FileRecoveryWizard
{
    /// <summary>
    /// The main window: the step name on top, the splash strip on the left, the current step in
    /// the middle, and the bottom text with Back, Next and Close below.
    /// </summary>
    public class frmMain : Form
    {
        public static frmMain myForm;
        public static Wizard wizard;
        public Log mylog = new Log();

        public Panel pnlSplash;
        public ucLeftSplash leftSplash1;
        public ucStepName StepName;
        public ucBottomText BottomText;
        public Panel pnlContent;
        public Button btnBack;
        public Button btnNext;
        public Button btnClose;
        public ImageList imageListTreeView;
        private Panel pnlBottom;

        /// <summary>Raised when the main window closes.</summary>
        public event EventHandler dispose;

        public frmMain()
        {
            // Set first, so frmMain.myForm already refers to this form while InitializeComponent
            // and the Wizard constructor run.
            myForm = this;
            InitializeComponent();
            // The title shows the registered name when the registration status is ok, and the
            // trial text otherwise.
            Text = Settings.DemoN == Settings.RegStatus.ok ? String.Format(Constants.regName, Settings.ProgrammName, Constants.regNameJ) : String.Format(Constants.Registration_Trial, Settings.ProgrammName);
            Icon = GetCondition.GetIcon();
            btnBack.Text = Constants.wBack;
            btnNext.Text = Constants.wNext;
            btnClose.Text = Constants.wClose1;
            // Fills the image list with 13 empty 16×16 bitmaps, so image indexes 0 to 12 exist.
            for (int i = 0; i < 13; i++)
                imageListTreeView.Images.Add(new Bitmap(16, 16));
            wizard = new Wizard();
            // The wizard is created only after every control exists, and Step 1 is set right away.
            wizard.Step = 1;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            wizard.Step--;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            wizard.Step++;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Because of short-circuit evaluation, no message box appears when ConfirmAppExit is
            // off. Any answer other than OK cancels the close.
            if (Settings.settings.ConfirmAppExit
                && MessageBox.Show(this, Constants.w158, Constants.w157, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // An event with no handlers is null, hence the check before raising it.
            if (dispose != null)
                dispose(this, EventArgs.Empty);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Controls dock in the reverse of the order they were added. pnlBottom, added last, takes
        /// the full-width bottom strip first. pnlSplash then takes the left edge above it, StepName
        /// the top to its right, and pnlContent, added first, fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlSplash = new Panel();
            this.leftSplash1 = new ucLeftSplash();
            this.StepName = new ucStepName();
            this.BottomText = new ucBottomText();
            this.pnlContent = new Panel();
            this.pnlBottom = new Panel();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnClose = new Button();
            this.imageListTreeView = new ImageList();
            this.SuspendLayout();
            this.pnlSplash.Dock = DockStyle.Left;
            this.pnlSplash.Controls.Add(this.leftSplash1);
            this.StepName.Dock = DockStyle.Top;
            this.BottomText.Dock = DockStyle.Top;
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Size = new Size(794, 80);
            this.btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnBack.Location = new Point(493, 44);
            this.btnBack.Size = new Size(90, 25);
            this.btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnNext.Location = new Point(589, 44);
            this.btnNext.Size = new Size(90, 25);
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.Location = new Point(692, 44);
            this.btnClose.Size = new Size(90, 25);
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.pnlBottom.Controls.Add(this.btnBack);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Controls.Add(this.BottomText);
            this.imageListTreeView.ColorDepth = ColorDepth.Depth32Bit;
            this.ClientSize = new Size(794, 560);
            this.MinimumSize = new Size(700, 500);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.StepName);
            this.Controls.Add(this.pnlSplash);
            this.Controls.Add(this.pnlBottom);
            this.Name = "frmMain";
            this.ResumeLayout(false);
        }
    }
}
