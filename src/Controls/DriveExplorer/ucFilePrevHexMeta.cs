/*
 * Keeps this control visible only while its tab strip holds controls: adding one to paneltab shows
 * it, and removing the last one hides it. The docking button's icon follows the saved explorer
 * location setting whenever settings are loaded.
 */
using System.Drawing;
using System.Windows.Forms;


using FileRecoveryWizard.Classes;
namespace FileRecoveryWizard.Controls.DriveExplorer
{
    public partial class ucFilePrevHexMeta : UserControl
    {
        #region Construcor
        public ucFilePrevHexMeta()
        {
            InitializeComponent();
            // Without loaded settings, the vertical-split icon set in the designer stays.
            if (Settings.settings != null)
                if (Settings.settings._drvExplorerLocation)
                    btnDocking.Image = Properties.Resources.window_split_hor;
                else
                    btnDocking.Image = Properties.Resources.window_split_ver;
        }

        #endregion

        #region Panel Tab
        private void paneltab_ControlAdded(object sender, ControlEventArgs e)
        {
            if (paneltab.Controls.Count > 0)
            {
                this.Show();
            }
        }

        private void paneltab_ControlRemoved(object sender, ControlEventArgs e)
        {
            if (paneltab.Controls.Count == 0)
            {
                this.Hide();
            }
        }
        #endregion

    }
}
