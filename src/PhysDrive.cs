/*
 * Describes one physical disk built from a WMI disk object. The constructor copies model,
 * geometry, device ID and status, then asks FSHelper.LogicalSizeDetect for the device length and
 * media type. It marks the disk ready only when a nonzero bytes-per-sector value was read, and
 * DriveIsReady reports that flag.
 */
using System;
using System.Management;

namespace FileRecoveryWizard
{
    public class PhysDrive:FileSystemElement
    {
        #region variables

        /// <summary>
        /// Public backing field of Category, so code can change it without going through the
        /// property.
        /// </summary>
        public DriveCategory _category;

        private bool _isready = true;
        private String _systemPath = "";
        private String _deviceNumber = "";
        private String _mediaType = "";

        private UInt64 _totalSpace = 0;
        private UInt64 _totalCylinders = 0;
        private UInt32 _tracksPerCylinder = 0;
        private UInt32 _sectorsPerTrack = 0;
        private UInt32 _bytesPerSector = 0;

        private string _status = "";

        #endregion

        #region Functions

        public override bool DriveIsReady()
        {
            return IsReady;
        }



        /// <summary>
        /// Default constructor.
        /// </summary>
        public PhysDrive()
        {
            Type = FileSystemType.PhysDrive;
            Category = DriveCategory.Physical;
        }

        /// <summary>
        /// Each ReadValue call passes the property's current value along with the WMI property
        /// name.
        /// </summary>
        public PhysDrive(ManagementObject disk)
            : this()
        {
            // An empty Model falls back to the string of the Tag property.
            Name = ReadValue<String>(Name, disk, "Model");
            if (Name == String.Empty)
                Name = disk["Tag"].ToString();
            BytesPerSector = ReadValue<UInt32>(BytesPerSector, disk, "BytesPerSector");
            SectorsPerTrack = ReadValue<UInt32>(SectorsPerTrack, disk, "SectorsPerTrack");
            TracksPerCylinder = ReadValue<UInt32>(TracksPerCylinder, disk, "TracksPerCylinder");
            TotalCylinders = ReadValue<UInt64>(TotalCylinders, disk, "TotalCylinders");
            // This WMI size is replaced below by the length LogicalSizeDetect reports.
            Size = ReadValue<UInt64>(Size, disk, "Size");
            SystemPath = ReadValue<String>(SystemPath, disk, "DeviceID");
            // The device number is taken as the digits that end DeviceID, e.g. 10 for
            // \\.\PHYSICALDRIVE10.
            if (SystemPath != null)
                DeviceNumber = SystemPath.Substring(SystemPath.TrimEnd("0123456789".ToCharArray()).Length);
            State = ReadValue<String>(State, disk, "Status");


            // There is no try block here, so an exception from LogicalSizeDetect propagates out of
            // the constructor, unlike in LogicalDrive.
            FileRecoveryWizard.classes.FileSystem.FSHelper.PartitionInfo information = FileRecoveryWizard.classes.FileSystem.FSHelper.LogicalSizeDetect(SystemPath);
            Size = information.PartitionLength;
            // MediaType stays empty for an Unknown media type; otherwise it holds the enum
            // member's name.
            if (information.MediaType != FileRecoveryWizard.classes.FileSystem.FSHelper.MEDIA_TYPE.Unknown)
                MediaType = information.MediaType.ToString();

            // BytesPerSector is unsigned, so this test only catches zero.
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
        #endregion

        #region properties
        public bool IsReady
        {
            get { return _isready; }
            set { _isready = value; }
        }
        public DriveCategory Category
        {
            get { return _category; }
            set { _category = value; }
        }
        public String SystemPath
        {
            get { return _systemPath; }
            set { _systemPath = value; }
        }

        public UInt64 Size
        {
            get { return _totalSpace; }
            set { _totalSpace = value; }
        }

        /// <summary>
        /// Holds the trailing digits of SystemPath as text; it is empty when the path does not end
        /// in a digit.
        /// </summary>
        public string DeviceNumber
        {
            get { return _deviceNumber; }
            set { _deviceNumber = value; }
        }

        public string MediaType
        {
            get { return _mediaType; }
            set { _mediaType = value; }
        }

        public UInt64 TotalCylinders
        {
            get { return _totalCylinders; }
            set { _totalCylinders = value; }
        }
        public UInt32 TracksPerCylinder
        {
            get { return _tracksPerCylinder; }
            set { _tracksPerCylinder = value; }
        }
        public UInt32 SectorsPerTrack
        {
            get { return _sectorsPerTrack; }
            set { _sectorsPerTrack = value; }
        }
        public UInt32 BytesPerSector
        {
            get { return _bytesPerSector; }
            set { _bytesPerSector = value; }
        }

        public string State
        {
            get { return _status; }
            set { _status = value; }
        }

        #endregion
    }
}
