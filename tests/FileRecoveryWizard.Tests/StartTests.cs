/*
 * Starts the program's launch path: the splash form loads the signature lists, then the main
 * wizard opens on its welcome step.
 */
using System.Windows.Forms;
using FileRecoveryWizard;
using FileRecoveryWizard.Controls.FileTypesStep.foto;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileRecoveryWizard.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsWelcomeWithSignaturesLoaded()
        {
            new Settings();
            Application.Run(new frmSplash());
            // PNG is only in the preview list: the splash fills two separate lists, and PNG must
            // not be among the recovery signatures.
            Assert.Contains(Signatures.SignaturesList.Values, s => s.extension == ".pdf");
            Assert.Contains(Signatures.PreviewSignatureList.Values, s => s.extension == ".png");
            Assert.DoesNotContain(Signatures.SignaturesList.Values, s => s.extension == ".png");

            using (frmMain main = new frmMain())
            {
                // A new main form opens on the welcome step, both by name and by the control in
                // its content panel.
                Assert.Equal(Constants.StepWelcomeName, main.StepName.StepName);
                Assert.IsType<FileRecoveryWizard.Controls.Welcome.ucWelcome>(main.pnlContent.Controls[0]);
            }
        }
    }
}
