/*
 * Tests the signature-based deep scan in three ways: on a FileSystem opened over a reformatted FAT
 * image, through the whole wizard on an image with no file system, and through the size dialog
 * that recovered files of unknown size need. LoadSignatures sets which signature IDs are ticked
 * and reloads the list, so it must run before each scan that should see those ticks. IdOf and
 * IndexOf work out the expected signature ID and starting byte of each typed test file from the
 * signature list and the raw image bytes, so the results can be checked without hard-coded
 * offsets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FileRecoveryWizard.Classes.FullScanClasses;
using FileRecoveryWizard.Controls;
using RenveTec.FullScan;
using TestEDT;
using Xunit;
using foto = FileRecoveryWizard.Controls.FileTypesStep.foto;

namespace FileRecoveryWizard.Tests
{
    public class DeepScanTests
    {
        /// <summary>Loads the shipped signatures as the program starts, with the types ticked.</summary>
        private static void LoadSignatures(string ticked)
        {
            // Settings is constructed before Settings.settings is written two lines below.
            new Settings();
            // The splash runs only while SignaturesList is still null, so only on the first call
            // in the process; Application.Run blocks until the splash form closes.
            if (foto.Signatures.SignaturesList == null)
                Application.Run(new frmSplash());
            // defsignID takes the ticked IDs as a comma-separated string; an empty string means
            // none are ticked, which the scan treats as all.
            Settings.settings.defsignID = ticked;
            // Reloads the signature list so that the new ticks are in effect before the next
            // BeginFullScan.
            foto.Signatures.LoadSignatures();
        }

        private static int IdOf(string name)
        {
            // Matches on the extension with its dot, e.g. "paper.pdf" gives ".pdf". First throws
            // if no loaded signature has that extension.
            return foto.Signatures.SignaturesList.Values.First(s => s.extension == Path.GetExtension(name)).ID;
        }

        private static long IndexOf(byte[] image, byte[] content)
        {
            // Checks only offsets that are multiples of 512. A content found at byte 4096 returns
            // 4096. The cheap first-byte test runs before the slower Skip/Take comparison. The
            // method returns -1 when the content does not start on any 512-byte boundary.
            for (long i = 0; i + content.Length <= image.Length; i += 512)
                if (image[i] == content[0] && image.Skip((int)i).Take(content.Length).SequenceEqual(content))
                    return i;
            return -1;
        }

        [Fact]
        public void FatDeepScanFindsTheTickedTypesAtTheirSectors()
        {
            LoadSignatures("");
            string img = TestImages.Reformatted();
            FileSystem fs = FileSystem.GetFileSystem(img, 0, 0);
            // Only PDF and RTF are ticked, so the scan below must find exactly those two types.
            LoadSignatures(IdOf(".pdf") + "," + IdOf(".rtf"));
            fs.BeginFullScan();
            // The extensions are sorted, so the assertion ignores the order in which the scan
            // found them.
            Assert.Equal(new[] { ".pdf", ".rtf" }, fs.LostFiles.Values.Select(l => Path.GetExtension(l.FileName)).OrderBy(e => e));

            // None ticked means all.
            LoadSignatures("");
            // The same FileSystem is scanned again, now with every type.
            fs.BeginFullScan();
            byte[] image = File.ReadAllBytes(img);
            foreach (KeyValuePair<string, byte[]> f in TestImages.Typed.Where(f => !f.Key.EndsWith(".png")))
            {
                // Converts the byte offset to a sector. An offset of 8192 with 512-byte sectors
                // gives sector 16.
                ulong sector = (ulong)IndexOf(image, f.Value) / fs.BytesPerSector;
                // Single requires exactly one lost file starting at that sector.
                LostFileInfo found = fs.LostFiles.Values.Single(l => l.SectorNumber == sector);
                Assert.Equal(IdOf(f.Key), found.Signature);
                // The found size may be larger than the real file, but never smaller.
                Assert.True(found.Size >= (ulong)f.Value.Length);
            }
            // PNG is a preview type only, not one the deep scan looks for.
            Assert.DoesNotContain(fs.LostFiles.Values, l => l.FileName.EndsWith(".png"));
        }

        /// <summary>
        /// The whole path on an image with no file system: quick scan, file types, deep scan; the
        /// wizard moves on by itself with the files under FullScan -> "N Sector".
        /// </summary>
        [Fact]
        public void NoFileSystemImageIsDeepScannedThroughTheWizard()
        {
            // The quick and deep scans below use whatever signatures are loaded here, with none
            // ticked, which means all.
            LoadSignatures("");
            // The RTF at 464 KiB (sector 232): its sector folder's key must stay clear of the keys
            // from 1000 that the type view gives its own nodes.
            string img = TestImages.Raw(1, 4, 8, 29, 40);
            using (frmMain main = new frmMain())
            {
                main.Show();
                // The image has no FAT, so the quick scan should yield the unknown-file-system
                // placeholder.
                Settings.SelectedDrive = new ImageDrive(img);
                ucDriveExplorer drv = frmMain.wizard.scanresultStep.ucDriveExplorer1;
                // Setting step 4 starts the quick scan. The wizard moves itself to step 5 when the
                // scan ends.
                frmMain.wizard.Step = 4;
                ScanTests.Pump(() => frmMain.wizard.Step == 5 && drv.treeFolder.Root.Children.Count > 0);
                Assert.IsType<FileRescueLib.UnknownFS>(drv.FS_total);
                // Two Next clicks lead from the results through file types to the deep scan. Next
                // stays disabled while the deep scan runs.
                main.btnNext.PerformClick();
                main.btnNext.PerformClick();
                Assert.False(main.btnNext.Enabled);
                // After the deep scan, the wizard moves to step 8 without a click.
                ScanTests.Pump(() => frmMain.wizard.Step == 8);

                FileSystem fs = drv.FS_total;
                byte[] image = File.ReadAllBytes(img);
                // The test expects the sector folders under parent ID 888.
                List<FileInformation> folders = drv.FullElements.Values.Where(f => f.ParentDirectoryID == 888).ToList();
                Assert.Equal(4, folders.Count);
                foreach (KeyValuePair<string, byte[]> f in TestImages.Typed.Where(f => !f.Key.EndsWith(".png")))
                {
                    // This test works in 2048-byte units. The RTF at 464 KiB is at 475136 bytes,
                    // and 475136 / 2048 gives 232. The folder name pads the number to three
                    // digits, so 8 becomes "008".
                    ulong sector = (ulong)IndexOf(image, f.Value) / 2048;
                    FileInformation folder = folders.Single(d => d.Name == string.Format(Constants.FullScan_Sector, sector.ToString("000")));
                    FileInformation file = drv.FullElements.Values.Single(x => x.ParentDirectoryID == folder.FileReference);
                    Assert.Equal(Path.GetExtension(f.Key), file.Extension);
                    Assert.Equal(IdOf(f.Key), file.SignatureID);
                    Assert.Equal(sector, file.FirstFileSector);
                    string dest = Path.Combine(TestImages.Dir, "recovered" + file.Extension);
                    // The recovered file may be longer than the source, so only its first
                    // f.Value.Length bytes are compared.
                    fs.RecoverFile(file, dest);
                    Assert.Equal(f.Value, File.ReadAllBytes(dest).Take(f.Value.Length));
                }

                // The type view, built once the explorer has the results, keeps every sector folder.
                ScanTests.Pump(() => drv.TempFiles == drv.TypeFiles && drv.TypeFiles.ContainsKey(888));
                // Assert.Same checks that the type view holds the same FileInformation objects,
                // under their FileReference keys.
                Assert.All(folders, d => Assert.Same(d, drv.TypeFiles[d.FileReference]));

                // The block holding the PDF lists it.
                ulong pdf = 8;
                // Integer division turns the sector into the block that contains it.
                using (frmBlockInformation info = new frmBlockInformation(fs, pdf / fs.SectorsInBlock))
                {
                    ListView list = info.Controls.OfType<ListView>().Single();
                    // The second column of the PDF's row must show its sector number.
                    Assert.Equal(pdf.ToString(), list.Items.Cast<ListViewItem>().Single(i => i.Text.EndsWith(".pdf")).SubItems[1].Text);
                }

                // Reset Size, tick, Recover: the size is asked for; Cancel writes nothing, 80 the first 80 bytes.
                FileInformation zero = drv.FullElements.Values.Single(x => x.IsFile && x.FirstFileSector == pdf);
                string path = Path.Combine(TestImages.Dir, "zero", zero.Name);
                // With null the size question is closed, so nothing should be written. With "80"
                // the file should be cut to 80 bytes. The null run comes first so that no file
                // exists yet when it is checked.
                foreach (string answer in new[] { null, "80" })
                {
                    // The menu handler reads the file from the item's Tag.
                    drv.miResetSize_Click(new ToolStripMenuItem { Tag = zero }, EventArgs.Empty);
                    drv.SetCheckedList(zero.FileReference, CheckState.Checked);
                    RecoveryTests.Recover(drv, Path.GetDirectoryName(path), null, false, answer);
                    Assert.Equal(answer != null, File.Exists(path));
                }
                // After the "80" run, the file holds exactly the first 80 bytes of the PDF.
                Assert.Equal(TestImages.Typed["paper.pdf"].Take(80), File.ReadAllBytes(path));
            }
        }

        /// <summary>
        /// The size dialog must leave the size unchanged for empty, zero, non-numeric and negative
        /// input, and accept a positive number.
        /// </summary>
        [Fact]
        public void SetNewSizeRefusesZeroOrNonNumericSizes()
        {
            new Settings();
            FileInformation fi = new FileInformation { Name = "paper.pdf", Size = 0, InFullScan = true, IsFile = true };
            using (frmSetNewSize form = new frmSetNewSize(fi, true))
            {
                form.Show();
                foreach (string text in new[] { "", "0", "abc", "-5" })
                {
                    form.tbSize.Text = text;
                    form.btnOK.PerformClick();
                    // The size stays 0 after each rejected input, so OK did not write any of them.
                    Assert.Equal(0, fi.Size);
                }
                form.tbSize.Text = "30009";
                form.btnOK.PerformClick();
                Assert.Equal(30009, fi.Size);
            }
        }
    }
}
