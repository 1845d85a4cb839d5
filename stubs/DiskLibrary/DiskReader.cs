// Stand-in for the maker's disk library (TestEDT / FileRescueLib / RenveTec), which no registry
// serves. Written from its callers in src/; it reads the drive's or image's bytes for real.
// This file: the byte reader under every file system, for image files and Windows devices.
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace TestEDT
{
    /// <summary>
    /// Reads bytes from an image file or a Windows device path (\\.\...). Device reads are widened
    /// to whole 512-byte sectors. A failed read is retried Settings.ReadMaxRetries times with
    /// Settings.ReadPauseBetweenRetries ms between tries.
    /// </summary>
    internal class DiskReader : IDisposable
    {
        private const int DeviceAlign = 512;
        private readonly FileStream stream;
        private readonly bool device;

        public DiskReader(string path)
        {
            device = path.StartsWith(@"\\.\", StringComparison.Ordinal);
            if (device)
            {
                // FileStream refuses device paths, so the handle comes from CreateFile.
                SafeFileHandle handle = CreateFile(path, 0x80000000, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
                if (handle.IsInvalid)
                    throw new IOException(path, new Win32Exception(Marshal.GetLastWin32Error()));
                stream = new FileStream(handle, FileAccess.Read, 1);
            }
            else
            {
                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1 << 16);
            }
        }

        public bool IsDevice
        {
            get { return device; }
        }

        /// <summary>Length of an image file (not known for devices).</summary>
        public long FileLength
        {
            get { return stream.Length; }
        }

        /// <summary>
        /// Reads up to count bytes at position pos; returns how many were read (fewer at the end).
        /// </summary>
        public int Read(long pos, byte[] buffer, int offset, int count)
        {
            if (!device || (pos % DeviceAlign == 0 && count % DeviceAlign == 0))
                return ReadWithRetries(pos, buffer, offset, count);
            long start = pos - pos % DeviceAlign;
            long end = (pos + count + DeviceAlign - 1) / DeviceAlign * DeviceAlign;
            byte[] tmp = new byte[end - start];
            int n = ReadWithRetries(start, tmp, 0, tmp.Length);
            int got = (int)Math.Max(0, Math.Min(count, n - (pos - start)));
            Array.Copy(tmp, pos - start, buffer, offset, got);
            return got;
        }

        private int ReadWithRetries(long pos, byte[] buffer, int offset, int count)
        {
            int retries = global::Settings.settings != null ? global::Settings.settings.ReadMaxRetries : 0;
            int pause = global::Settings.settings != null ? global::Settings.settings.ReadPauseBetweenRetries : 0;
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    stream.Position = pos;
                    int total = 0;
                    while (total < count)
                    {
                        int n = stream.Read(buffer, offset + total, count - total);
                        if (n <= 0)
                            break;
                        total += n;
                    }
                    return total;
                }
                catch (IOException)
                {
                    if (attempt >= retries)
                        throw;
                    if (pause > 0)
                        Thread.Sleep(pause);
                }
            }
        }

        public void Dispose()
        {
            stream.Dispose();
        }

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security,
            uint creation, uint flags, IntPtr template);
    }
}
