/*
 * Tests the quick scan and the results explorer. ScanHelper must list every test file, existing or
 * deleted, under its folder with its size. The results must show sorted folders and a date view,
 * and ticks must reach the parent folders. Hand-built entries test keys from 1000, folders listed
 * before their parents, and parents that name each other. Images with no FAT and missing images
 * must get placeholder trees, and a changed selection must trigger a new scan. ScanToResults and
 * Pump are shared with the other test classes, and Pump keeps the UI message loop running while
 * scans and tree builds finish.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using _explorer.Tree;
using FileRecoveryWizard.Controls;
using FileRecoveryWizard.Controls.DriveExplorer;
using FileRecoveryWizard.TryOpen;
using TestEDT;
using Xunit;

namespace FileRecoveryWizard.Tests
{
    public class ScanTests
    {
        [Theory]
        [InlineData(12)]
        [InlineData(32)]
        public void QuickScanListsExistingAndDeletedFilesUnderTheirFolders(int bits)
        {
            new Settings();
            using (new frmMain())
            {
                FileSystem fs;
                long size;
                int sectorSize;
                // Calls the scanner directly. It returns the elements keyed by reference and gives
                // back the file system through fs.
                Dictionary<ulong, FileInformation> found = new ScanHelper().Helper(new ImageDrive(TestImages.Fat(bits)), out fs, out size, out sectorSize);
                foreach (KeyValuePair<string, byte[]> f in TestImages.Files)
                {
                    bool deleted = TestImages.Deleted.Contains(f.Key);
                    // Folder paths are compared with "/" separators, as PathOf builds them.
                    string folder = Path.GetDirectoryName(f.Key).Replace('\\', '/');
                    string name = Path.GetFileName(f.Key);
                    // A deleted entry without a long name has lost its first letter.
                    FileInformation fi = found.Values.Single(e => e.IsFile && PathOf(found, e.ParentDirectoryID) == folder
                        && (e.Name == name || deleted && e.Name.Substring(1) == name.Substring(1)));
                    // Each file must be found once, with its exact size and deleted flag. The
                    // one-letter loss is allowed only for deleted entries.
                    Assert.Equal(f.Value.Length, fi.Size);
                    Assert.Equal(deleted, fi.IsDeleted);
                }
                // A deleted entry that has a long name keeps its whole name.
                Assert.Contains(found.Values, e => e.Name == "Long File Name Document.txt" && e.IsDeleted);
                Assert.Contains(found.Values, e => e.Name == "Photos" && !e.IsFile && e.IsDeleted);
            }
        }

        [Fact]
        public void ResultsShowFoldersSortedListsDateViewsAndTicks()
        {
            new Settings();
            using (frmMain main = new frmMain())
            {
                ucDriveExplorer drv = ScanToResults(main, TestImages.Fat(16));
                // The test image holds three deleted and two existing items, as the statistic
                // counts them.
                Assert.Equal(3, drv.fileStatistic.maxDeletedCount);
                Assert.Equal(2, drv.fileStatistic.maxExistsCount);

                TreeNodeAdv root = drv.treeFolder.Root.Children[0];
                // The root's folders are listed alphabetically, including the Lost Files folder.
                Assert.Equal(new[] { "Docs", "Lost Files", "Photos" }, root.Children.Select(n => ((Node)n.Tag).Text));
                drv.treeFolder.SelectedNode = root;
                // Selecting the root lists its three folders first and then its six files.
                Assert.Equal(new[] { false, false, false, true, true, true, true, true, true }, drv.list.Select(f => f.IsFile));
                List<FileInformation> bySize = SortHelper.Sort(drv.list, ucDriveExplorer.SortVariant.SizeDown);
                // The size-descending sort must order the root files by size. Skip(3) passes over
                // the three folders.
                Assert.Equal(TestImages.Files.Where(f => !f.Key.Contains("/")).Select(f => (long)f.Value.Length).OrderByDescending(s => s),
                    bySize.Skip(3).Select(f => f.Size));

                // Ticking the one file in Docs leaves Docs and the root mixed (Sub Folder stays
                // unticked).
                TreeNodeAdv docs = root.Children[0];
                drv.treeFolder.SelectedNode = docs;
                FileInformation notes = drv.list.Single(f => f.IsFile);
                // The file's own check state is set before CheckItem passes the change up to the
                // tree.
                notes.chekstate = CheckState.Checked;
                drv.CheckItem(notes.FileReference, CheckState.Checked, notes.Name);
                Assert.Equal(CheckState.Indeterminate, ((Node)docs.Tag).CheckState);
                Assert.Equal(CheckState.Indeterminate, ((Node)root.Tag).CheckState);
                Assert.Equal(new[] { notes.FileReference }, drv.CheckedList.Keys);

                drv.visibleVariant = ucDriveExplorer.VisibleVariant.Created;
                // The date view is built asynchronously. The wait ends once the first root node
                // belongs to entry 555.
                drv.RebuildTree();
                Pump(() => drv.treeFolder.Root.Children.Count > 0 && ((ucDriveExplorer.myNode)((Node)drv.treeFolder.Root.Children[0].Tag).Tag).FileInform.FileReference == 555);
                TreeNodeAdv year = drv.treeFolder.Root.Children[0].Children[0];
                year.Expand();
                int month = drv.AllFiles.Values.First(f => f.IsFile).DateCreated.Month;
                // The month node is named in the current culture, e.g. month 3 gives "March" under
                // an English culture.
                Assert.Equal(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month), ((Node)year.Children[0].Tag).Text);
                year.Children[0].Expand();
                drv.treeFolder.SelectedNode = year.Children[0].Children[0];
                // All files of the image are expected under this single node, so they share their
                // created year, month and next level.
                Assert.Equal(TestImages.Files.Count, drv.list.Count);
            }
        }

        [Fact]
        public void ResultsTakeKeysFrom1000FoldersListedBeforeTheirParentAndParentLoops()
        {
            new Settings();
            using (frmMain main = new frmMain())
            {
                ucDriveExplorer drv = ScanToResults(main, TestImages.Fat(12));
                // ShowEmpty makes the empty folder Inner appear.
                drv.ShowEmpty = true;
                // Outer (1000) holds only the empty Inner, which is listed first; Loop and Back
                // name each other as parent.
                drv.FullElements = new Dictionary<ulong, FileInformation>();
                foreach (FileInformation f in new[] {
                    new FileInformation { FileReference = FileSystem.RootID, ParentDirectoryID = 1, FilesInFolder = 3 },
                    new FileInformation { FileReference = 1001, ParentDirectoryID = 1000, Name = "Inner" },
                    new FileInformation { FileReference = 1000, ParentDirectoryID = FileSystem.RootID, Name = "Outer" },
                    new FileInformation { FileReference = 1002, ParentDirectoryID = FileSystem.RootID, Name = "a.txt", Extension = "txt", IsFile = true, Size = 5, DateCreated = new DateTime(2020, 1, 2) },
                    new FileInformation { FileReference = 1003, ParentDirectoryID = 1004, Name = "Loop", FilesInFolder = 1 },
                    new FileInformation { FileReference = 1004, ParentDirectoryID = 1003, Name = "Back", FilesInFolder = 1 },
                    new FileInformation { FileReference = 1005, ParentDirectoryID = 1003, Name = "b.txt", Extension = "txt", IsFile = true, Size = 5 } })
                    drv.FullElements.Add(f.FileReference, f);
                // The tree is built asynchronously. The wait ends once a.txt is in TempFiles.
                drv.CreateTreeFull(drv.FullElements);
                Pump(() => drv.TempFiles.ContainsKey(1002));

                Assert.Contains(1001UL, drv.AllFiles.Keys);
                Assert.Equal("Outer", drv.TempFiles[1000].Name);
                // In the type view, a.txt hangs under a group node whose name starts with "(txt)".
                Assert.StartsWith("(txt)", drv.TempFiles[drv.TempFiles[1002].ParentType___ID].Name);
                Assert.Equal("Outer", drv.CreatedFiles[1000].Name);
                Controls.FileProperties.ucFileProperties properties = new Controls.FileProperties.ucFileProperties(drv);
                // Wait returns false, and the assertion fails, if reading b.txt's properties
                // across its looping parents does not end within 10 s.
                Assert.True(System.Threading.Tasks.Task.Run(() => properties.InitObject(drv.TempFiles[1005], drv.TempFiles)).Wait(10000));
            }
        }

        [Fact]
        public void ImageWithoutFatEndsWithThePlaceholderTree()
        {
            string img = Path.Combine(TestImages.Dir, "raw.img");
            Directory.CreateDirectory(TestImages.Dir);
            File.WriteAllBytes(img, TestImages.Bytes(1 << 20, 11));
            new Settings();
            using (frmMain main = new frmMain())
            {
                ucDriveExplorer drv = ScanToResults(main, img);
                // The image has no FAT, so only the Lost Files placeholder folder appears, and
                // nothing is counted.
                Assert.Equal(new[] { "Lost Files" }, drv.treeFolder.Root.Children[0].Children.Select(n => ((Node)n.Tag).Text));
                Assert.Equal(0, drv.fileStatistic.maxDeletedCount + drv.fileStatistic.maxExistsCount);
            }
        }

        [Fact]
        public void RescanOfAMissingImageHandsItsPlaceholderToTheResults()
        {
            new Settings();
            using (frmMain main = new frmMain())
            {
                ucDriveExplorer drv = ScanToResults(main, TestImages.Fat(16));
                FileSystemElement fat = Settings.SelectedDrive;
                // This image file does not exist, so its scan gives a placeholder instead of a
                // file system.
                Settings.SelectedDrive = new ImageDrive(Path.Combine(TestImages.Dir, "gone.img"));
                frmMain.wizard.Step = 4;
                Pump(() => main.btnNext.Enabled);
                // Once Next is enabled again, the wizard is still on step 4 rather than moving on
                // to the results.
                Assert.Equal(4, frmMain.wizard.Step);
                Assert.Same(Settings.SelectedDrive, drv.fsi);
                // The placeholder holds the root, Lost Files and entry 123.
                Assert.Equal(new ulong[] { FileSystem.RootID, FileSystem.LostFilesID, 123 }, drv.FullElements.Keys);
                // Through the results and file types, Next does not start a deep scan of it.
                main.btnNext.PerformClick();
                // On the results, Try to Open has no file system to recover from: it closes.
                using (frmTryOpen f = new frmTryOpen())
                {
                    // With no file system to recover from, Try to Open closes itself, and the wait
                    // ends when it is hidden.
                    f.Show(main);
                    Pump(() => !f.Visible);
                }
                main.btnNext.PerformClick();
                main.btnNext.PerformClick();
                // Step 6 is reached with no deep scan started.
                Assert.Equal(6, frmMain.wizard.Step);

                // Back to the first image: it is scanned again, as the explorer holds the other one.
                Settings.SelectedDrive = fat;
                frmMain.wizard.Step = 4;
                Pump(() => frmMain.wizard.Step == 5);
                Assert.Same(fat, drv.fsi);
            }
        }

        /// <summary>
        /// Goes from the drive step to the quick scan with img selected, and waits until the
        /// wizard has moved to the results and their folder tree is built.
        /// </summary>
        internal static ucDriveExplorer ScanToResults(frmMain main, string img)
        {
            main.Show();
            ExtHelper.CreateIcoList();
            ucDriveExplorer drv = frmMain.wizard.scanresultStep.ucDriveExplorer1;
            // Preview is turned off so selecting files does not render previews during the tests.
            drv.ShowPreview = false;
            // The two Next clicks go from the welcome step through registration to the drive step,
            // where the drive is then set.
            main.btnNext.PerformClick();
            main.btnNext.PerformClick();
            Settings.SelectedDrive = new ImageDrive(img);
            // Step 4 starts the quick scan. The wizard moves to step 5 itself when the scan ends.
            frmMain.wizard.Step = 4;
            Pump(() => frmMain.wizard.Step == 5 && drv.treeFolder.Root.Children.Count > 0);
            return drv;
        }

        internal static void Pump(Func<bool> done)
        {
            // The loop runs until done returns true, pumping messages every 10 ms. After 30 s it
            // fails the test, so a condition that never holds cannot hang the test.
            Stopwatch sw = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(sw.Elapsed.TotalSeconds < 30, "timed out");
                // The tests run on the UI thread, so DoEvents is what lets timers, worker
                // completions and invoked updates run while the loop waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static string PathOf(Dictionary<ulong, FileInformation> found, ulong id)
        {
            // Builds the path recursively up to the root, which gives "". For a file in Docs/Sub
            // Folder, the steps are "" to "Docs" to "Docs/Sub Folder". TrimStart removes the slash
            // in front of the first level. A parent ID that is missing from found throws
            // KeyNotFoundException.
            return id == FileSystem.RootID ? "" : (PathOf(found, found[id].ParentDirectoryID) + "/" + found[id].Name).TrimStart('/');
        }
    }
}
