// Stand-in for the maker's disk library (TestEDT / FileRescueLib / RenveTec), which no registry
// serves. Written from its callers in src/; it reads the drive's or image's bytes for real.
// This file: the unknown file system and the deep-scan result types.
using System.Collections.Generic;

namespace FileRescueLib
{
    /// <summary>
    /// A volume whose file system is not recognised: GetFiles lists nothing, and the deep scan
    /// (BeginFullScan(FSSettings)) searches the range it is given.
    /// </summary>
    public class UnknownFS : TestEDT.FileSystem
    {
    }
}

namespace RenveTec.FullScan
{
    /// <summary>
    /// A file found by the deep scan: Size bytes from sector SectorNumber (volume-relative), of
    /// the type Signature (a key of Signatures.SignaturesList).
    /// </summary>
    public class LostFileInfo
    {
        public ulong SectorNumber { get; set; }
        public string FileName { get; set; }
        public ulong FileReference { get; set; }
        public int Signature { get; set; }
        public ulong Size { get; set; }
    }

    /// <summary>
    /// The range a deep scan covers: Size bytes (from the volume start) read in clusters of
    /// SectorsInCluster sectors of SectorSize bytes, starting at sector FirstDataSector.
    /// </summary>
    public class FSSettings
    {
        public ulong FirstDataSector { get; set; }
        public uint SectorsInCluster { get; set; }
        public ulong Size { get; set; }
        public uint SectorSize { get; set; }
    }

    /// <summary>
    /// One block of the deep-scan map: free space or not, and the found files that start in it.
    /// </summary>
    public class BlockInfo
    {
        public BlockInfo()
        {
            Files = new List<LostFileInfo>();
        }

        public bool IsFree { get; set; }
        public List<LostFileInfo> Files { get; private set; }
    }
}
