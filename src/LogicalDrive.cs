/*
 * Describes one logical volume for the drive explorer. The constructor that takes a WMI disk
 * object fills it in stages: it reads the caption and size, claims the first unused volume-GUID
 * record of the same size, asks FSHelper.LogicalSizeDetect for partition geometry, falls back to
 * the Win32 mount-point lookup when no GUID was claimed, then derives sector counts. That
 * constructor leaves IsReady, which DriveIsReady reports, true only when a nonzero
 * bytes-per-sector value was obtained.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Management;
using TestEDT;

namespace FileRecoveryWizard
{
    class LogicalDrive:FileSystemElement
    {
        // New drive vars
        private PhysDrive _parrent;
        /// <summary>
        /// Starts true, so an element made with the parameterless constructor reports ready until
        /// IsReady is set.
        /// </summary>
        private bool _isready = true;
        /// <summary>
        /// An empty string marks that no volume GUID has been found yet; the WMI constructor tests
        /// for it to decide whether to call GetVolumeNameForVolumeMountPoint.
        /// </summary>
        private String _guid = "";

        private byte _recognizedPartition = 0;
        private byte _rewritePartition =0;
        private byte _bootIndicator =0;
        private byte _partitionStruct = 0;
        private long _partitionOffset = 0;
        private long _partitionNumber=0;
        private long _hiddenSectors = 0;

        private long _numberOfFreeClusters=0;


        public override bool DriveIsReady()
        {
            return IsReady;
        }




        public bool IsReady
        {
            get { return _isready; }
            set { _isready = value; }
        }

        public PhysDrive Parrent
        {
            get { return _parrent; }
            set { _parrent = value; }
        }

        public String VolumeGUID
        {
            get { return _guid; }
            set { _guid = value; }
        }

        public byte RecognizedPartition
        {
            get { return _recognizedPartition; }
            set { _recognizedPartition = value; }
        }

        public byte RewritePartition
        {
            get { return _rewritePartition; }
            set { _rewritePartition = value; }
        }

        public byte BootIndicator
        {
            get { return _bootIndicator; }
            set { _bootIndicator = value; }
        }

        public byte PartitionStruct
        {
            get { return _partitionStruct; }
            set { _partitionStruct = value; }
        }

        public long PartitionOffset
        {
            get { return _partitionOffset; }
            set { _partitionOffset = value; }
        }

        public long PartitionNumber
        {
            get { return _partitionNumber; }
            set { _partitionNumber = value; }
        }

        public long HiddenSectors
        {
            get { return _hiddenSectors; }
            set { _hiddenSectors = value; }
        }

        private string _driveTypeText = "";
        public string DriveTypeText
        {
            get { return _driveTypeText; }
            set { _driveTypeText = value; }
        }

        private string _volumeLabel = "";
        public string VolumeLabel
        {
            get { return _volumeLabel; }
            set { _volumeLabel = value; }
        }

        public long NumberOfFreeClusters
        {
            get { return _numberOfFreeClusters; }
            set { _numberOfFreeClusters = value; }
        }



        #region new logical drive code
        private DriveInfo _drive;
        /// <summary>
        /// Defaults to Fixed, and neither constructor changes it.
        /// </summary>
        private LogicalDrive.LogicalDriveTypes _type = LogicalDriveTypes.Fixed;
        public DriveInfo DriveInfo
        {
            get { return _drive; }
            set { _drive = value; }
        }

        public LogicalDrive.LogicalDriveTypes DriveType
        {
            get { return _type; }
            set { _type = value; }
        }

        public enum LogicalDriveTypes
        {
            Fixed,
            Removable,
            CdRom
        }
        #endregion 

        public LogicalDrive()
        {
            Type = FileSystemType.LogDrive;
            Category = DriveCategory.Logical;
        }

        private string _systemPath = "";
        private string _description = "";
        private string _driveLetter = "";
        private string _driveLabel = "";
        private string _fileSystem = "";

        private DriveCategory _category = DriveCategory.Logical;
        private bool _bootable = false;

        private long _totalSpace = 0L;
        private long _partSpace = 0L;
        private long _blockSize = 0L;
        private int _clusterSize = 0;

        public DriveCategory Category
        {
            get { return _category; }
            set { _category = value; }
        }

        public string SystemPath
        {
            get { return _systemPath; }
            set { _systemPath = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool Bootable
        {
            get { return _bootable; }
            set { _bootable = value; }
        }

        public long TotalSpace
        {
            get { return _totalSpace; }
            set { _totalSpace = value; }
        }

        /// <summary>
        /// Length of the partition itself as reported by LogicalSizeDetect, while TotalSpace is the
        /// WMI Size; the two become equal when no partition length is reported.
        /// </summary>
        public long PartSpace
        {
            get { return _partSpace; }
            set { _partSpace = value; }
        }

        public long BlockSize
        {
            get { return _blockSize; }
            set { _blockSize = value; }
        }

        public string DriveLetter
        {
            get { return _driveLetter; }
            set { _driveLetter = value; }
        }
        
        public string DriveLabel
        {
            get { return _driveLabel; }
            set { _driveLabel = value; }
        }

        public string FileSystem
        {
            get { return _fileSystem; }
            set { _fileSystem = value; }
        }

        /// <summary>
        /// SetLastError = true makes the runtime keep the Win32 error code of this call, which
        /// Marshal.GetHRForLastWin32Error reads when the call fails.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool GetVolumeNameForVolumeMountPoint(
                string lpszVolumeMountPoint,
                [Out] StringBuilder lpszVolumeName,
                uint cchBufferLength);


        public int ClusterSize
        {
            get { return _clusterSize; }
            set { _clusterSize = value; }
        }

        private long _totalClusters = 0;
        public long TotalClusters
        {
            get { return _totalClusters; }
            set { _totalClusters = value; }
        }
        private long _totalSectors = 0;
        public long TotalSectors
        {
            get { return _totalSectors; }
            set { _totalSectors = value; }
        }
        private long _partSectors = 0;
        public long PartSectors
        {
            get { return _partSectors; }
            set { _partSectors = value; }
        }
        private long _bytesPerSector = 0;
        public long BytesPerSector
        {
            get { return _bytesPerSector; }
            set { _bytesPerSector = value; }
        }
        private long _sectorPerClaster = 0;
        public long SectorPerClaster
        {
            get { return _sectorPerClaster; }
            set { _sectorPerClaster = value; }
        }
        private string _serialNumber = "";
        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        private string _status = "";
        public string State
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// The guids list is shared across drives and consumed: a matched record is removed, so
        /// each record names at most one volume. A missing Size converts to 0 through
        /// Convert.ToInt64, and such a size never matches a record. When the caption takes the GUID
        /// branch and nothing matches, Name is not assigned here and VolumeGUID stays empty.
        /// </summary>
        public LogicalDrive(ManagementObject disk, List<FileSystem.myrec> guids)
            : this()
        {
            String s = ReadValue<String>(Name, disk, "Caption");
            TotalSpace = Convert.ToInt64(disk["Size"]);
            // ToUpper makes the test case-insensitive, so a caption containing "partition" in
            // lower case still takes this branch.
            if (s.ToUpper().Contains("PARTITION") || s.ToUpper().Contains("DRIVE"))
            {
                    foreach (FileSystem.myrec guid in guids)
                    {
                        // Records of size 0 are skipped. The first record with exactly TotalSpace
                        // bytes wins, so among equal-sized volumes the list order decides which
                        // GUID each one gets.
                        if (guid.size == 0 || guid.size != TotalSpace)
                            continue;
                        VolumeGUID = guid.guid;
                        
                        Name = guid.guid;
                        // Overwrites the assignment above with the \\?\ prefixed form, while Name
                        // keeps the bare GUID that LogicalSizeDetect later receives behind a \\.\
                        // prefix.
                        VolumeGUID =string.Format("\\\\?\\{0}",guid.guid);
                        // Removing from the list being enumerated works only because the loop
                        // breaks at once; a further MoveNext would throw
                        // InvalidOperationException.
                        guids.Remove(guid);
                        break;
                    }               
                

            }
            else
            {
                // Other captions become the Name as they are, and the device path \\.\ + Name
                // below is built from that Name.
                Name = s;
            }

            BlockSize = Convert.ToInt64(disk["BlockSize"]);
            Description = Convert.ToString(disk["Description"]);

              try
              {

                  // Any exception from the geometry query is swallowed, leaving the fields below
                  // at their defaults. BytesPerSector then stays 0, which later marks the volume
                  // not ready.
                  FileRecoveryWizard.classes.FileSystem.FSHelper.PartitionInfo result = FileRecoveryWizard.classes.FileSystem.FSHelper.LogicalSizeDetect(@"\\.\" + Name);
                  // A zero partition length makes PartSpace equal TotalSpace.
                  if (result.PartitionLength > 0)
                      PartSpace = (long)result.PartitionLength;
                  else PartSpace = TotalSpace;
                  HiddenSectors = result.HiddenSectors;
                  PartitionNumber = result.PartitionNumber;
                  PartitionOffset = result.StartingOffset;
                  BootIndicator = result.BootIndicator;
                  RewritePartition = result.RewritePartition;
                  RecognizedPartition = result.RecognizedPartition;
                  BytesPerSector = result.BytesPerSector;
                  NumberOfFreeClusters = result.cNumberOfFreeClusters;
                  SectorPerClaster = result.cSectorsPerCluster;
                  TotalClusters = result.cTotalNumberOfCluster;
                  VolumeLabel = result.VolumeName;
                  FileSystem = result.FileSystem;
                  SerialNumber = result.serial.ToString();
              }
              catch
              {
              }
              // Runs only when no GUID record matched by size.
              if (VolumeGUID == "")
              {
                  try
                  {
                      StringBuilder Buf = new StringBuilder(100);
                      // The API expects a mount point ending in a backslash, hence the appended
                      // one; the buffer and its declared length are both 100 characters.
                      if (!GetVolumeNameForVolumeMountPoint(Name + @"\", Buf, 100))
                      {
                          // The Win32 error becomes an exception, which the empty catch swallows,
                          // so VolumeGUID stays empty on failure.
                          Marshal.ThrowExceptionForHR(Marshal.GetHRForLastWin32Error());
                      }
                      VolumeGUID = Buf.ToString();
                      // The call returns a name ending in a backslash, which is removed; an empty
                      // string throws and is swallowed.
                      if (VolumeGUID[VolumeGUID.Length - 1] == '\\')
                      {
                          VolumeGUID = VolumeGUID.Remove(VolumeGUID.Length - 1);
                      }
                  }
                  catch { }

              }
              // A blank or whitespace-only Name is replaced by the volume GUID, which may itself
              // still be empty.
              if (Name.Trim() == String.Empty)
                  Name = VolumeGUID;
              // The label is shown bracketed, e.g. a volume label DATA gives Label "[DATA]"; an
              // empty volume label leaves Label untouched.
              if (VolumeLabel != String.Empty)
                  Label = string.Format("[{0}]", VolumeLabel);


              // Both counts divide by 512 when the sector size is unknown, which avoids division
              // by zero. For example, TotalSpace 1,000,204,886,016 with 512-byte sectors gives
              // 1,953,525,168 sectors, and integer division drops any trailing partial sector.
              TotalSectors = TotalSpace / (BytesPerSector == 0 ? 512 : BytesPerSector);
              PartSectors = PartSpace / (BytesPerSector == 0 ? 512 : BytesPerSector);

              // The sector counts above are still set when this branch marks the volume not ready.
              if (BytesPerSector <= 0)
              {
                  IsReady = false;
                  return;
              }
              else
              {
                  IsReady = true;
              }
            
        }
    }
}
