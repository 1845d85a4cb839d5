/*
 * Drives the wizard's page flow. A single Step property picks which pre-built step control fills
 * the main form's content panel, and sets the splash width, step title, bottom text and Back/Next
 * buttons to match. The constructor creates every step control once, so moving between steps
 * reuses the same instances and keeps their state. Other code changes Step, and the setter
 * compares the new value with the old one to learn the direction. It may skip or refuse a step,
 * and can reassign Step itself to stay on the previous page. Settings.FlagRestore is state shared
 * by steps 4 to 9 and decides when a warning must be confirmed.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using FileRecoveryWizard.Controls;
using FileRecoveryWizard.Controls.FileTypesStep;
using FileRecoveryWizard.Controls.FullScan;
using FileRecoveryWizard.Controls.Finish;
using FileRecoveryWizard.Controls.LiteScan;
using FileRecoveryWizard.Controls.Welcome;
using FileRecoveryWizard.Controls.ResultScan;
using FileRecoveryWizard.Controls.ucDrives;
using FileRecoveryWizard.Controls.ucRegister;
namespace FileRecoveryWizard.Classes
{
    public class Wizard
    {
        /// <summary>
        /// _step starts at 0, so the first assignment of any value from 1 up counts as a forward
        /// move.
        /// </summary>
        private int _step;
        FileRecoveryWizard.Controls.Welcome.ucWelcome welcomeStep;
        FileRecoveryWizard.Controls.ucRegister.cntrlRegister registerStep;
        FileRecoveryWizard.Controls.ucDrives.ucDrives drivesStep;
        FileRecoveryWizard.Controls.FileTypesStep.ucFileTypes filetypesStep;
        public FileRecoveryWizard.Controls.LiteScan.ucLiteScan litescanStep;
        /// <summary>
        /// scanresultStep is placed in the panel for both step 5 and step 8, so the quick and deep
        /// scan results share one control instance whose ucDriveExplorer1 state the setter reads.
        /// </summary>
        public FileRecoveryWizard.Controls.ResultScan.ucScanResultStep scanresultStep;
        public FileRecoveryWizard.Controls.FullScan.ucFullScanStep fullscanStep;
        FileRecoveryWizard.Controls.Finish.ucFinish finishStep;
        /// <summary>
        /// Upper bound for Step: a value above 11 is ignored. Values 10 and 11 pass this bound, but
        /// no case below handles them, so only _step changes.
        /// </summary>
        int stepcount=11;


        public Wizard()
        {
            welcomeStep = new FileRecoveryWizard.Controls.Welcome.ucWelcome();
            registerStep = new FileRecoveryWizard.Controls.ucRegister.cntrlRegister();
            drivesStep = new FileRecoveryWizard.Controls.ucDrives.ucDrives();
            litescanStep = new FileRecoveryWizard.Controls.LiteScan.ucLiteScan();
            scanresultStep = new FileRecoveryWizard.Controls.ResultScan.ucScanResultStep();
            // Signatures.Init runs before ucFileTypes is constructed, so ExtList and the library's
            // signature list are already reset when that control is created.
            FileRecoveryWizard.Controls.FileTypesStep.foto.Signatures.Init();
            filetypesStep = new FileRecoveryWizard.Controls.FileTypesStep.ucFileTypes();
            fullscanStep = new FileRecoveryWizard.Controls.FullScan.ucFullScanStep();
            finishStep = new FileRecoveryWizard.Controls.Finish.ucFinish();
        }

        public int Step
        {
            get { return _step; }
            set
            {
                // Direction is taken before _step changes, and assigning the current value counts
                // as backward.
                bool FORWARD = _step < value;
                // From the welcome step only a forward move is accepted, so going back or
                // reassigning 1 there does nothing.
                if ((_step == 1) && (!FORWARD))
                    return;
                if (value > stepcount)
                    return;
                _step = value;

                // In evaluation mode the registration page is skipped in the direction of travel:
                // 1 to 2 lands on 3, and 3 back to 2 lands on 1.
                if ((_step == 2) && ((DemoNumbers)Settings.DemoN == DemoNumbers.evaluation))
                {
                    if (FORWARD)
                    {
                        _step = 3;
                    }
                    else
                    {
                        _step = 1;
                    }
                }

                switch (_step)
                {
                    case 1://Welcome Step
                        // The welcome, register and finish pages use the wide 147-pixel splash
                        // with SetSize(true), while the scanning pages use 52 pixels with
                        // SetSize(false).
                        frmMain.myForm.pnlSplash.Width = 147;
                        frmMain.myForm.leftSplash1.SetSize(true);
                        frmMain.myForm.StepName.StepName = Constants.StepWelcomeName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepWelcomeBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        frmMain.myForm.pnlContent.Controls.Add(welcomeStep); 
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = true;
                        break;
                    case 2://Register Step
                        frmMain.myForm.pnlSplash.Width = 147;
                        frmMain.myForm.leftSplash1.SetSize(true);
                        frmMain.myForm.StepName.StepName = Constants.StepRegistrationName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepRegistrationBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        frmMain.myForm.pnlContent.Controls.Add(registerStep);
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = true;												
                        break;
                    case 3://Drive Step
                        frmMain.myForm.pnlSplash.Width = 52;
                        frmMain.myForm.leftSplash1.SetSize(false);
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.StepName.StepName = Constants.StepDriveName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepDriveBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        // Setting Parent adds the control to the emptied panel, as Controls.Add
                        // does for the first two steps.
                        drivesStep.Parent = frmMain.myForm.pnlContent;
                        string s = "";
                        // Next stays disabled while the drive control's right pane still shows a
                        // ucWelcome control or no tree node is selected. Back was already enabled
                        // above, so the early return skips nothing else.
                        if (drivesStep.pnlRight.Controls.Count > 0)
                        {
                            s = drivesStep.pnlRight.Controls[0].GetType().Name;
                        }
                        if(s.Contains("ucWelcome") || (drivesStep.treeDrives.SelectedNode==null))
                        {
                            frmMain.myForm.btnNext.Enabled = false;
                            return;
                        } else
                        {
                            frmMain.myForm.btnNext.Enabled = true;
                        }
                        break;
                    case 4://LiteScan Options Step
                        // Entering the quick-scan options clears FlagRestore, so the next move to
                        // step 6 may ask for confirmation. Back and Next keep whatever the
                        // previous step set.
                        Settings.FlagRestore = false;
                        frmMain.myForm.pnlSplash.Width = 52;
                        frmMain.myForm.leftSplash1.SetSize(false);
                        frmMain.myForm.StepName.StepName = Constants.StepLiteScanName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepLiteScanBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        litescanStep.Init();
                        litescanStep.Parent = frmMain.myForm.pnlContent;
                        break;
                    case 5://ScanResult Step
                        frmMain.myForm.pnlSplash.Width = 52;
                        frmMain.myForm.leftSplash1.SetSize(false);
                        frmMain.myForm.StepName.StepName = Constants.StepScanResultName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepScanResultBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        scanresultStep.Parent = frmMain.myForm.pnlContent;
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = true;
                        break;
                    case 6://Filetype Step
                        // The warning appears only when FlagRestore is false and the quick scan
                        // counted at least one deleted or existing file. On Cancel, assigning Step
                        // = 5 runs the setter again as a backward move and redraws the results
                        // page, and then this call stops.
                        if (((!Settings.FlagRestore) && (scanresultStep.ucDriveExplorer1.fileStatistic.maxDeletedCount + scanresultStep.ucDriveExplorer1.fileStatistic.maxExistsCount > 0)) && (MessageBox.Show(frmMain.myForm, Constants.DriveExplorer_Warning, Constants.DriveExplorer_WarningC, MessageBoxButtons.OKCancel) == DialogResult.Cancel))
                        {
                            //установим прежнее значение шага на экране
                            this.Step = 5;
                            return;
                        }
                        // Because FlagRestore is set after the user confirms, going back to 5 and
                        // forward again without passing step 4 or 7 does not ask a second time.
                        Settings.FlagRestore = true;
                        frmMain.myForm.pnlSplash.Width = 52;
                        frmMain.myForm.leftSplash1.SetSize(false);
                        frmMain.myForm.StepName.StepName = Constants.StepTypeName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepTypeBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        filetypesStep.Init();
                        filetypesStep.Parent = frmMain.myForm.pnlContent;
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = true;
                        break;
                    case 7://FullScan Step
                        // A quick scan that could not read the drive left no file system, so no deep
                        // scan starts: step 6 is redrawn, as a cancelled warning keeps step 5.
                        if (scanresultStep.ucDriveExplorer1.FS_total == null)
                        {
                            this.Step = 6;
                            return;
                        }
                         // The selected file types become a signature list before the deep scan
                         // page appears. Clearing FlagRestore makes the later move from step 8 to
                         // the finish page ask for confirmation.
                         filetypesStep.CreateSignatureList();
                        Settings.FlagRestore = false;
                        frmMain.myForm.pnlSplash.Width = 52;
                        frmMain.myForm.leftSplash1.SetSize(false);
                        frmMain.myForm.StepName.StepName = Constants.StepFullScanName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepFullScanBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        // The deep scan is initialised with the quick scan's file-system array
                        // only on a forward move and only if the explorer has not yet done a full
                        // scan. Coming back from step 8 reuses the existing fullscanStep state,
                        // and the buttons are left as they were.
                        if (FORWARD && scanresultStep.ucDriveExplorer1.IsFullScan==false)
                        {
                            fullscanStep.Init(scanresultStep.ucDriveExplorer1.FS_total.Length, scanresultStep.ucDriveExplorer1.FS_total, scanresultStep.ucDriveExplorer1);
                        }
                        fullscanStep.Parent = frmMain.myForm.pnlContent; 
                        break;
                    case 8://FullScanResultStep
                        frmMain.myForm.pnlSplash.Width = 52;
                        frmMain.myForm.leftSplash1.SetSize(false);
                        frmMain.myForm.StepName.StepName = Constants.StepFullScanResultName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepFullScanResultBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        scanresultStep.Parent = frmMain.myForm.pnlContent;
                        // Back is disabled on the deep-scan results page, while Next leads to the
                        // finish page.
                        frmMain.myForm.btnBack.Enabled = false;
                        frmMain.myForm.btnNext.Enabled = true;
                        break;
                    case 9:
                         // Unlike step 6, this warning does not depend on file counts: it is shown
                         // whenever FlagRestore is false, which holds after step 7. Cancel
                         // reassigns Step = 8 to redraw the results.
                         if ((!Settings.FlagRestore) && (MessageBox.Show(frmMain.myForm, Constants.DriveExplorer_Warning, Constants.DriveExplorer_WarningC, MessageBoxButtons.OKCancel) == DialogResult.Cancel))
                        {
                            //установим прежнее значение шага на экране
                            this.Step = 8;
                            return;
                        }

                        Settings.FlagRestore = true;
                        frmMain.myForm.pnlSplash.Width = 147;
                        frmMain.myForm.leftSplash1.SetSize(true);
                        frmMain.myForm.StepName.StepName = Constants.StepFinallyName;
                        frmMain.myForm.BottomText.BottomText = Constants.StepFinallyBottomText;
                        frmMain.myForm.pnlContent.Controls.Clear();
                        // The control is placed in the panel before Init runs. Next is disabled
                        // because this is the last handled page.
                        finishStep.Parent = frmMain.myForm.pnlContent;
                        finishStep.Init();
                        frmMain.myForm.btnBack.Enabled = true;
                        frmMain.myForm.btnNext.Enabled = false;
                        break;
                }

            }
        }
    }
}
