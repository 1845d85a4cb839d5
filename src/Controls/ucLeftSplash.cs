using System.Drawing;
using System.Windows.Forms;

namespace FileRecoveryWizard.Controls
{
    /// <summary>
    /// The picture strip at the left of the main window: wide on the welcome, registration and
    /// finish steps, narrow on the others.
    /// </summary>
    public class ucLeftSplash : PictureBox
    {
        public ucLeftSplash()
        {
            Dock = DockStyle.Fill;
            BackColor = Color.SteelBlue;
            SizeMode = PictureBoxSizeMode.CenterImage;
        }

        public void SetSize(bool wide)
        {
            Image = wide ? GetCondition.GetBigIcon() : null;
        }
    }
}
