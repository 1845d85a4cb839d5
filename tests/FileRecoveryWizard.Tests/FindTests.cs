using System.IO;
using System.Windows.Forms;
using BraviRex.Signatures;
using FileRecoveryWizard.Controls.Preview;
using TestEDT;
using Xunit;

namespace FileRecoveryWizard.Tests
{
    public class FindTests
    {
        [Fact]
        public void SignatureTypeDetectTellsPictureTextAndBinary()
        {
            new Settings();
            Application.Run(new frmSplash());
            ucPreview.FSInfo fsinfo = new ucPreview.FSInfo { fi = new FileInformation() };
            Signatures.FileSignatures sign;

            Assert.Equal(SignatureTypeDetect.FileType.PictureBoxSupport, SignatureTypeDetect.GetFileType(new MemoryStream(TestImages.Png(1)), fsinfo, out sign));
            Assert.Equal(".png", sign.extension);
            Assert.Equal(SignatureTypeDetect.FileType.Text, SignatureTypeDetect.GetFileType(new MemoryStream(TestImages.Text(5000, 2)), fsinfo, out sign));
            Assert.Equal(SignatureTypeDetect.FileType.Uncnown, SignatureTypeDetect.GetFileType(new MemoryStream(TestImages.Bytes(3000, 3)), fsinfo, out sign));
        }
    }
}
