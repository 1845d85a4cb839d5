/*
 * Builds disk images in a per-process temp folder for recovery tests. The images come from fixed,
 * seed-generated file contents. Fat calls mkfs.fat and the mtools commands through Run to make FAT
 * images with known deleted entries, and keeps one per FAT width for the life of the process.
 * Reformatted writes the Typed files into a FAT16 image and then formats it again. Raw places the
 * Typed files at chosen offsets in a blank image. Bytes, Text, Png and Concat give the same
 * content on every call with the same arguments, so tests can compare recovered bytes with Files
 * or Typed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace FileRecoveryWizard.Tests
{
    /// <summary>
    /// FAT images made with mkfs.fat and mtools, with known files: some kept, some deleted with
    /// mdel, and a folder deleted with mdeltree.
    /// </summary>
    static class TestImages
    {
        /// <summary>
        /// The process id keeps parallel test runs from sharing images.
        /// </summary>
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "frw-tests-" + Process.GetCurrentProcess().Id);

        /// <summary>Image path (as mtools names it) to content.</summary>
        public static readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>
        {
            { "readme.txt", Text(1200, 1) },
            { "Long File Name Document.txt", Text(5000, 2) },
            { "DATA.BIN", Bytes(3000, 3) },
            { "photo.png", Png(4) },
            { "report (1).pdf", Concat(Encoding.ASCII.GetBytes("%PDF-1.4\n"), Text(20000, 5)) },
            { "big.bin", Bytes(100000, 6) },
            { "Docs/notes.txt", Text(700, 7) },
            { "Docs/Sub Folder/deep.txt", Text(9000, 8) },
            { "Photos/pic1.png", Png(9) },
        };

        /// <summary>
        /// Must match the names Fat deletes: three through mdel, and Photos/pic1.png because
        /// mdeltree removes the whole Photos folder.
        /// </summary>
        public static readonly string[] Deleted = { "readme.txt", "Long File Name Document.txt", "Docs/notes.txt", "Photos/pic1.png" };

        /// <summary>
        /// Image path by FAT width, so each width is built only once per process.
        /// </summary>
        private static readonly Dictionary<int, string> made = new Dictionary<int, string>();

        /// <summary>A FAT12, FAT16 or FAT32 image holding Files, with Deleted deleted.</summary>
        public static string Fat(int bits)
        {
            if (made.ContainsKey(bits))
                return made[bits];
            Directory.CreateDirectory(Dir);
            string img = Path.Combine(Dir, "fat" + bits + ".img");
            File.Delete(img);
            // Sizes are in KiB: a 1440 floppy for FAT12, 16 MiB for FAT16, and 40 MiB for FAT32,
            // where -s 1 gives 81920 one-sector clusters, enough for FAT32.
            Run("mkfs.fat", "-C " + (bits == 32 ? "-F 32 -s 1" : "-F " + bits) + " -n FAT" + bits + " " + img + " " + (bits == 12 ? 1440 : bits == 16 ? 16384 : 40960));
            // Folders are made before copying so that mcopy can place files inside them.
            Run("mmd", "-i " + img + " ::/Docs \"::/Docs/Sub Folder\" ::/Photos");
            foreach (KeyValuePair<string, byte[]> f in Files)
            {
                // The local copy keeps only the last name, e.g. Docs/notes.txt becomes notes.txt,
                // which works while every last name in Files is different.
                string local = Path.Combine(Dir, Path.GetFileName(f.Key));
                File.WriteAllBytes(local, f.Value);
                Run("mcopy", "-i " + img + " \"" + local + "\" \"::/" + f.Key + "\"");
            }
            Run("mdel", "-i " + img + " ::/readme.txt \"::/Long File Name Document.txt\" ::/Docs/notes.txt");
            Run("mdeltree", "-i " + img + " ::/Photos");
            made[bits] = img;
            return img;
        }

        /// <summary>Deep-scan files: each starts with its format's header.</summary>
        public static readonly Dictionary<string, byte[]> Typed = new Dictionary<string, byte[]>
        {
            { "paper.pdf", Concat(Encoding.ASCII.GetBytes("%PDF-1.4\n"), Text(30000, 21)) },
            { "pack.zip", Concat(new byte[] { 0x50, 0x4B, 3, 4 }, Bytes(12000, 22)) },
            { "letter.doc", Concat(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, Bytes(9000, 23)) },
            { "note.rtf", Concat(Encoding.ASCII.GetBytes("{\\rtf1\\ansi "), Text(3000, 24)) },
            { "image.png", Png(25) },
        };

        /// <summary>A FAT16 image that held Typed and was formatted again: only their contents are left.</summary>
        public static string Reformatted()
        {
            Directory.CreateDirectory(Dir);
            string img = Path.Combine(Dir, "typed16.img");
            File.Delete(img);
            Run("mkfs.fat", "-C -F 16 " + img + " 16384");
            foreach (KeyValuePair<string, byte[]> f in Typed)
            {
                string local = Path.Combine(Dir, f.Key);
                File.WriteAllBytes(local, f.Value);
                Run("mcopy", "-i " + img + " " + local + " ::/" + f.Key);
            }
            // Without -C, mkfs.fat writes new file system structures into the existing file, so
            // the copied data stays in the data area.
            Run("mkfs.fat", "-F 16 " + img);
            return img;
        }

        /// <summary>A 1 MiB image with no file system holding Typed at the given 16 KiB blocks.</summary>
        public static string Raw(params int[] blocks)
        {
            Directory.CreateDirectory(Dir);
            // 1 MiB holds 64 blocks of 16 KiB; Raw(1, 5, 9, 13, 20) puts the first Typed entry at
            // byte 16384.
            byte[] image = new byte[1 << 20];
            int i = 0;
            foreach (byte[] content in Typed.Values)
                content.CopyTo(image, blocks[i++] * 16384);
            string img = Path.Combine(Dir, "typed-raw.img");
            // Every call writes the same file name, so it replaces the previous raw image.
            File.WriteAllBytes(img, image);
            return img;
        }

        public static void Run(string file, string args)
        {
            ProcessStartInfo psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardError = true };
            // Makes mtools skip its consistency checks on the image.
            psi.EnvironmentVariables["MTOOLS_SKIP_CHECK"] = "1";
            using (Process p = Process.Start(psi))
            {
                // Standard error is read to the end before waiting, so a full pipe cannot stall
                // the child process.
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new InvalidOperationException(file + " " + args + ": " + err);
            }
        }

        public static byte[] Bytes(int n, int seed)
        {
            byte[] b = new byte[n];
            // A fixed seed gives the same bytes on every call with the same arguments.
            new Random(seed).NextBytes(b);
            return b;
        }

        public static byte[] Text(int n, int seed)
        {
            Random r = new Random(seed);
            byte[] b = new byte[n];
            for (int i = 0; i < n; i++)
                b[i] = (byte)"abcdefghijklmnopqrstuvwxyz \n"[r.Next(28)];
            return b;
        }

        /// <summary>The PNG signature and header chunk start, then random bytes.</summary>
        public static byte[] Png(int seed)
        {
            // The 8-byte PNG signature, then chunk length 13 and the IHDR type, then 2500 random
            // bytes, for 2516 bytes in all.
            return Concat(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52 }, Bytes(2500, seed));
        }

        public static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] c = new byte[a.Length + b.Length];
            a.CopyTo(c, 0);
            b.CopyTo(c, a.Length);
            return c;
        }
    }
}
