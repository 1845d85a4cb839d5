using System;
using System.IO;

namespace FileRecoveryWizard
{
    /// <summary>
    /// A drive image file loaded by the user. Its size, file system, label and geometry are read
    /// from the image itself; an image that holds no known file system is an unknown one.
    /// </summary>
    class ImageDrive : LogicalDrive
    {
        private DateTime _dateCreated = DateTime.MinValue;

        public ImageDrive(string path)
        {
            SystemPath = path;
            // The file name, not a drive letter, so drive-letter checks never take the image for
            // a live drive.
            Name = Path.GetFileName(path);
            Category = DriveCategory.Image;
            DriveTypeText = "Drive image";
            try
            {
                FileInfo file = new FileInfo(path);
                TotalSpace = file.Length;
                PartSpace = TotalSpace;
                DateCreated = file.CreationTime;

                TestEDT.FileSystem fs = TestEDT.FileSystem.GetFileSystem(path, 0, TotalSpace);
                FileSystem = fs.FileSystemName;
                VolumeLabel = fs.VolumeLabel;
                BytesPerSector = fs.BytesPerSector;
                TotalClusters = (long)fs.TotalClusters;
                if (TotalClusters > 0)
                {
                    SectorPerClaster = fs.SectorsInCluster;
                    ClusterSize = (int)(BytesPerSector * SectorPerClaster);
                }
                IsReady = true;
            }
            catch (Exception ex)
            {
                frmMain.myForm.mylog.CreateMessage(ex.Message, Classes.Log.LogType.error);
                IsReady = false;
            }
            if (BytesPerSector <= 0)
                BytesPerSector = 512;
            TotalSectors = TotalSpace / BytesPerSector;
            PartSectors = TotalSectors;
            if (VolumeLabel != String.Empty)
                Label = string.Format("[{0}]", VolumeLabel);
        }

        public DateTime DateCreated
        {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }
    }
}
