// Stand-in for the maker's disk library (TestEDT / FileRescueLib / RenveTec), which no registry
// serves. Written from its callers in src/; it reads the drive's or image's bytes for real.
// This file: one entry of a scan result, and the FAT attribute and data-run types it carries.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TestEDT
{
    /// <summary>
    /// A file or folder found by a scan. FileReference is its key in the scan result and
    /// ParentDirectoryID the key of its folder.
    /// </summary>
    public class FileInformation
    {
        private string _extension = "";

        public FileInformation()
        {
            Name = "";
            DateCreated = DateTime.MinValue;
            LastAccess = DateTime.MinValue;
            DateWrite = DateTime.MinValue;
            DataRuns = new List<FAT.DataRun>();
            ReservedFilesInFolder = new List<ulong>();
        }

        public ulong FileReference { get; set; }
        public ulong ParentDirectoryID { get; set; }
        public string Name { get; set; }
        public bool IsFile { get; set; }
        /// <summary>True for an entry that was deleted (or lies in a deleted folder).</summary>
        public bool IsDeleted { get; set; }
        public bool IsIncludeDeleted { get; set; }
        /// <summary>True for a file found by the deep scan (FirstFileSector and Size locate it).</summary>
        public bool InFullScan { get; set; }
        public bool IsMonth { get; set; }
        public long Size { get; set; }

        /// <summary>Lower-case extension with its dot, e.g. ".pdf"; empty, never null.</summary>
        public string Extension
        {
            get { return _extension; }
            set { _extension = value ?? ""; }
        }

        /// <summary>First sector of the content, counted from the start of the volume.</summary>
        public ulong FirstFileSector { get; set; }
        /// <summary>Key of the matched signature in the signature list; 0 when none.</summary>
        public int SignatureID { get; set; }
        /// <summary>Dates; DateTime.MinValue when unknown.</summary>
        public DateTime DateCreated { get; set; }
        public DateTime LastAccess { get; set; }
        public DateTime DateWrite { get; set; }
        public FAT.Attributes Attribute { get; set; }
        /// <summary>Where the content lies on the volume.</summary>
        public List<FAT.DataRun> DataRuns { get; set; }
        /// <summary>Keys of the children shown under this folder (kept by the explorer).</summary>
        public List<ulong> ReservedFilesInFolder { get; set; }
        /// <summary>Number of entries found in this folder.</summary>
        public int FilesInFolder { get; set; }
        public CheckState chekstate { get; set; }
        public ulong ParentType___ID { get; set; }
        public ulong ParentAccess_ID { get; set; }
        public ulong ParentCreate_ID { get; set; }
        public ulong ParentWrite__ID { get; set; }
    }
}

namespace TestEDT.FAT
{
    /// <summary>
    /// FAT directory-entry attribute bits.
    /// </summary>
    [Flags]
    public enum Attributes : byte
    {
        ReadOnly = 0x01,
        Hidden = 0x02,
        System = 0x04,
        VolumeLabel = 0x08,
        Directory = 0x10,
        Archive = 0x20
    }

    /// <summary>
    /// A contiguous piece of a file's content: SectorCount sectors from FirstSector (volume-relative).
    /// </summary>
    public class DataRun
    {
        public ulong FirstSector { get; set; }
        public ulong SectorCount { get; set; }

        public override string ToString()
        {
            return string.Format("{0} + {1}", FirstSector, SectorCount);
        }
    }
}
