/*
 * Shows the properties of one drive as a two-column name/value list, with the layout depending on
 * the runtime type of the object passed in. GenarateListView checks that type and hands the object
 * to one of three builders, for image, logical or physical drives. Each builder collects rows into
 * a local list: bold section headers, indented detail rows and empty spacer rows. It then swaps
 * the list's whole contents in one batch. All builders rely on the `bold` font and on the
 * designer-created list, so the parameterless constructor must run before any of them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace FileRecoveryWizard.Controls
{
    public partial class ucPhysDriveInfo : UserControl
    {
        private Font bold;

        public ucPhysDriveInfo()
        {
            InitializeComponent();
            // Built after InitializeComponent so it starts from the control's final Font; one
            // instance is shared by every header row of every later rebuild.
            bold = new Font(Font, FontStyle.Bold);

            // Replaces the designer's fixed column captions with text from Constants, so column 0
            // holds names and column 1 holds values.
            listView1.Columns[0].Text = Constants.DriveInfo_clmName;
            listView1.Columns[1].Text = Constants.DriveInfo_clmValue;
        }
        /// <summary>
        /// Chaining to this() creates the list and the bold font before GenarateListView fills the
        /// rows.
        /// </summary>
        public ucPhysDriveInfo(object drive):this()
        {
            GenarateListView(drive);
        }
        /// <summary>
        /// List view that the designer places in this control; it paints through a double buffer
        /// and skips background erasing to cut flicker when rows are replaced.
        /// </summary>
        public class FlickerFreeListView : ListView
        {
            private const int WM_ERASEBKGND = 0x14;

            public FlickerFreeListView()
            {
                this.DoubleBuffered = true;
            }

            protected override void WndProc(ref Message m)
            {
                // WM_ERASEBKGND is the Win32 erase-background message; returning early with a zero
                // result skips the base handler, so the default erase never runs before painting.
                if (m.Msg == WM_ERASEBKGND)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Picks a builder by exact runtime type: a subclass of the three types matches no branch
        /// and leaves the list as it was. A null drive throws on GetType, so callers must pass an
        /// object.
        /// </summary>
        public void GenarateListView(object drive)
        {
            if (drive.GetType() == typeof(PhysDrive)) _GenarateListView((PhysDrive)drive);
            if (drive.GetType() == typeof(LogicalDrive)) _GenarateListViewLogical(drive);
            if (drive.GetType() == typeof(ImageDrive)) _GenarateListViewImage(drive);
        }

        /// <summary>
        /// Builds the image-file view in four sections: identification, properties, geometry and
        /// state.
        /// </summary>
        public void _GenarateListViewImage(object drive)
        {
            ImageDrive d = drive as ImageDrive;

            // Rows go into a local list first, so the view is touched only once, at the end.
            List<ListViewItem> IVL = new List<ListViewItem>();

            // A one-element array leaves the value column blank for header rows. The headers share
            // one bold Font derived from the control's Font.
            ListViewItem tmp = new ListViewItem(new string[] { Constants.DriveInfo_ImageIdentificator });
            tmp.Font = bold;
            IVL.Add(tmp);

            // The four leading spaces indent detail rows under their bold section header.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Name, d.Name });
            IVL.Add(tmp);

            // If reading VolumeLabel throws, only this row is left out and the rest of the list is
            // still built.
            try
            {
                tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Volume, d.VolumeLabel });
                IVL.Add(tmp);
            }
            catch
            { 
            }
            
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_SysPath, d.SystemPath });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Category, d.Category.ToString() });
            IVL.Add(tmp);
            
            // A single empty text gives a blank spacer row between sections.
            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_Properties });
            tmp.Font = bold;
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TotalSpace, d.TotalSpace.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_DriveType, d.DriveTypeText });
            IVL.Add(tmp);

            // Date and time of DateCreated become two separate rows, each in the current culture's
            // short format.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_DateCreated, d.DateCreated.ToShortDateString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TimeCreated, d.DateCreated.ToShortTimeString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_FileSystem, d.FileSystem });
            IVL.Add(tmp);

            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_Geometry });
            tmp.Font = bold;
            IVL.Add(tmp);

            // Adds one when a partial sector remains; with integer fields, 1000 bytes at 512 bytes
            // per sector gives 1 + 1 = 2.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TotalSectors, (d.TotalSpace / d.BytesPerSector + ((d.TotalSpace % d.BytesPerSector) > 0 ? 1 : 0)).ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_BytesPerSector, d.BytesPerSector.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_ClasterSize, d.ClusterSize.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TotalClasters, d.TotalClusters.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_State });
            tmp.Font = bold;
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_State, d.IsReady ? Constants.DriveInfo_Ready : Constants.DriveInfo_NotReady });
            IVL.Add(tmp);

            // Clearing before AddRange means repeated calls replace the rows rather than add more;
            // suspending layout keeps the update to a single relayout.
            listView1.SuspendLayout();
            listView1.Items.Clear();
            listView1.Items.AddRange(IVL.ToArray());
            listView1.ResumeLayout();
        }

        /// <summary>
        /// Builds the volume view: identification, partition properties, geometry with sizes and
        /// counts, and ready state.
        /// </summary>
        public void _GenarateListViewLogical(object drive)
        {
            LogicalDrive d = drive as LogicalDrive;

            List<ListViewItem> IVL = new List<ListViewItem>();

            ListViewItem tmp = new ListViewItem(new string[] { Constants.DriveInfo_LogicalDiscIdent });
            tmp.Font = bold;
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Name, d.Name });
            IVL.Add(tmp);

            // A failing VolumeLabel read drops only this row.
            try
            {
                tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Volume, d.VolumeLabel });
                IVL.Add(tmp);
            }
            catch
            { 
                
            }
            
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_OSObject, d.VolumeGUID });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Category, d.Category.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Description, d.Description.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_SerialNumber, d.SerialNumber });
            IVL.Add(tmp);

            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_Properties });
            tmp.Font = bold;
            IVL.Add(tmp);

            // A failing FileSystem read drops only this row, so the properties section may start
            // with the partition structure.
            try
            {
                tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_FileSystem, d.FileSystem });
                IVL.Add(tmp);
            }
            catch
            { 
                
            }
            
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_PartitionStruct, d.PartitionStruct.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Boot, d.BootIndicator.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Rewrite, d.RewritePartition.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Recognized, d.RecognizedPartition.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_PartitionNumber, d.PartitionNumber.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_LogicalGeometry });
            tmp.Font = bold;
            IVL.Add(tmp);

            // The size format gets two arguments: the readable text from Utils.BytesToStr and the
            // raw byte count.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TotalVolumeSpace, string.Format(Constants.DriveInfo_SizeBytes, Utils.BytesToStr(d.TotalSpace), d.TotalSpace) });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TotalPartitionSpace, string.Format(Constants.DriveInfo_SizeBytes, Utils.BytesToStr(d.PartSpace), d.PartSpace) });
            IVL.Add(tmp);

            // Free bytes = free clusters × sectors per cluster × bytes per sector; for example,
            // 1000 × 8 × 512 = 4,096,000. The product is computed twice, once for the readable
            // text and once as the raw number.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_FreeSpace, string.Format(Constants.DriveInfo_SizeBytes, Utils.BytesToStr(d.NumberOfFreeClusters * d.SectorPerClaster * d.BytesPerSector), (d.NumberOfFreeClusters * d.SectorPerClaster * d.BytesPerSector)) });
            IVL.Add(tmp);

            try
            {
                // The second argument turns the byte offset into a sector index: 1,048,576 / 512 =
                // 2048. Any exception here, including from the division, drops only this row.
                tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_PartitionOffset, string.Format(Constants.DriveInfo_SizeSectors,  d.PartitionOffset, d.PartitionOffset / d.BytesPerSector) });
                IVL.Add(tmp);
            }
            catch
            {
                
            }
            
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TotalClasters, (d.TotalClusters).ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_VolumeSectors, d.TotalSectors.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_PartitionSectors, d.PartSectors.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_SectorsPerClaster, d.SectorPerClaster.ToString() });
            IVL.Add(tmp);

            // Unlike the image view, bytes per sector here is passed through Utils.BytesToStr
            // rather than shown as a bare number.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_BytesPerSector, Utils.BytesToStr(d.BytesPerSector) });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_HiddenSectors, d.HiddenSectors.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_LogicalDiskState });
            tmp.Font = bold;
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_State, d.IsReady ? Constants.DriveInfo_Ready : Constants.DriveInfo_NotReady });
            IVL.Add(tmp);

            listView1.SuspendLayout();
            listView1.Items.Clear();
            listView1.Items.AddRange(IVL.ToArray());
            listView1.ResumeLayout();
        }

        /// <summary>
        /// Builds the physical-device view: identification, media type, CHS-style geometry and the
        /// device's state text.
        /// </summary>
        public void _GenarateListView(PhysDrive drive)
        {
            List<ListViewItem> IVL = new List<ListViewItem>();
            
            ListViewItem tmp = new ListViewItem(new string[] { Constants.DriveInfo_DeviceIdentificator });
            tmp.Font = bold;
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_SysPath, drive.SystemPath });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Type, drive.Type.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Category, drive.Category.ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_DeviceNumber, drive.DeviceNumber });
            IVL.Add(tmp);

            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_Properties });
            tmp.Font = bold;
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_MediaType, drive.MediaType });
            IVL.Add(tmp);

            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_DeviceGeometry });
            tmp.Font = bold;
            IVL.Add(tmp);

            // Size is cast to long because Utils.BytesToStr takes that argument type here.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TotalSpace, Utils.BytesToStr((long)drive.Size) });
            IVL.Add(tmp);

            // No extra sector is added for a remainder here, unlike the image view's total.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Sectors, (drive.Size / drive.BytesPerSector).ToString() });
            IVL.Add(tmp);
             
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_Cylinders, (drive.TotalCylinders).ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_TracksPerCylinder, (drive.TracksPerCylinder).ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_SectorsPerTrack, (drive.SectorsPerTrack).ToString() });
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_BytesPerSector, Utils.BytesToStr((drive.BytesPerSector)) });
            IVL.Add(tmp);

            tmp = new ListViewItem("");
            IVL.Add(tmp);

            tmp = new ListViewItem(new string[] { Constants.DriveInfo_DeviceState });
            tmp.Font = bold;
            IVL.Add(tmp);

            // State is shown as the drive's own string, not mapped to the Ready/NotReady texts the
            // other two views use.
            tmp = new ListViewItem(new string[] { "    " + Constants.DriveInfo_State, drive.State});
            IVL.Add(tmp);

            listView1.SuspendLayout();
            listView1.Items.Clear();
            listView1.Items.AddRange(IVL.ToArray());
            listView1.ResumeLayout();

        }

        private void tabPage2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// The designer wires this to Load. Rows come only from GenarateListView, either through
        /// the one-argument constructor or a direct call.
        /// </summary>
        private void ucPhysDriveInfo_Load(object sender, EventArgs e)
        {

        }
    }

    
}
