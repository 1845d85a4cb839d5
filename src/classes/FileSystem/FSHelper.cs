/*
 * Maps a FileSystemElement to the path and byte range its volume is read from, and asks a Windows
 * device directly about its partition, geometry, clusters and label. GetFileSystemPathOffsetLength
 * works only from the element's own properties. LogicalSizeDetect opens the device read-only and
 * runs three DeviceIoControl queries on that one handle, then closes it. It then makes two
 * path-based volume queries on a root derived from the device path. A failed query leaves its
 * fields at zero or empty; only a failed open throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32.SafeHandles;

namespace FileRecoveryWizard.classes.FileSystem
{
    /// <summary>
    /// Tells where a drive's bytes are read from, and asks Windows for a device's geometry.
    /// </summary>
    public class FSHelper
    {
        /// <summary>
        /// Where a file system lies: the file or device path, the sector size, and the byte offset
        /// and length of the volume in it.
        /// </summary>
        public struct FSPOL
        {
            public string Path;
            public long BytesPerSector;
            /// <summary>
            /// GetFileSystemPathOffsetLength never assigns Offset, so values from it always have 0
            /// here: the volume starts at the first byte of Path.
            /// </summary>
            public long Offset;
            public long Length;
        }

        /// <summary>
        /// A device's partition, geometry and volume information (PARTITION_INFORMATION,
        /// DISK_GEOMETRY, GetDiskFreeSpace, GetVolumeInformation); zero or empty where unknown.
        /// </summary>
        public struct PartitionInfo
        {
            /// <summary>
            /// Filled from the partition query, then overwritten by the length query when that
            /// succeeds.
            /// </summary>
            public ulong PartitionLength;
            public long StartingOffset;
            public uint HiddenSectors;
            public uint PartitionNumber;
            public byte BootIndicator;
            public byte RecognizedPartition;
            public byte RewritePartition;
            public MEDIA_TYPE MediaType;
            /// <summary>
            /// Comes from the geometry query, not from GetDiskFreeSpace.
            /// </summary>
            public uint BytesPerSector;
            public uint cSectorsPerCluster;
            public uint cNumberOfFreeClusters;
            public uint cTotalNumberOfCluster;
            public string VolumeName;
            public string FileSystem;
            public uint serial;
        }

        /// <summary>
        /// The Windows MEDIA_TYPE values.
        /// </summary>
        public enum MEDIA_TYPE
        {
            /// <summary>
            /// Each member's value is its position (Unknown = 0, F5_1Pt2_512 = 1, and so on).
            /// DISK_GEOMETRY.MediaType is marshalled straight into this enum, so reordering or
            /// inserting a member changes how a returned number is read.
            /// </summary>
            Unknown, F5_1Pt2_512, F3_1Pt44_512, F3_2Pt88_512, F3_20Pt8_512, F3_720_512, F5_360_512, F5_320_512,
            F5_320_1024, F5_180_512, F5_160_512, RemovableMedia, FixedMedia, F3_120M_512, F3_640_512, F5_640_512,
            F5_720_512, F3_1Pt2_512, F3_1Pt23_1024, F5_1Pt23_1024, F3_128Mb_512, F3_230Mb_512, F8_256_128,
            F3_200Mb_512, F3_240M_512, F3_32M_512
        }

        /// <summary>
        /// Path, sector size, offset and length to read the drive f from: the file of an image,
        /// the \\.\ device of a logical drive, the device of a physical disk; an empty path for
        /// null.
        /// </summary>
        public FSPOL GetFileSystemPathOffsetLength(FileSystemElement f)
        {
            // These defaults are what a null element or an element of any other type gets back: an
            // empty path, 512-byte sectors and zero length.
            FSPOL result = new FSPOL { Path = "", BytesPerSector = 512 };
            // 'as' gives null both for a null f and for a non-matching type. The tests then run
            // image, logical, physical, and the first match wins.
            ImageDrive image = f as ImageDrive;
            LogicalDrive logical = f as LogicalDrive;
            PhysDrive physical = f as PhysDrive;
            if (image != null)
            {
                result.Path = image.SystemPath;
                result.BytesPerSector = image.BytesPerSector;
                result.Length = image.TotalSpace;
            }
            else if (logical != null)
            {
                // A Name of "C:" yields the device path \\.\C:.
                result.Path = @"\\.\" + logical.Name;
                result.BytesPerSector = logical.BytesPerSector;
                // PartSpace is used only when it is positive. With PartSpace 0 and TotalSpace
                // 1000, for example, Length is 1000.
                result.Length = logical.PartSpace > 0 ? logical.PartSpace : logical.TotalSpace;
            }
            else if (physical != null)
            {
                result.Path = physical.SystemPath;
                result.BytesPerSector = physical.BytesPerSector;
                result.Length = (long)physical.Size;
            }
            return result;
        }

        /// <summary>
        /// Asks Windows about the device path (\\.\PHYSICALDRIVEn, \\.\C:, \\.\Volume{...}).
        /// Throws when the device cannot be opened (and elsewhere than on Windows).
        /// </summary>
        public static PartitionInfo LogicalSizeDetect(string path)
        {
            // The two strings start empty so that callers get "" rather than null when the volume
            // queries fail.
            PartitionInfo info = new PartitionInfo { VolumeName = "", FileSystem = "" };
            uint returned;
            // Opens with GENERIC_READ (0x80000000), read and write sharing (3) and OPEN_EXISTING
            // (3). The sharing lets the open succeed while others have the device or volume open.
            // The using block closes the handle before the path-based queries below.
            using (SafeFileHandle handle = CreateFile(path, 0x80000000, 3, IntPtr.Zero, 3, 0, IntPtr.Zero))
            {
                // CreateFile is declared with SetLastError, so GetLastWin32Error gives the reason
                // the open failed.
                if (handle.IsInvalid)
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                DISK_GEOMETRY geometry;
                // Each of the three DeviceIoControl results is checked on its own. A query the
                // device rejects only leaves its fields unset and does not stop the later ones.
                if (DeviceIoControl(handle, IOCTL_DISK_GET_DRIVE_GEOMETRY, IntPtr.Zero, 0, out geometry, (uint)Marshal.SizeOf(typeof(DISK_GEOMETRY)), out returned, IntPtr.Zero))
                {
                    info.MediaType = geometry.MediaType;
                    info.BytesPerSector = geometry.BytesPerSector;
                }
                PARTITION_INFORMATION partition;
                if (DeviceIoControl(handle, IOCTL_DISK_GET_PARTITION_INFO, IntPtr.Zero, 0, out partition, (uint)Marshal.SizeOf(typeof(PARTITION_INFORMATION)), out returned, IntPtr.Zero))
                {
                    // The signed native length is cast to ulong.
                    info.PartitionLength = (ulong)partition.PartitionLength;
                    info.StartingOffset = partition.StartingOffset;
                    info.HiddenSectors = partition.HiddenSectors;
                    info.PartitionNumber = partition.PartitionNumber;
                    info.BootIndicator = partition.BootIndicator;
                    info.RecognizedPartition = partition.RecognizedPartition;
                    info.RewritePartition = partition.RewritePartition;
                }
                long length;
                // This query runs last, so when it succeeds its length replaces the one from the
                // partition query. Eight bytes is the size of its single 64-bit result.
                if (DeviceIoControl(handle, IOCTL_DISK_GET_LENGTH_INFO, IntPtr.Zero, 0, out length, 8, out returned, IntPtr.Zero))
                    info.PartitionLength = (ulong)length;
            }

            // The volume's root: "C:\" for \\.\C:, "\\?\Volume{...}\" for \\.\Volume{...}.
            string name = path.StartsWith(@"\\.\") ? path.Substring(4) : path;
            // A path without the \\.\ prefix is used unchanged before the trailing backslash is
            // added.
            string root = name.StartsWith("Volume{") ? @"\\?\" + name + @"\" : name + @"\";
            uint sectorsPerCluster, bytesPerSector, freeClusters, totalClusters;
            // The bytesPerSector returned here is discarded, so info.BytesPerSector keeps the
            // geometry value, or 0 if that query failed.
            if (GetDiskFreeSpace(root, out sectorsPerCluster, out bytesPerSector, out freeClusters, out totalClusters))
            {
                info.cSectorsPerCluster = sectorsPerCluster;
                info.cNumberOfFreeClusters = freeClusters;
                info.cTotalNumberOfCluster = totalClusters;
            }
            // The 261-character capacity is also passed as the buffer size below, so the call
            // cannot write past either builder.
            StringBuilder volumeName = new StringBuilder(261);
            StringBuilder fileSystem = new StringBuilder(261);
            uint serial, maxLength, flags;
            if (GetVolumeInformation(root, volumeName, 261, out serial, out maxLength, out flags, fileSystem, 261))
            {
                info.VolumeName = volumeName.ToString();
                info.FileSystem = fileSystem.ToString();
                info.serial = serial;
            }
            return info;
        }

        #region Win32

        /// <summary>
        /// Each control code is paired with the DeviceIoControl overload whose output type matches
        /// its reply.
        /// </summary>
        private const uint IOCTL_DISK_GET_DRIVE_GEOMETRY = 0x00070000;
        private const uint IOCTL_DISK_GET_PARTITION_INFO = 0x00074004;
        private const uint IOCTL_DISK_GET_LENGTH_INFO = 0x0007405C;

        /// <summary>
        /// The field order and sizes must match the native DISK_GEOMETRY: a 64-bit cylinder count,
        /// then a 32-bit media type and three 32-bit counts.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct DISK_GEOMETRY
        {
            public long Cylinders;
            public MEDIA_TYPE MediaType;
            public uint TracksPerCylinder;
            public uint SectorsPerTrack;
            public uint BytesPerSector;
        }

        /// <summary>
        /// Mirrors the native layout: two 64-bit values, two 32-bit values, then four single bytes.
        /// PartitionType keeps the byte positions of the flags after it correct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PARTITION_INFORMATION
        {
            public long StartingOffset;
            public long PartitionLength;
            public uint HiddenSectors;
            public uint PartitionNumber;
            public byte PartitionType;
            public byte BootIndicator;
            public byte RecognizedPartition;
            public byte RewritePartition;
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security,
            uint creation, uint flags, IntPtr template);

        /// <summary>
        /// The three overloads share one entry point and differ only in the out type, so each query
        /// is marshalled straight into its typed result.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(SafeFileHandle device, uint code, IntPtr inBuffer, uint inSize,
            out DISK_GEOMETRY outBuffer, uint outSize, out uint returned, IntPtr overlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(SafeFileHandle device, uint code, IntPtr inBuffer, uint inSize,
            out PARTITION_INFORMATION outBuffer, uint outSize, out uint returned, IntPtr overlapped);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool DeviceIoControl(SafeFileHandle device, uint code, IntPtr inBuffer, uint inSize,
            out long outBuffer, uint outSize, out uint returned, IntPtr overlapped);

        /// <summary>
        /// With CharSet.Unicode, this binds to the wide-character GetDiskFreeSpaceW entry point;
        /// GetVolumeInformation below binds the same way.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool GetDiskFreeSpace(string root, out uint sectorsPerCluster, out uint bytesPerSector,
            out uint freeClusters, out uint totalClusters);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool GetVolumeInformation(string root, StringBuilder volumeName, int volumeNameSize,
            out uint serial, out uint maxComponentLength, out uint flags, StringBuilder fileSystemName, int fileSystemNameSize);

        #endregion
    }
}
