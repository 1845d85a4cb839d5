// Stand-in for the maker's disk library (TestEDT / FileRescueLib / RenveTec), which no registry
// serves. Written from its callers in src/; it reads the drive's or image's bytes for real.
// This file: FAT12, FAT16 and FAT32 (boot sector, FAT, folders with long names and deleted
// entries, cluster chains, free space for the deep scan), after the published FAT specification.
using System;
using System.Collections.Generic;
using System.Text;

namespace TestEDT.FAT
{
    /// <summary>
    /// What FAT12, FAT16 and FAT32 share. Entries are keyed by EntryKeyBase plus the byte position
    /// of their short directory entry on the volume.
    /// </summary>
    public abstract class FatBase : FileSystem
    {
        private static readonly Encoding Oem = GetOemEncoding();
        private const string InvalidShortChars = "\"*+,./:;<=>?[\\]|";

        private readonly int fatBits;
        private uint reservedSectors;
        private uint fatCopies;
        private uint fatSectors;
        private uint rootEntries;
        private uint rootCluster;
        private ulong firstDataSector;

        protected FatBase(int bits)
        {
            fatBits = bits;
            FatClusters = new List<uint>();
        }

        /// <summary>The file allocation table: entry n is the cluster after cluster n (0 = free).</summary>
        public List<uint> FatClusters { get; private set; }

        public override string FileSystemName
        {
            get { return "FAT" + fatBits; }
        }

        private uint ClusterBytes
        {
            get { return BytesPerSector * SectorsInCluster; }
        }

        private uint LastCluster
        {
            get { return (uint)TotalClusters + 1; }
        }

        /// <summary>
        /// The FAT file system a boot sector describes, or null when it holds no valid FAT BIOS
        /// parameter block. The FAT type follows from the cluster count, as the specification says.
        /// </summary>
        internal static FatBase FromBootSector(byte[] b)
        {
            uint bps = U16(b, 11);
            uint spc = b[13];
            uint reserved = U16(b, 14);
            uint fats = b[16];
            uint rootEntries = U16(b, 17);
            uint total = U16(b, 19) != 0 ? U16(b, 19) : U32(b, 32);
            uint fatSize = U16(b, 22) != 0 ? U16(b, 22) : U32(b, 36);
            if ((b[0] != 0xEB && b[0] != 0xE9) || (bps != 512 && bps != 1024 && bps != 2048 && bps != 4096)
                || spc == 0 || (spc & (spc - 1)) != 0 || reserved == 0 || fats == 0 || fatSize == 0 || total == 0)
                return null;
            uint rootSectors = (rootEntries * 32 + bps - 1) / bps;
            ulong dataStart = reserved + (ulong)fats * fatSize + rootSectors;
            if (dataStart >= total)
                return null;
            ulong clusters = (total - dataStart) / spc;
            FatBase fs;
            if (clusters < 4085)
                fs = new FAT(12);
            else if (clusters < 65525)
                fs = new FAT(16);
            else
                fs = new FAT32();
            fs.BytesPerSector = bps;
            fs.SectorsInCluster = spc;
            fs.TotalSectors = total;
            fs.TotalClusters = clusters;
            fs.reservedSectors = reserved;
            fs.fatCopies = fats;
            fs.fatSectors = fatSize;
            fs.rootEntries = rootEntries;
            fs.rootCluster = fs.fatBits == 32 ? U32(b, 44) : 0;
            fs.firstDataSector = dataStart;
            int labelAt = fs.fatBits == 32 ? 71 : 43;
            if (b[labelAt - 5] == 0x29)
                fs.VolumeLabel = CleanLabel(Oem.GetString(b, labelAt, 11));
            return fs;
        }

        #region FAT

        /// <summary>Reads the first FAT into FatClusters, unless it is already there.</summary>
        private void LoadFat(DiskReader reader)
        {
            if (FatClusters.Count > 0)
                return;
            byte[] fat = new byte[fatSectors * BytesPerSector];
            reader.Read(Offset + (long)reservedSectors * BytesPerSector, fat, 0, fat.Length);
            long count = Math.Min((long)LastCluster + 1, (long)fat.Length * 8 / fatBits);
            List<uint> entries = new List<uint>((int)count);
            for (int n = 0; n < count; n++)
            {
                if (fatBits == 12)
                {
                    int at = n * 3 / 2;
                    if (at + 1 >= fat.Length)
                        break;
                    uint v = U16(fat, at);
                    entries.Add((n & 1) == 0 ? v & 0xFFF : v >> 4);
                }
                else if (fatBits == 16)
                    entries.Add(U16(fat, n * 2));
                else
                    entries.Add(U32(fat, n * 4) & 0x0FFFFFFF);
            }
            FatClusters = entries;
        }

        private bool IsCluster(uint c)
        {
            return c >= 2 && c <= LastCluster && c < FatClusters.Count;
        }

        private bool IsFree(uint c)
        {
            return IsCluster(c) && FatClusters[(int)c] == 0;
        }

        private ulong ClusterSector(uint c)
        {
            return firstDataSector + (ulong)(c - 2) * SectorsInCluster;
        }

        /// <summary>
        /// The clusters that hold size bytes from cluster first: the FAT chain for an existing
        /// entry, the clusters that follow one another for a deleted one (its chain is gone).
        /// </summary>
        private List<uint> FileClusters(uint first, long size, bool deleted)
        {
            List<uint> clusters = new List<uint>();
            long needed = (size + ClusterBytes - 1) / ClusterBytes;
            for (uint c = first; IsCluster(c) && clusters.Count < needed; c = deleted ? c + 1 : FatClusters[(int)c])
                clusters.Add(c);
            return clusters;
        }

        /// <summary>The clusters as runs of consecutive sectors.</summary>
        private List<DataRun> ToRuns(List<uint> clusters)
        {
            List<DataRun> runs = new List<DataRun>();
            foreach (uint c in clusters)
            {
                ulong sector = ClusterSector(c);
                DataRun last = runs.Count > 0 ? runs[runs.Count - 1] : null;
                if (last != null && last.FirstSector + last.SectorCount == sector)
                    last.SectorCount += SectorsInCluster;
                else
                    runs.Add(new DataRun { FirstSector = sector, SectorCount = SectorsInCluster });
            }
            return runs;
        }

        #endregion

        #region Quick scan

        /// <summary>
        /// Every entry of every folder, existing and deleted, deleted folders included. Folders
        /// found in free space that no listed folder leads to give their entries to "Lost Files".
        /// </summary>
        public override Dictionary<ulong, FileInformation> GetFiles()
        {
            Dictionary<ulong, FileInformation> result = CreateSkeleton();
            HashSet<uint> visited = new HashSet<uint>();
            using (DiskReader reader = OpenReader())
            {
                LoadFat(reader);
                ReadDirectory(reader, result, result[RootID], rootCluster, visited);
                ReadLostDirectories(reader, result, visited);
            }
            return result;
        }

        /// <summary>
        /// Lists the folder that starts at cluster (0: the FAT12/16 root area) into result under
        /// dir, then its subfolders. A deleted folder is read only if its first cluster is free and
        /// still holds the folder's "." entry, and then over the free clusters that follow until
        /// the end-of-folder mark.
        /// </summary>
        private void ReadDirectory(DiskReader reader, Dictionary<ulong, FileInformation> result, FileInformation dir,
            uint cluster, HashSet<uint> visited)
        {
            bool deleted = dir.IsDeleted || dir.FileReference == LostFilesID;
            List<byte[]> longName = new List<byte[]>();
            List<KeyValuePair<FileInformation, uint>> folders = new List<KeyValuePair<FileInformation, uint>>();
            if (cluster == 0)
            {
                byte[] root = new byte[rootEntries * 32];
                long pos = (long)(reservedSectors + fatCopies * fatSectors) * BytesPerSector;
                int n = reader.Read(Offset + pos, root, 0, root.Length);
                ReadEntries(root, n, pos, dir, deleted, longName, result, folders);
            }
            else if (!deleted || IsFree(cluster))
            {
                byte[] buffer = new byte[ClusterBytes];
                for (uint c = cluster; IsCluster(c) && visited.Add(c); c = deleted ? (IsFree(c + 1) ? c + 1 : 0) : FatClusters[(int)c])
                {
                    long pos = (long)ClusterSector(c) * BytesPerSector;
                    int n = reader.Read(Offset + pos, buffer, 0, buffer.Length);
                    if (deleted && c == cluster && !IsDotEntry(buffer, 0, c))
                        break;
                    if (ReadEntries(buffer, n, pos, dir, deleted, longName, result, folders))
                        break;
                }
            }
            foreach (KeyValuePair<FileInformation, uint> folder in folders)
                ReadDirectory(reader, result, folder.Key, folder.Value, visited);
        }

        /// <summary>
        /// Adds the entries of one piece of a folder (n bytes of buffer, at byte pos of the volume)
        /// and collects its subfolders. Returns true at the end-of-folder mark.
        /// </summary>
        private bool ReadEntries(byte[] buffer, int n, long pos, FileInformation dir, bool dirDeleted, List<byte[]> longName,
            Dictionary<ulong, FileInformation> result, List<KeyValuePair<FileInformation, uint>> folders)
        {
            for (int o = 0; o + 32 <= n; o += 32)
            {
                byte first = buffer[o];
                byte attr = buffer[o + 11];
                if (first == 0)
                    return true;
                if ((attr & 0x3F) == 0x0F)
                {
                    byte[] part = new byte[32];
                    Array.Copy(buffer, o, part, 0, 32);
                    longName.Add(part);
                    continue;
                }
                List<byte[]> parts = new List<byte[]>(longName);
                longName.Clear();
                bool deleted = first == 0xE5;
                if ((attr & 0xC8) != 0)
                {
                    if (attr == 0x08 && !deleted && dir.FileReference == RootID)
                        VolumeLabel = CleanLabel(Oem.GetString(buffer, o, 11));
                    continue;
                }
                if (first == '.' || !IsShortName(buffer, o, deleted))
                    continue;

                byte shortFirst;
                string name = LongName(parts, buffer, o, deleted, out shortFirst) ?? ShortName(buffer, o, shortFirst);
                uint cluster = EntryCluster(buffer, o);
                bool isFile = (attr & 0x10) == 0;
                FileInformation fi = new FileInformation
                {
                    FileReference = EntryKeyBase + (ulong)(pos + o),
                    ParentDirectoryID = dir.FileReference,
                    Name = name,
                    IsFile = isFile,
                    IsDeleted = deleted || dirDeleted,
                    Size = isFile ? U32(buffer, o + 28) : 0,
                    Extension = isFile ? ExtensionOf(name) : "",
                    FirstFileSector = IsCluster(cluster) ? ClusterSector(cluster) : 0,
                    Attribute = (Attributes)(attr & 0x3F),
                    DateCreated = ToDate(U16(buffer, o + 16), U16(buffer, o + 14), buffer[o + 13]),
                    LastAccess = ToDate(U16(buffer, o + 18), 0, 0),
                    DateWrite = ToDate(U16(buffer, o + 24), U16(buffer, o + 22), 0)
                };
                if (isFile)
                    fi.DataRuns = ToRuns(FileClusters(cluster, fi.Size, fi.IsDeleted));
                else if (IsCluster(cluster))
                    folders.Add(new KeyValuePair<FileInformation, uint>(fi, cluster));
                result[fi.FileReference] = fi;
                dir.FilesInFolder++;
                TotalElements++;
            }
            return false;
        }

        /// <summary>
        /// Finds folders in free clusters ("." naming the cluster itself, then "..") that no listed
        /// folder led to, and lists them under "Lost Files": the topmost ones first, so a lost
        /// folder inside another lost folder stays in it.
        /// </summary>
        private void ReadLostDirectories(DiskReader reader, Dictionary<ulong, FileInformation> result, HashSet<uint> visited)
        {
            Dictionary<uint, uint> lost = new Dictionary<uint, uint>();
            uint perRead = Math.Max(1, (1u << 20) / ClusterBytes);
            byte[] buffer = new byte[perRead * ClusterBytes];
            for (uint c = 2; IsCluster(c); c += perRead)
            {
                bool any = false;
                for (uint k = c; k < c + perRead && !any; k++)
                    any = IsFree(k) && !visited.Contains(k);
                if (!any)
                    continue;
                int n = reader.Read(Offset + (long)ClusterSector(c) * BytesPerSector, buffer, 0, buffer.Length);
                for (uint k = c; k < c + perRead; k++)
                {
                    int at = (int)((k - c) * ClusterBytes);
                    if (at + 64 <= n && IsFree(k) && !visited.Contains(k) && IsDotEntry(buffer, at, k)
                        && buffer[at + 32] == '.' && buffer[at + 33] == '.' && (buffer[at + 43] & 0x10) != 0)
                        lost.Add(k, EntryCluster(buffer, at + 32));
                }
            }
            foreach (KeyValuePair<uint, uint> folder in lost)
                if (!lost.ContainsKey(folder.Value))
                    ReadDirectory(reader, result, result[LostFilesID], folder.Key, visited);
            foreach (uint folder in lost.Keys)
                if (!visited.Contains(folder))
                    ReadDirectory(reader, result, result[LostFilesID], folder, visited);
        }

        private bool IsDotEntry(byte[] b, int at, uint cluster)
        {
            return b[at] == '.' && b[at + 1] == ' ' && (b[at + 11] & 0x10) != 0 && EntryCluster(b, at) == cluster;
        }

        private uint EntryCluster(byte[] b, int at)
        {
            return U16(b, at + 26) | (fatBits == 32 ? U16(b, at + 20) << 16 : 0);
        }

        /// <summary>
        /// The long name stored in the entries before a short entry, or null. first is the short
        /// name's first byte: for a deleted entry it is taken back from the long-name checksum
        /// ('_' when that cannot be done).
        /// </summary>
        private static string LongName(List<byte[]> parts, byte[] b, int at, bool deleted, out byte first)
        {
            first = deleted ? (byte)'_' : b[at];
            if (parts.Count == 0)
                return null;
            byte checksum = parts[parts.Count - 1][13];
            List<byte[]> used = new List<byte[]>();
            for (int i = parts.Count - 1; i >= 0; i--)
            {
                byte[] p = parts[i];
                if (p[13] != checksum || (p[0] == 0xE5) != deleted)
                    break;
                used.Add(p);
                if (!deleted && ((p[0] & 0x1F) != used.Count || (p[0] & 0x40) != 0))
                    break;
            }
            if (used.Count == 0 || (!deleted && ((used[used.Count - 1][0] & 0x1F) != used.Count || (used[used.Count - 1][0] & 0x40) == 0)))
                return null;
            byte[] shortName = new byte[11];
            Array.Copy(b, at, shortName, 0, 11);
            if (deleted)
            {
                // Each checksum step is one-to-one, so exactly one first byte gives the checksum.
                for (int x = 0; x < 256; x++)
                {
                    shortName[0] = (byte)x;
                    if (Checksum(shortName) == checksum)
                        break;
                }
                if (!IsShortChar(shortName[0]))
                    return null;
                first = shortName[0];
            }
            else if (Checksum(shortName) != checksum)
                return null;
            int[] offsets = { 1, 3, 5, 7, 9, 14, 16, 18, 20, 22, 24, 28, 30 };
            StringBuilder name = new StringBuilder();
            foreach (byte[] p in used)
                foreach (int o in offsets)
                {
                    char ch = (char)U16(p, o);
                    if (ch == 0)
                        return name.Length > 0 ? name.ToString() : null;
                    name.Append(ch);
                }
            return name.Length > 0 ? name.ToString() : null;
        }

        private static byte Checksum(byte[] shortName)
        {
            byte sum = 0;
            foreach (byte c in shortName)
                sum = (byte)(((sum & 1) << 7) + (sum >> 1) + c);
            return sum;
        }

        /// <summary>The 8.3 name with first as its first byte, lower-cased as the NT flags say.</summary>
        private static string ShortName(byte[] b, int at, byte first)
        {
            byte[] raw = new byte[11];
            Array.Copy(b, at, raw, 0, 11);
            raw[0] = first == 0x05 ? (byte)0xE5 : first;
            string text = Oem.GetString(raw);
            string name = text.Substring(0, 8).TrimEnd();
            string ext = text.Substring(8).TrimEnd();
            if ((b[at + 12] & 0x08) != 0)
                name = name.ToLowerInvariant();
            if ((b[at + 12] & 0x10) != 0)
                ext = ext.ToLowerInvariant();
            return ext.Length > 0 ? name + "." + ext : name;
        }

        private static bool IsShortChar(byte c)
        {
            return c > 0x20 && c != 0x7F && c != 0xE5 && InvalidShortChars.IndexOf((char)c) < 0;
        }

        /// <summary>True when the 11 name bytes can be a short name (the first is not checked when deleted).</summary>
        private static bool IsShortName(byte[] b, int at, bool deleted)
        {
            if (!deleted && b[at] != 0x05 && !IsShortChar(b[at]))
                return false;
            for (int i = 1; i < 11; i++)
                if (b[at + i] != ' ' && !IsShortChar(b[at + i]))
                    return false;
            return true;
        }

        private static string ExtensionOf(string name)
        {
            int dot = name.LastIndexOf('.');
            return dot >= 0 && dot < name.Length - 1 ? name.Substring(dot).ToLowerInvariant() : "";
        }

        /// <summary>A FAT date and time (2-second steps) plus 10 ms units; MinValue when unset or invalid.</summary>
        private static DateTime ToDate(uint date, uint time, byte tenMs)
        {
            int year = 1980 + (int)(date >> 9);
            int month = (int)(date >> 5) & 0x0F;
            int day = (int)date & 0x1F;
            int hour = (int)(time >> 11);
            int minute = (int)(time >> 5) & 0x3F;
            int second = (int)(time & 0x1F) * 2;
            if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month) || hour > 23 || minute > 59 || second > 59)
                return DateTime.MinValue;
            return new DateTime(year, month, day, hour, minute, second).AddMilliseconds(Math.Min(tenMs, (byte)199) * 10);
        }

        #endregion

        #region Recovery and deep scan

        /// <summary>
        /// A deep-scan result: fi.Size bytes from its first sector. A listed file: its FAT chain,
        /// or for a deleted one the clusters that follow its first, up to fi.Size bytes.
        /// </summary>
        protected override List<long[]> GetExtents(FileInformation fi)
        {
            if (fi.InFullScan)
                return base.GetExtents(fi);
            List<long[]> extents = new List<long[]>();
            if (fi.FirstFileSector < firstDataSector)
                return extents;
            using (DiskReader reader = OpenReader())
                LoadFat(reader);
            uint first = (uint)((fi.FirstFileSector - firstDataSector) / SectorsInCluster + 2);
            long left = fi.Size;
            foreach (DataRun run in ToRuns(FileClusters(first, fi.Size, fi.IsDeleted)))
            {
                long length = Math.Min(left, (long)run.SectorCount * BytesPerSector);
                extents.Add(new long[] { (long)run.FirstSector * BytesPerSector, length });
                left -= length;
            }
            return extents;
        }

        /// <summary>
        /// Deep scan of the free clusters of the data area (where deleted files lie).
        /// </summary>
        public override void BeginFullScan()
        {
            using (DiskReader reader = OpenReader())
                LoadFat(reader);
            List<ulong[]> runs = new List<ulong[]>();
            for (uint c = 2; IsCluster(c); c++)
            {
                if (FatClusters[(int)c] != 0)
                    continue;
                ulong sector = ClusterSector(c);
                ulong[] last = runs.Count > 0 ? runs[runs.Count - 1] : null;
                if (last != null && last[0] + last[1] == sector)
                    last[1] += SectorsInCluster;
                else
                    runs.Add(new ulong[] { sector, SectorsInCluster });
            }
            FullScan(runs);
        }

        #endregion

        private static uint U16(byte[] b, int at)
        {
            return (uint)(b[at] | b[at + 1] << 8);
        }

        private static uint U32(byte[] b, int at)
        {
            return (uint)(b[at] | b[at + 1] << 8 | b[at + 2] << 16 | b[at + 3] << 24);
        }

        private static string CleanLabel(string label)
        {
            label = label.Trim(' ', '\0');
            return label == "NO NAME" ? "" : label;
        }

        private static Encoding GetOemEncoding()
        {
            try
            {
                return Encoding.GetEncoding(437);
            }
            catch (Exception)
            {
                return Encoding.GetEncoding(28591);
            }
        }
    }

    /// <summary>
    /// A FAT12 or FAT16 volume.
    /// </summary>
    public class FAT : FatBase
    {
        internal FAT(int bits)
            : base(bits)
        {
        }
    }
}

namespace TestEDT
{
    /// <summary>
    /// A FAT32 volume.
    /// </summary>
    public class FAT32 : FAT.FatBase
    {
        internal FAT32()
            : base(32)
        {
        }
    }
}
