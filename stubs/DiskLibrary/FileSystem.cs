// Stand-in for the maker's disk library (TestEDT / FileRescueLib / RenveTec), which no registry
// serves. Written from its callers in src/; it reads the drive's or image's bytes for real.
// This file: the file-system base: detection, the scan-result skeleton, recovery and the deep
// (signature) scan shared by every file system.
using System;
using System.Collections.Generic;
using System.IO;
using BraviRex.Signatures;
using RenveTec.FullScan;

namespace TestEDT
{
    /// <summary>
    /// A file system on a drive, a partition or an image file, read from SourcePath starting at
    /// Offset. This base class serves a volume whose file system is not known: it lists nothing,
    /// and its deep scan covers the whole range.
    /// </summary>
    public partial class FileSystem
    {
        /// <summary>Key of the root folder in a scan result (its parent is 1).</summary>
        public const ulong RootID = 333;
        /// <summary>Key of "Lost Files": deleted entries whose folder is gone.</summary>
        public const ulong LostFilesID = 666;
        /// <summary>Entries read from disk are keyed by this plus their byte position on the volume.</summary>
        protected const ulong EntryKeyBase = 1UL << 48;
        /// <summary>Deep-scan results are keyed by this plus their first sector.</summary>
        protected const ulong LostFileKeyBase = 1UL << 40;
        /// <summary>The deep-scan map has at most this many blocks (ucFullScan's MaxThumbs).</summary>
        private const ulong MapBlocks = 4000;

        private volatile bool stopFullScan;

        public FileSystem()
        {
            VolumeLabel = "";
            LostFiles = new Dictionary<ulong, LostFileInfo>();
            BlocksInfo = new Dictionary<ulong, BlockInfo>();
            FullScanSignatures = new Dictionary<int, Signatures.FileSignatures>();
        }

        #region Geometry

        /// <summary>Image file or device path the volume is read from.</summary>
        public string SourcePath { get; set; }
        /// <summary>Byte position of the volume in SourcePath.</summary>
        public long Offset { get; set; }
        /// <summary>Length of the volume in bytes.</summary>
        public long Length { get; set; }
        public uint BytesPerSector { get; set; }
        public uint SectorsInCluster { get; set; }
        public ulong TotalSectors { get; set; }
        public ulong TotalClusters { get; protected set; }
        public string VolumeLabel { get; protected set; }

        /// <summary>Name of the file system, e.g. "FAT16".</summary>
        public virtual string FileSystemName
        {
            get { return "Unknown"; }
        }

        public ulong RootDirectoryID
        {
            get { return RootID; }
        }

        #endregion

        /// <summary>
        /// Reads the boot sector at offset and returns the matching file system: FAT12/16 as
        /// TestEDT.FAT.FAT, FAT32 as TestEDT.FAT32, anything else as FileRescueLib.UnknownFS.
        /// A length of 0 or less means "to the end of the image file". An empty path gives an
        /// empty unknown file system.
        /// </summary>
        public static FileSystem GetFileSystem(string path, long offset, long length)
        {
            FileSystem fs = null;
            if (!string.IsNullOrEmpty(path))
            {
                byte[] boot = new byte[512];
                int n;
                using (DiskReader reader = new DiskReader(path))
                {
                    if (length <= 0 && !reader.IsDevice)
                        length = reader.FileLength - offset;
                    n = reader.Read(offset, boot, 0, boot.Length);
                }
                if (n == boot.Length)
                    fs = FAT.FatBase.FromBootSector(boot);
            }
            if (fs == null)
            {
                fs = new FileRescueLib.UnknownFS();
                fs.BytesPerSector = 512;
                fs.SectorsInCluster = 1;
                fs.TotalSectors = (ulong)Math.Max(0, length) / 512;
            }
            fs.SourcePath = path;
            fs.Offset = offset;
            fs.Length = length;
            return fs;
        }

        internal DiskReader OpenReader()
        {
            return new DiskReader(SourcePath);
        }

        #region Quick scan

        /// <summary>Entries found so far by GetFiles (read by the UI while it runs).</summary>
        public long TotalElements { get; protected set; }

        /// <summary>
        /// Lists every entry of the volume, keyed by FileReference. This base lists nothing: only
        /// the root (333, parent 1) and "Lost Files" (666).
        /// </summary>
        public virtual Dictionary<ulong, FileInformation> GetFiles()
        {
            return CreateSkeleton();
        }

        /// <summary>The root (333, parent 1) holding "Lost Files" (666).</summary>
        protected Dictionary<ulong, FileInformation> CreateSkeleton()
        {
            TotalElements = 0;
            Dictionary<ulong, FileInformation> result = new Dictionary<ulong, FileInformation>();
            result.Add(RootID, new FileInformation { FileReference = RootID, ParentDirectoryID = 1, FilesInFolder = 1 });
            result.Add(LostFilesID, new FileInformation { FileReference = LostFilesID, ParentDirectoryID = RootID, Name = "Lost Files" });
            return result;
        }

        #endregion

        #region Recovery

        /// <summary>Bytes written by RecoverFile so far (the caller resets it).</summary>
        public long RecoveryProgressBytes { get; set; }

        /// <summary>Raised each time RecoveryProgressBytes grows.</summary>
        public event EventHandler ChangeRecoveryProgress;

        /// <summary>
        /// Writes the content of fi (fi.Size bytes) to destPath.
        /// </summary>
        public void RecoverFile(FileInformation fi, string destPath)
        {
            List<long[]> extents = GetExtents(fi);
            byte[] buffer = new byte[1 << 16];
            using (DiskReader reader = OpenReader())
            using (FileStream output = new FileStream(destPath, FileMode.Create, FileAccess.Write))
            {
                foreach (long[] extent in extents)
                {
                    long pos = extent[0];
                    long left = extent[1];
                    while (left > 0)
                    {
                        int n = reader.Read(Offset + pos, buffer, 0, (int)Math.Min(buffer.Length, left));
                        if (n <= 0)
                            return;
                        output.Write(buffer, 0, n);
                        pos += n;
                        left -= n;
                        RecoveryProgressBytes += n;
                        EventHandler handler = ChangeRecoveryProgress;
                        if (handler != null)
                            handler(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// The byte ranges {position on the volume, length} holding fi's content. Here: fi.Size
        /// bytes from fi.FirstFileSector.
        /// </summary>
        protected virtual List<long[]> GetExtents(FileInformation fi)
        {
            List<long[]> extents = new List<long[]>();
            long start = (long)fi.FirstFileSector * BytesPerSector;
            long size = Math.Min(fi.Size, Length - start);
            if (size > 0)
                extents.Add(new long[] { start, size });
            return extents;
        }

        #endregion

        #region Deep scan

        /// <summary>Files found by the deep scan, keyed by FileReference.</summary>
        public Dictionary<ulong, LostFileInfo> LostFiles { get; private set; }
        /// <summary>The map: block index (sector / SectorsInBlock) to its state.</summary>
        public Dictionary<ulong, BlockInfo> BlocksInfo { get; private set; }
        /// <summary>The signatures the last deep scan looked for, by ID.</summary>
        public Dictionary<int, Signatures.FileSignatures> FullScanSignatures { get; private set; }
        /// <summary>Sectors from the volume start that the deep scan has passed.</summary>
        public ulong SectorsDone { get; protected set; }
        /// <summary>Sectors per map block: TotalSectors / 4000 rounded up.</summary>
        public ulong SectorsInBlock { get; protected set; }
        public int TotalFullScanFiles { get; protected set; }

        /// <summary>Raised when a deep scan ends, completed or stopped.</summary>
        public event EventHandler FullScanCompleted;

        /// <summary>
        /// Deep scan of the whole volume in clusters of SectorsInCluster sectors.
        /// </summary>
        public virtual void BeginFullScan()
        {
            BeginFullScan(new FSSettings { FirstDataSector = 0, SectorsInCluster = SectorsInCluster, SectorSize = BytesPerSector, Size = (ulong)Length });
        }

        /// <summary>
        /// Deep scan of Size bytes from FirstDataSector, in clusters of SectorsInCluster sectors of
        /// SectorSize bytes, all taken as free space.
        /// </summary>
        public void BeginFullScan(FSSettings settings)
        {
            BytesPerSector = settings.SectorSize;
            SectorsInCluster = settings.SectorsInCluster;
            ulong end = settings.Size / settings.SectorSize;
            if (TotalSectors == 0)
                TotalSectors = end;
            List<ulong[]> runs = new List<ulong[]>();
            if (end > settings.FirstDataSector)
                runs.Add(new ulong[] { settings.FirstDataSector, end - settings.FirstDataSector });
            FullScan(runs);
        }

        /// <summary>Asks a running deep scan to stop; it then ends as completed.</summary>
        public void StopFullScan()
        {
            stopFullScan = true;
        }

        /// <summary>Frees the deep-scan results.</summary>
        public void Clear()
        {
            LostFiles.Clear();
            BlocksInfo.Clear();
            FullScanSignatures.Clear();
            TotalFullScanFiles = 0;
            SectorsDone = 0;
        }

        /// <summary>
        /// Looks for the active signatures (Signatures.SignaturesList) at the start of every
        /// cluster of the free runs ({first sector, sector count}, ascending). A found file runs to
        /// the next found file or to the end of its free run.
        /// </summary>
        protected void FullScan(List<ulong[]> freeRuns)
        {
            stopFullScan = false;
            // New collections rather than cleared ones: the UI reads the old ones meanwhile.
            LostFiles = new Dictionary<ulong, LostFileInfo>();
            FullScanSignatures = new Dictionary<int, Signatures.FileSignatures>();
            TotalFullScanFiles = 0;
            SectorsDone = 0;
            uint sectorSize = BytesPerSector;
            uint clusterSectors = Math.Max(1, SectorsInCluster);
            int clusterBytes = (int)(clusterSectors * sectorSize);

            foreach (KeyValuePair<int, Signatures.FileSignatures> s in Signatures.SignaturesList ?? new Dictionary<int, Signatures.FileSignatures>())
                if (s.Value.signatures.Count > 0 && s.Value.signatures.TrueForAll(p => p != null && p.bytes != null && p.offset >= 0))
                    FullScanSignatures.Add(s.Key, s.Value);
            int headerBytes = 0;
            foreach (Signatures.FileSignatures s in FullScanSignatures.Values)
                foreach (Signatures.Signature p in s.signatures)
                    headerBytes = Math.Max(headerBytes, p.offset + p.bytes.Length);

            CreateBlocks(freeRuns);

            int clustersPerRead = Math.Max(1, (1 << 20) / clusterBytes);
            byte[] buffer = new byte[clustersPerRead * clusterBytes + Math.Max(0, headerBytes - clusterBytes)];
            long volumeBytes = Math.Min(Length, (long)TotalSectors * sectorSize);
            using (DiskReader reader = OpenReader())
            {
                foreach (ulong[] run in freeRuns)
                {
                    ulong runEnd = run[0] + run[1];
                    LostFileInfo current = null;
                    for (ulong chunk = run[0]; chunk < runEnd && !stopFullScan; chunk += (ulong)clustersPerRead * clusterSectors)
                    {
                        long pos = (long)chunk * sectorSize;
                        int n = pos < volumeBytes ? reader.Read(Offset + pos, buffer, 0, (int)Math.Min(buffer.Length, volumeBytes - pos)) : 0;
                        for (int k = 0; k < clustersPerRead && !stopFullScan; k++)
                        {
                            ulong sector = chunk + (ulong)k * clusterSectors;
                            if (sector >= runEnd)
                                break;
                            int id;
                            if (MatchSignature(buffer, k * clusterBytes, n, out id))
                            {
                                if (current != null)
                                    current.Size = (sector - current.SectorNumber) * sectorSize;
                                current = AddLostFile(sector, id);
                            }
                            SectorsDone = Math.Min(sector + clusterSectors, runEnd);
                        }
                    }
                    if (current != null)
                        current.Size = (Math.Min(SectorsDone, runEnd) - current.SectorNumber) * sectorSize;
                    if (stopFullScan)
                        break;
                }
            }
            if (!stopFullScan)
                SectorsDone = TotalSectors;
            EventHandler handler = FullScanCompleted;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Fills BlocksInfo for every map block before the scan starts, so the UI can read it
        /// while the scan runs (only the blocks' contents change then). A block is free when all
        /// its sectors lie in free runs.
        /// </summary>
        private void CreateBlocks(List<ulong[]> freeRuns)
        {
            SectorsInBlock = Math.Max(1, (TotalSectors + MapBlocks - 1) / MapBlocks);
            ulong blocks = (TotalSectors + SectorsInBlock - 1) / SectorsInBlock;
            ulong[] freeSectors = new ulong[blocks];
            foreach (ulong[] run in freeRuns)
            {
                ulong end = Math.Min(run[0] + run[1], TotalSectors);
                for (ulong s = run[0]; s < end; )
                {
                    ulong block = s / SectorsInBlock;
                    ulong next = Math.Min(end, (block + 1) * SectorsInBlock);
                    freeSectors[block] += next - s;
                    s = next;
                }
            }
            Dictionary<ulong, BlockInfo> map = new Dictionary<ulong, BlockInfo>();
            for (ulong b = 0; b < blocks; b++)
            {
                ulong size = Math.Min(SectorsInBlock, TotalSectors - b * SectorsInBlock);
                map.Add(b, new BlockInfo { IsFree = freeSectors[b] == size });
            }
            BlocksInfo = map;
        }

        /// <summary>
        /// Finds the signature whose parts all match at buffer[at...] (the longest one when several
        /// do); id is its key.
        /// </summary>
        private bool MatchSignature(byte[] buffer, int at, int available, out int id)
        {
            id = 0;
            int bestLength = 0;
            foreach (KeyValuePair<int, Signatures.FileSignatures> s in FullScanSignatures)
            {
                int length = 0;
                bool match = true;
                foreach (Signatures.Signature p in s.Value.signatures)
                {
                    int start = at + p.offset;
                    if (start + p.bytes.Length > available)
                    {
                        match = false;
                        break;
                    }
                    for (int i = 0; i < p.bytes.Length && match; i++)
                        match = buffer[start + i] == p.bytes[i];
                    if (!match)
                        break;
                    length += p.bytes.Length;
                }
                if (match && length > bestLength)
                {
                    id = s.Key;
                    bestLength = length;
                }
            }
            return bestLength > 0;
        }

        private LostFileInfo AddLostFile(ulong sector, int signature)
        {
            LostFileInfo file = new LostFileInfo
            {
                SectorNumber = sector,
                FileReference = LostFileKeyBase + sector,
                FileName = sector + FullScanSignatures[signature].extension,
                Signature = signature
            };
            LostFiles.Add(file.FileReference, file);
            BlockInfo block;
            if (BlocksInfo.TryGetValue(sector / SectorsInBlock, out block))
            {
                block.IsFree = false;
                block.Files.Add(file);
            }
            TotalFullScanFiles++;
            return file;
        }

        #endregion
    }
}
