// Stand-in for the maker's disk library (TestEDT / FileRescueLib / RenveTec), which no registry
// serves. Written from its callers in src/; it reads the drive's or image's bytes for real.
// This file: the computer's disks and their partitions, read through WMI (Windows only; Mono's
// System.Management throws NotImplementedException, which the drive step logs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using FileRecoveryWizard;

namespace TestEDT
{
    public partial class FileSystem
    {
        /// <summary>
        /// A volume's GUID name ("Volume{...}") and size, used to name a partition after its volume.
        /// </summary>
        public class myrec
        {
            public string guid;
            public long size;
        }

        /// <summary>
        /// The physical disks (with their logical drives as Children) and the CD/DVD drives.
        /// </summary>
        public List<FileSystemElement> GetDiskTree()
        {
            List<FileSystemElement> result = new List<FileSystemElement>();
            List<myrec> guids = new List<myrec>();
            using (ManagementObjectSearcher volumes = new ManagementObjectSearcher("SELECT DeviceID, Capacity FROM Win32_Volume"))
                foreach (ManagementObject volume in volumes.Get())
                    guids.Add(new myrec
                    {
                        guid = Convert.ToString(volume["DeviceID"]).Replace(@"\\?\", "").TrimEnd('\\'),
                        size = Convert.ToInt64(volume["Capacity"])
                    });

            using (ManagementObjectSearcher disks = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive"))
                foreach (ManagementObject disk in disks.Get())
                {
                    PhysDrive physical;
                    try
                    {
                        physical = new PhysDrive(disk);
                    }
                    catch (Exception)
                    {
                        // A disk that cannot be opened (e.g. without administrator rights) is left out.
                        continue;
                    }
                    bool removable = Convert.ToString(disk["MediaType"]).Contains("Removable");
                    foreach (ManagementObject partition in disk.GetRelated("Win32_DiskPartition"))
                    {
                        ManagementObject letter = null;
                        foreach (ManagementObject l in partition.GetRelated("Win32_LogicalDisk"))
                            letter = l;
                        LogicalDrive logical = new LogicalDrive(letter ?? partition, guids);
                        logical.Parrent = physical;
                        logical.DriveType = removable || (letter != null && Convert.ToInt32(letter["DriveType"]) == 2)
                            ? LogicalDrive.LogicalDriveTypes.Removable : LogicalDrive.LogicalDriveTypes.Fixed;
                        if (letter != null)
                            logical.DriveInfo = new DriveInfo(logical.Name);
                        physical.Children.Add(logical);
                    }
                    result.Add(physical);
                }

            using (ManagementObjectSearcher cds = new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk WHERE DriveType = 5"))
                foreach (ManagementObject cd in cds.Get())
                {
                    LogicalDrive logical = new LogicalDrive(cd, guids);
                    logical.DriveType = LogicalDrive.LogicalDriveTypes.CdRom;
                    logical.DriveInfo = new DriveInfo(logical.Name);
                    result.Add(logical);
                }
            return result;
        }
    }
}
