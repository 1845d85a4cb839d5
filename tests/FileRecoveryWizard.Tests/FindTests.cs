/*
 * Tests searching the scanned FAT16 results and the detection of preview types. The Find form
 * takes the explorer, runs its search when the Find button is clicked, and sets its Tag to the
 * list of matches when the search completes. The test pumps messages until Tag is set. A second
 * test checks that the result of a stopped search is discarded and that a later search returns
 * only its own matches. The last test feeds PNG, text and arbitrary bytes to SignatureTypeDetect,
 * after the splash has loaded the signatures.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BraviRex.Signatures;
using FileRecoveryWizard.Controls;
using FileRecoveryWizard.Controls.Preview;
using FileRecoveryWizard.Finding;
using TestEDT;
using Xunit;

namespace FileRecoveryWizard.Tests
{
    public class FindTests
    {
        [Fact]
        public void FindAndCheckListsAndTicksExactlyTheFilesMatchingTheMask()
        {
            new Settings();
            using (frmMain main = new frmMain())
            {
                ucDriveExplorer drv = ScanTests.ScanToResults(main, TestImages.Fat(16));
                Find find = new Find(drv);
                // The tab is chosen before Show, and the matching page's content control is then
                // read from that tab.
                find.tabControl1.SelectedIndex = 1;
                find.Show(main);
                ucFindingContent content = (ucFindingContent)find.tabControl1.TabPages[1].Controls[0];
                content.checkBoxName.Checked = true;
                // "*" acts as a wildcard here and should match every .txt file.
                content.BoxNameRegex.Text = "*.txt";
                find.Controls.OfType<Button>().Single(b => b.Text == Constants.Find_btnFind).PerformClick();
                // Tag stays null until the search completes with its list of matches.
                ScanTests.Pump(() => find.Tag != null);

                List<FileInformation> found = (List<FileInformation>)find.Tag;
                // Deleted entries without a long name have lost their first letter.
                Assert.Equal(TestImages.Files.Keys.Where(k => k.EndsWith(".txt")).Select(k => Path.GetFileName(k).Substring(1)).OrderBy(n => n),
                    found.Select(f => f.Name.Substring(1)).OrderBy(n => n));
                Assert.All(found, f => Assert.Equal(CheckState.Checked, f.chekstate));
                // Every found file, and only these, must be in the explorer's ticked list.
                Assert.Equal(found.Select(f => f.FileReference).OrderBy(r => r), drv.CheckedList.Keys.OrderBy(r => r));
            }
        }

        [Fact]
        public void SearchAfterAStoppedOneFindsOnlyItsOwnMatchesAndMaskCharactersAreLiteral()
        {
            new Settings();
            using (frmMain main = new frmMain())
            using (Timer closer = new Timer { Interval = 300 })
            {
                ucDriveExplorer drv = ScanTests.ScanToResults(main, TestImages.Fat(16));
                Find find = new Find(drv);
                find.Show(main);
                ucFindingContent content = (ucFindingContent)find.tabControl1.TabPages[0].Controls[0];
                content.checkBoxName.Checked = true;
                // The parentheses must match themselves, so only this one file name matches.
                content.BoxNameRegex.Text = "report (1).pdf";
                // A search that finds nothing shows a message box; closing it leaves Tag empty.
                closer.Tick += delegate { Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close(); };
                closer.Start();
                Button findButton = find.Controls.OfType<Button>().Single(b => b.Text == Constants.Find_btnFind);
                findButton.PerformClick();
                // Stop comes after the worker is done but before its completion is handled.
                System.Threading.Thread.Sleep(500);
                find.Controls.OfType<Button>().Single(b => b.Text == "&Stop").PerformClick();
                Application.DoEvents();
                // Tag null shows that the stopped search's completion did not store its result.
                Assert.Null(find.Tag);

                findButton.PerformClick();
                ScanTests.Pump(() => find.Tag != null);
                // Only the new search's single match may appear, with no entries left over from
                // the stopped one.
                Assert.Equal(new[] { "report (1).pdf" }, ((List<FileInformation>)find.Tag).Select(f => f.Name));
            }
        }

        [Fact]
        public void SignatureTypeDetectTellsPictureTextAndBinary()
        {
            new Settings();
            // The splash loads the signatures that GetFileType matches against.
            Application.Run(new frmSplash());
            ucPreview.FSInfo fsinfo = new ucPreview.FSInfo { fi = new FileInformation() };
            Signatures.FileSignatures sign;

            // PNG bytes must be recognised by signature, and sign must give the .png extension.
            Assert.Equal(SignatureTypeDetect.FileType.PictureBoxSupport, SignatureTypeDetect.GetFileType(new MemoryStream(TestImages.Png(1)), fsinfo, out sign));
            Assert.Equal(".png", sign.extension);
            Assert.Equal(SignatureTypeDetect.FileType.Text, SignatureTypeDetect.GetFileType(new MemoryStream(TestImages.Text(5000, 2)), fsinfo, out sign));
            // Arbitrary bytes are expected to be neither a picture nor text.
            Assert.Equal(SignatureTypeDetect.FileType.Uncnown, SignatureTypeDetect.GetFileType(new MemoryStream(TestImages.Bytes(3000, 3)), fsinfo, out sign));
        }
    }
}
