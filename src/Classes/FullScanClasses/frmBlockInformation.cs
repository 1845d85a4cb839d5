using System;
using System.Drawing;
using System.Windows.Forms;
using RenveTec.FullScan;
using TestEDT;

namespace FileRecoveryWizard.Classes.FullScanClasses
{
    /// <summary>
    /// Shows one block of the deep-scan map: its sectors, whether it is free, and the files the
    /// scan found starting in it.
    /// </summary>
    public class frmBlockInformation : Form
    {
        private Label lblSectors = new Label();
        private Label lblFiles = new Label();
        private ListView lvFiles = new ListView();
        private Button btnClose = new Button();

        public frmBlockInformation(FileSystem fs, ulong block)
        {
            BlockInfo info = fs.BlocksInfo[block];
            // The last block may hold fewer sectors than the others.
            ulong first = block * fs.SectorsInBlock;
            ulong last = Math.Min(first + fs.SectorsInBlock, fs.TotalSectors) - 1;
            // The scan may still add files to the block, so a copy is listed.
            LostFileInfo[] files = info.Files.ToArray();

            // The size comes first: the anchored controls keep their distances to the edges.
            ClientSize = new Size(400, 261);
            Text = string.Format(Constants.FullScan_BlockInformation, block);
            lblSectors.Text = string.Format(Constants.FullScan_BlockSector, first, last, last - first + 1);
            lblFiles.Text = info.IsFree ? Constants.FullScan_Free
                : files.Length > 0 ? string.Format(Constants.FullScan_Files, files.Length) : Constants.FullScan_PartitionTable;
            lblSectors.AutoSize = lblFiles.AutoSize = true;
            lblSectors.Location = new Point(12, 12);
            lblFiles.Location = new Point(12, 34);

            lvFiles.View = View.Details;
            lvFiles.FullRowSelect = true;
            lvFiles.Location = new Point(12, 56);
            lvFiles.Size = new Size(376, 160);
            lvFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lvFiles.Columns.Add(Constants.FullScan_clmFile, 240);
            lvFiles.Columns.Add(Constants.FullScan_clmSectot, 110);
            foreach (LostFileInfo file in files)
                lvFiles.Items.Add(new ListViewItem(new string[] { file.FileName, file.SectorNumber.ToString() }));

            btnClose.Text = Constants.FullScan_btnClose;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(313, 226);
            btnClose.Size = new Size(75, 23);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            Controls.AddRange(new Control[] { lblSectors, lblFiles, lvFiles, btnClose });
            CancelButton = btnClose;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
