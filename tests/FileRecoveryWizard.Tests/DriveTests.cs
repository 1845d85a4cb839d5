/*
 * Tests image drives and the first wizard steps. FAT images must report their file system, size,
 * 512-byte sectors, cluster size, label and readiness. The path, offset and length helper must
 * cover the whole image. An image without a FAT must be reported as Unknown but still ready. Next
 * and Back must step through the welcome, registration and drive steps.
 */
using System.IO;
using FileRecoveryWizard.classes.FileSystem;
using Xunit;

namespace FileRecoveryWizard.Tests
{
    public class DriveTests
    {
        [Theory]
        [InlineData(16, "FAT16", 4)]
        [InlineData(32, "FAT32", 1)]
        public void ImageGivesItsFileSystemAndGeometry(int bits, string fs, int sectorsInCluster)
        {
            // The bits value selects a FAT16 or FAT32 test image. Each case states its sectors per
            // cluster.
            string img = TestImages.Fat(bits);
            ImageDrive drive = new ImageDrive(img);
            Assert.Equal(fs, drive.FileSystem);
            Assert.Equal(new FileInfo(img).Length, drive.TotalSpace);
            Assert.Equal(512, drive.BytesPerSector);
            // The cluster size is 512 times the sectors per cluster, so FAT16 with 4 sectors gives
            // 2048 bytes.
            Assert.Equal(512 * sectorsInCluster, drive.ClusterSize);
            Assert.Equal("[FAT" + bits + "]", drive.Label);
            Assert.True(drive.DriveIsReady());

            // For an image file, the helper must return the image itself, starting at offset 0 and
            // spanning its whole size.
            FSHelper.FSPOL pol = new FSHelper().GetFileSystemPathOffsetLength(drive);
            Assert.Equal(img, pol.Path);
            Assert.Equal(0, pol.Offset);
            Assert.Equal(drive.TotalSpace, pol.Length);
        }

        [Fact]
        public void ImageWithoutFatIsUnknownFileSystem()
        {
            string img = Path.Combine(TestImages.Dir, "raw.img");
            Directory.CreateDirectory(TestImages.Dir);
            // Writes 1 MiB of test bytes that hold no FAT.
            File.WriteAllBytes(img, TestImages.Bytes(1 << 20, 11));
            ImageDrive drive = new ImageDrive(img);
            Assert.Equal("Unknown", drive.FileSystem);
            Assert.Equal(1 << 20, drive.TotalSpace);
            Assert.True(drive.DriveIsReady());
        }

        [Fact]
        public void WizardStepsForwardThroughRegistrationAndBack()
        {
            new Settings();
            using (frmMain main = new frmMain())
            {
                main.Show();
                Assert.Equal(1, frmMain.wizard.Step);
                main.btnNext.PerformClick();
                Assert.Equal(Constants.StepRegistrationName, main.StepName.StepName);
                main.btnNext.PerformClick();
                Assert.Equal(3, frmMain.wizard.Step);
                Assert.Equal(Constants.StepDriveName, main.StepName.StepName);
                // Next stays disabled on the drive step, because no drive is selected yet.
                Assert.False(main.btnNext.Enabled);
                main.btnBack.PerformClick();
                main.btnBack.PerformClick();
                Assert.Equal(1, frmMain.wizard.Step);
                // Back is disabled on the first step.
                Assert.False(main.btnBack.Enabled);
            }
        }
    }
}
