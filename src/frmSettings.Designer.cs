namespace FileRecoveryWizard
{
	partial class frmSettings
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
			this.tcSettings = new System.Windows.Forms.TabControl();
			this.tpCommon = new System.Windows.Forms.TabPage();
			this.chkDeleted = new System.Windows.Forms.CheckBox();
			this.lblViewOptions = new System.Windows.Forms.Label();
			this.chkEmpty = new System.Windows.Forms.CheckBox();
			this.chkExists = new System.Windows.Forms.CheckBox();
			this.cbxCommonShowSplash = new System.Windows.Forms.CheckBox();
			this.picCommon = new System.Windows.Forms.PictureBox();
			this.tpConfirmations = new System.Windows.Forms.TabPage();
			this.cbxConfirmTryOpen = new System.Windows.Forms.CheckBox();
			this.cbxConfirmRecoveryAbort = new System.Windows.Forms.CheckBox();
			this.cbxConfirmScanAbort = new System.Windows.Forms.CheckBox();
			this.cbxConfirmAppExit = new System.Windows.Forms.CheckBox();
			this.picConfirm = new System.Windows.Forms.PictureBox();
			this.tpDriveAccess = new System.Windows.Forms.TabPage();
			this.lblReadPauseAdd = new System.Windows.Forms.Label();
			this.lblReadPauseHint = new System.Windows.Forms.Label();
			this.numReadPauseBetweenRetries = new System.Windows.Forms.NumericUpDown();
			this.lblReadPause = new System.Windows.Forms.Label();
			this.lblReadRetryHint = new System.Windows.Forms.Label();
			this.numReadMaxRetries = new System.Windows.Forms.NumericUpDown();
			this.lblReadRetry = new System.Windows.Forms.Label();
			this.picRead = new System.Windows.Forms.PictureBox();
			this.tpLogging = new System.Windows.Forms.TabPage();
			this.lblLogFileMaxSizeKB = new System.Windows.Forms.Label();
			this.cbxLogToSystemDebug = new System.Windows.Forms.CheckBox();
			this.cbxLogFileClear = new System.Windows.Forms.CheckBox();
			this.numLogFileMaxSize = new System.Windows.Forms.NumericUpDown();
			this.lblLogFileMaxSize = new System.Windows.Forms.Label();
			this.txtLogFileName = new System.Windows.Forms.TextBox();
			this.lblLogFileName = new System.Windows.Forms.Label();
			this.cbxLogFileEnable = new System.Windows.Forms.CheckBox();
			this.picLog = new System.Windows.Forms.PictureBox();
			this.tpLanguage = new System.Windows.Forms.TabPage();
			this.lblLanguage2 = new System.Windows.Forms.Label();
			this.lblLanguage1 = new System.Windows.Forms.Label();
			this.cmbLanguage = new System.Windows.Forms.ComboBox();
			this.lblLanguage = new System.Windows.Forms.Label();
			this.picLanguage = new System.Windows.Forms.PictureBox();
			this.tabTryOpen = new System.Windows.Forms.TabPage();
			this.chcSystemPath = new System.Windows.Forms.CheckBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.txtBoxTempPath = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lblFolder = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.extView = new System.Windows.Forms.ListView();
			this.clmExtension = new System.Windows.Forms.ColumnHeader();
			this.clmDescription = new System.Windows.Forms.ColumnHeader();
			this.lblDateTime = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.chkFolderStructure = new System.Windows.Forms.CheckBox();
			this.lblHint = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.tbFolder = new System.Windows.Forms.TextBox();
			this.lblTop = new System.Windows.Forms.Label();
			this.tvTypes = new _explorer.Tree.TreeViewAdv();
			this.treeColumn1 = new _explorer.Tree.TreeColumn();
			this.checkbox = new _explorer.Tree.NodeControls.NodeCheckBox();
			this.nodeico = new _explorer.Tree.NodeControls.NodeIcon();
			this.nodetext = new _explorer.Tree.NodeControls.NodeTextBox();
			this.lblSignCount = new System.Windows.Forms.Label();
			this.lnkTypes = new System.Windows.Forms.LinkLabel();
			this.picTypes = new System.Windows.Forms.PictureBox();
			this.miTypesExpandAll = new System.Windows.Forms.ToolStripMenuItem();
			this.miTypesCollapseAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.miTypesProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.folderTemp = new System.Windows.Forms.FolderBrowserDialog();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.tcSettings.SuspendLayout();
			this.tpCommon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCommon)).BeginInit();
			this.tpConfirmations.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picConfirm)).BeginInit();
			this.tpDriveAccess.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numReadPauseBetweenRetries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numReadMaxRetries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picRead)).BeginInit();
			this.tpLogging.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLogFileMaxSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picLog)).BeginInit();
			this.tpLanguage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLanguage)).BeginInit();
			this.tabTryOpen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTypes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.SuspendLayout();
			// 
			// tcSettings
			// 
			this.tcSettings.Controls.Add(this.tpCommon);
			this.tcSettings.Controls.Add(this.tpConfirmations);
			this.tcSettings.Controls.Add(this.tpDriveAccess);
			this.tcSettings.Controls.Add(this.tpLogging);
			this.tcSettings.Controls.Add(this.tpLanguage);
			this.tcSettings.Controls.Add(this.tabTryOpen);
			this.tcSettings.Controls.Add(this.tabPage1);
			this.tcSettings.Controls.Add(this.tabPage2);
			this.tcSettings.Location = new System.Drawing.Point(10, 9);
			this.tcSettings.Multiline = true;
			this.tcSettings.Name = "tcSettings";
			this.tcSettings.Padding = new System.Drawing.Point(9, 5);
			this.tcSettings.SelectedIndex = 0;
			this.tcSettings.Size = new System.Drawing.Size(558, 389);
			this.tcSettings.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tcSettings.TabIndex = 3;
			// Mono's TabPage.ImageKey needs an ImageList on the tab control; the tab icons are not in the resources.
			this.tcSettings.ImageList = this.imgTabIcons = new System.Windows.Forms.ImageList();
			// 
			// tpCommon
			// 
			this.tpCommon.Controls.Add(this.chkDeleted);
			this.tpCommon.Controls.Add(this.lblViewOptions);
			this.tpCommon.Controls.Add(this.chkEmpty);
			this.tpCommon.Controls.Add(this.chkExists);
			this.tpCommon.Controls.Add(this.cbxCommonShowSplash);
			this.tpCommon.Controls.Add(this.picCommon);
			this.tpCommon.ImageKey = "preferences.png";
			this.tpCommon.Location = new System.Drawing.Point(4, 48);
			this.tpCommon.Name = "tpCommon";
			this.tpCommon.Padding = new System.Windows.Forms.Padding(3);
			this.tpCommon.Size = new System.Drawing.Size(550, 337);
			this.tpCommon.TabIndex = 0;
			this.tpCommon.Text = "Common Settings";
			this.tpCommon.UseVisualStyleBackColor = true;
			// 
			// chkDeleted
			// 
			this.chkDeleted.AutoSize = true;
			this.chkDeleted.Location = new System.Drawing.Point(130, 129);
			this.chkDeleted.Name = "chkDeleted";
			this.chkDeleted.Size = new System.Drawing.Size(133, 17);
			this.chkDeleted.TabIndex = 24;
			this.chkDeleted.Text = "Отмечать удалённые";
			this.chkDeleted.UseVisualStyleBackColor = true;
			// 
			// lblViewOptions
			// 
			this.lblViewOptions.AutoSize = true;
			this.lblViewOptions.Location = new System.Drawing.Point(103, 59);
			this.lblViewOptions.Name = "lblViewOptions";
			this.lblViewOptions.Size = new System.Drawing.Size(218, 13);
			this.lblViewOptions.TabIndex = 23;
			this.lblViewOptions.Text = "Настройка отображения списков файлов";
			// 
			// chkEmpty
			// 
			this.chkEmpty.AutoSize = true;
			this.chkEmpty.Location = new System.Drawing.Point(130, 106);
			this.chkEmpty.Name = "chkEmpty";
			this.chkEmpty.Size = new System.Drawing.Size(176, 17);
			this.chkEmpty.TabIndex = 22;
			this.chkEmpty.Text = "Не показывать пустые папки";
			this.chkEmpty.UseVisualStyleBackColor = true;
			// 
			// chkExists
			// 
			this.chkExists.AutoSize = true;
			this.chkExists.Location = new System.Drawing.Point(130, 83);
			this.chkExists.Name = "chkExists";
			this.chkExists.Size = new System.Drawing.Size(221, 17);
			this.chkExists.TabIndex = 21;
			this.chkExists.Text = "Не показывать существующие файлы";
			this.chkExists.UseVisualStyleBackColor = true;
			// 
			// cbxCommonShowSplash
			// 
			this.cbxCommonShowSplash.AutoSize = true;
			this.cbxCommonShowSplash.Enabled = false;
			this.cbxCommonShowSplash.Location = new System.Drawing.Point(106, 24);
			this.cbxCommonShowSplash.Name = "cbxCommonShowSplash";
			this.cbxCommonShowSplash.Size = new System.Drawing.Size(168, 17);
			this.cbxCommonShowSplash.TabIndex = 0;
			this.cbxCommonShowSplash.Text = "Show splash screen at startup";
			this.cbxCommonShowSplash.UseVisualStyleBackColor = true;
			// 
			// picCommon
			// 
			this.picCommon.Image = ((System.Drawing.Image)(resources.GetObject("picCommon.Image")));
			this.picCommon.InitialImage = null;
			this.picCommon.Location = new System.Drawing.Point(24, 24);
			this.picCommon.Name = "picCommon";
			this.picCommon.Size = new System.Drawing.Size(48, 48);
			this.picCommon.TabIndex = 3;
			this.picCommon.TabStop = false;
			// 
			// tpConfirmations
			// 
			this.tpConfirmations.Controls.Add(this.cbxConfirmTryOpen);
			this.tpConfirmations.Controls.Add(this.cbxConfirmRecoveryAbort);
			this.tpConfirmations.Controls.Add(this.cbxConfirmScanAbort);
			this.tpConfirmations.Controls.Add(this.cbxConfirmAppExit);
			this.tpConfirmations.Controls.Add(this.picConfirm);
			this.tpConfirmations.ImageKey = "checks.png";
			this.tpConfirmations.Location = new System.Drawing.Point(4, 48);
			this.tpConfirmations.Name = "tpConfirmations";
			this.tpConfirmations.Padding = new System.Windows.Forms.Padding(3);
			this.tpConfirmations.Size = new System.Drawing.Size(550, 337);
			this.tpConfirmations.TabIndex = 1;
			this.tpConfirmations.Text = "Confirmations";
			this.tpConfirmations.UseVisualStyleBackColor = true;
			// 
			// cbxConfirmTryOpen
			// 
			this.cbxConfirmTryOpen.AutoSize = true;
			this.cbxConfirmTryOpen.Location = new System.Drawing.Point(122, 116);
			this.cbxConfirmTryOpen.Name = "cbxConfirmTryOpen";
			this.cbxConfirmTryOpen.Size = new System.Drawing.Size(252, 17);
			this.cbxConfirmTryOpen.TabIndex = 4;
			this.cbxConfirmTryOpen.Text = "Do not show \"warning\" message  in \"Try Open\"";
			this.cbxConfirmTryOpen.UseVisualStyleBackColor = true;
			// 
			// cbxConfirmRecoveryAbort
			// 
			this.cbxConfirmRecoveryAbort.AutoSize = true;
			this.cbxConfirmRecoveryAbort.Location = new System.Drawing.Point(122, 85);
			this.cbxConfirmRecoveryAbort.Name = "cbxConfirmRecoveryAbort";
			this.cbxConfirmRecoveryAbort.Size = new System.Drawing.Size(132, 17);
			this.cbxConfirmRecoveryAbort.TabIndex = 2;
			this.cbxConfirmRecoveryAbort.Text = "Confirm recovery abort";
			this.cbxConfirmRecoveryAbort.UseVisualStyleBackColor = true;
			// 
			// cbxConfirmScanAbort
			// 
			this.cbxConfirmScanAbort.AutoSize = true;
			this.cbxConfirmScanAbort.Location = new System.Drawing.Point(122, 54);
			this.cbxConfirmScanAbort.Name = "cbxConfirmScanAbort";
			this.cbxConfirmScanAbort.Size = new System.Drawing.Size(114, 17);
			this.cbxConfirmScanAbort.TabIndex = 1;
			this.cbxConfirmScanAbort.Text = "Confirm scan abort";
			this.cbxConfirmScanAbort.UseVisualStyleBackColor = true;
			// 
			// cbxConfirmAppExit
			// 
			this.cbxConfirmAppExit.AutoSize = true;
			this.cbxConfirmAppExit.Location = new System.Drawing.Point(122, 24);
			this.cbxConfirmAppExit.Name = "cbxConfirmAppExit";
			this.cbxConfirmAppExit.Size = new System.Drawing.Size(164, 17);
			this.cbxConfirmAppExit.TabIndex = 0;
			this.cbxConfirmAppExit.Text = "Confirm application shutdown";
			this.cbxConfirmAppExit.UseVisualStyleBackColor = true;
			// 
			// picConfirm
			// 
			this.picConfirm.Image = ((System.Drawing.Image)(resources.GetObject("picConfirm.Image")));
			this.picConfirm.InitialImage = null;
			this.picConfirm.Location = new System.Drawing.Point(24, 24);
			this.picConfirm.Name = "picConfirm";
			this.picConfirm.Size = new System.Drawing.Size(48, 48);
			this.picConfirm.TabIndex = 2;
			this.picConfirm.TabStop = false;
			// 
			// tpDriveAccess
			// 
			this.tpDriveAccess.Controls.Add(this.lblReadPauseAdd);
			this.tpDriveAccess.Controls.Add(this.lblReadPauseHint);
			this.tpDriveAccess.Controls.Add(this.numReadPauseBetweenRetries);
			this.tpDriveAccess.Controls.Add(this.lblReadPause);
			this.tpDriveAccess.Controls.Add(this.lblReadRetryHint);
			this.tpDriveAccess.Controls.Add(this.numReadMaxRetries);
			this.tpDriveAccess.Controls.Add(this.lblReadRetry);
			this.tpDriveAccess.Controls.Add(this.picRead);
			this.tpDriveAccess.ImageKey = "diskdrive.png";
			this.tpDriveAccess.Location = new System.Drawing.Point(4, 48);
			this.tpDriveAccess.Name = "tpDriveAccess";
			this.tpDriveAccess.Size = new System.Drawing.Size(550, 337);
			this.tpDriveAccess.TabIndex = 4;
			this.tpDriveAccess.Text = "Drive Access";
			this.tpDriveAccess.UseVisualStyleBackColor = true;
			// 
			// lblReadPauseAdd
			// 
			this.lblReadPauseAdd.AutoSize = true;
			this.lblReadPauseAdd.Location = new System.Drawing.Point(418, 95);
			this.lblReadPauseAdd.Name = "lblReadPauseAdd";
			this.lblReadPauseAdd.Size = new System.Drawing.Size(23, 13);
			this.lblReadPauseAdd.TabIndex = 12;
			this.lblReadPauseAdd.Text = "ms.";
			// 
			// lblReadPauseHint
			// 
			this.lblReadPauseHint.AutoSize = true;
			this.lblReadPauseHint.Location = new System.Drawing.Point(105, 116);
			this.lblReadPauseHint.Name = "lblReadPauseHint";
			this.lblReadPauseHint.Size = new System.Drawing.Size(300, 13);
			this.lblReadPauseHint.TabIndex = 11;
			this.lblReadPauseHint.Text = "Use a pause between retries for old/unstable reading devices.";
			// 
			// numReadPauseBetweenRetries
			// 
			this.numReadPauseBetweenRetries.Location = new System.Drawing.Point(319, 93);
			this.numReadPauseBetweenRetries.Name = "numReadPauseBetweenRetries";
			this.numReadPauseBetweenRetries.Size = new System.Drawing.Size(93, 20);
			this.numReadPauseBetweenRetries.TabIndex = 1;
			// 
			// lblReadPause
			// 
			this.lblReadPause.AutoSize = true;
			this.lblReadPause.Location = new System.Drawing.Point(96, 95);
			this.lblReadPause.Name = "lblReadPause";
			this.lblReadPause.Size = new System.Drawing.Size(144, 13);
			this.lblReadPause.TabIndex = 9;
			this.lblReadPause.Text = "Pause between retry attemts:";
			// 
			// lblReadRetryHint
			// 
			this.lblReadRetryHint.AutoSize = true;
			this.lblReadRetryHint.Location = new System.Drawing.Point(105, 45);
			this.lblReadRetryHint.Name = "lblReadRetryHint";
			this.lblReadRetryHint.Size = new System.Drawing.Size(232, 13);
			this.lblReadRetryHint.TabIndex = 8;
			this.lblReadRetryHint.Text = "Increase if your medium is psychically damaged.";
			// 
			// numReadMaxRetries
			// 
			this.numReadMaxRetries.Location = new System.Drawing.Point(319, 22);
			this.numReadMaxRetries.Name = "numReadMaxRetries";
			this.numReadMaxRetries.Size = new System.Drawing.Size(93, 20);
			this.numReadMaxRetries.TabIndex = 0;
			// 
			// lblReadRetry
			// 
			this.lblReadRetry.AutoSize = true;
			this.lblReadRetry.Location = new System.Drawing.Point(96, 24);
			this.lblReadRetry.Name = "lblReadRetry";
			this.lblReadRetry.Size = new System.Drawing.Size(72, 13);
			this.lblReadRetry.TabIndex = 6;
			this.lblReadRetry.Text = "Retry attemts:";
			// 
			// picRead
			// 
			this.picRead.Image = ((System.Drawing.Image)(resources.GetObject("picRead.Image")));
			this.picRead.InitialImage = null;
			this.picRead.Location = new System.Drawing.Point(24, 24);
			this.picRead.Name = "picRead";
			this.picRead.Size = new System.Drawing.Size(48, 48);
			this.picRead.TabIndex = 5;
			this.picRead.TabStop = false;
			// 
			// tpLogging
			// 
			this.tpLogging.Controls.Add(this.lblLogFileMaxSizeKB);
			this.tpLogging.Controls.Add(this.cbxLogToSystemDebug);
			this.tpLogging.Controls.Add(this.cbxLogFileClear);
			this.tpLogging.Controls.Add(this.numLogFileMaxSize);
			this.tpLogging.Controls.Add(this.lblLogFileMaxSize);
			this.tpLogging.Controls.Add(this.txtLogFileName);
			this.tpLogging.Controls.Add(this.lblLogFileName);
			this.tpLogging.Controls.Add(this.cbxLogFileEnable);
			this.tpLogging.Controls.Add(this.picLog);
			this.tpLogging.ImageKey = "history2.png";
			this.tpLogging.Location = new System.Drawing.Point(4, 48);
			this.tpLogging.Name = "tpLogging";
			this.tpLogging.Size = new System.Drawing.Size(550, 337);
			this.tpLogging.TabIndex = 5;
			this.tpLogging.Text = "Logging";
			this.tpLogging.UseVisualStyleBackColor = true;
			// 
			// lblLogFileMaxSizeKB
			// 
			this.lblLogFileMaxSizeKB.AutoSize = true;
			this.lblLogFileMaxSizeKB.Location = new System.Drawing.Point(388, 95);
			this.lblLogFileMaxSizeKB.Name = "lblLogFileMaxSizeKB";
			this.lblLogFileMaxSizeKB.Size = new System.Drawing.Size(21, 13);
			this.lblLogFileMaxSizeKB.TabIndex = 13;
			this.lblLogFileMaxSizeKB.Text = "KB";
			// 
			// cbxLogToSystemDebug
			// 
			this.cbxLogToSystemDebug.AutoSize = true;
			this.cbxLogToSystemDebug.Location = new System.Drawing.Point(105, 186);
			this.cbxLogToSystemDebug.Name = "cbxLogToSystemDebug";
			this.cbxLogToSystemDebug.Size = new System.Drawing.Size(186, 17);
			this.cbxLogToSystemDebug.TabIndex = 4;
			this.cbxLogToSystemDebug.Text = "Write log in system debug window";
			this.cbxLogToSystemDebug.UseVisualStyleBackColor = true;
			// 
			// cbxLogFileClear
			// 
			this.cbxLogFileClear.AutoSize = true;
			this.cbxLogFileClear.Location = new System.Drawing.Point(130, 132);
			this.cbxLogFileClear.Name = "cbxLogFileClear";
			this.cbxLogFileClear.Size = new System.Drawing.Size(130, 17);
			this.cbxLogFileClear.TabIndex = 3;
			this.cbxLogFileClear.Text = "Clear log file at startup";
			this.cbxLogFileClear.UseVisualStyleBackColor = true;
			// 
			// numLogFileMaxSize
			// 
			this.numLogFileMaxSize.Location = new System.Drawing.Point(262, 93);
			this.numLogFileMaxSize.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numLogFileMaxSize.Name = "numLogFileMaxSize";
			this.numLogFileMaxSize.Size = new System.Drawing.Size(120, 20);
			this.numLogFileMaxSize.TabIndex = 2;
			// 
			// lblLogFileMaxSize
			// 
			this.lblLogFileMaxSize.AutoSize = true;
			this.lblLogFileMaxSize.Location = new System.Drawing.Point(127, 95);
			this.lblLogFileMaxSize.Name = "lblLogFileMaxSize";
			this.lblLogFileMaxSize.Size = new System.Drawing.Size(108, 13);
			this.lblLogFileMaxSize.TabIndex = 9;
			this.lblLogFileMaxSize.Text = "Maximum log file size:";
			// 
			// txtLogFileName
			// 
			this.txtLogFileName.Location = new System.Drawing.Point(262, 54);
			this.txtLogFileName.Name = "txtLogFileName";
			this.txtLogFileName.Size = new System.Drawing.Size(192, 20);
			this.txtLogFileName.TabIndex = 1;
			// 
			// lblLogFileName
			// 
			this.lblLogFileName.AutoSize = true;
			this.lblLogFileName.Location = new System.Drawing.Point(127, 59);
			this.lblLogFileName.Name = "lblLogFileName";
			this.lblLogFileName.Size = new System.Drawing.Size(73, 13);
			this.lblLogFileName.TabIndex = 7;
			this.lblLogFileName.Text = "Log file name:";
			// 
			// cbxLogFileEnable
			// 
			this.cbxLogFileEnable.AutoSize = true;
			this.cbxLogFileEnable.Location = new System.Drawing.Point(105, 24);
			this.cbxLogFileEnable.Name = "cbxLogFileEnable";
			this.cbxLogFileEnable.Size = new System.Drawing.Size(95, 17);
			this.cbxLogFileEnable.TabIndex = 0;
			this.cbxLogFileEnable.Text = "Save log in file";
			this.cbxLogFileEnable.UseVisualStyleBackColor = true;
			this.cbxLogFileEnable.CheckedChanged += new System.EventHandler(this.cbxLogFileEnable_CheckedChanged);
			// 
			// picLog
			// 
			this.picLog.Image = ((System.Drawing.Image)(resources.GetObject("picLog.Image")));
			this.picLog.InitialImage = null;
			this.picLog.Location = new System.Drawing.Point(24, 24);
			this.picLog.Name = "picLog";
			this.picLog.Size = new System.Drawing.Size(48, 48);
			this.picLog.TabIndex = 5;
			this.picLog.TabStop = false;
			// 
			// tpLanguage
			// 
			this.tpLanguage.Controls.Add(this.lblLanguage2);
			this.tpLanguage.Controls.Add(this.lblLanguage1);
			this.tpLanguage.Controls.Add(this.cmbLanguage);
			this.tpLanguage.Controls.Add(this.lblLanguage);
			this.tpLanguage.Controls.Add(this.picLanguage);
			this.tpLanguage.ImageKey = "earth.png";
			this.tpLanguage.Location = new System.Drawing.Point(4, 48);
			this.tpLanguage.Name = "tpLanguage";
			this.tpLanguage.Size = new System.Drawing.Size(550, 337);
			this.tpLanguage.TabIndex = 6;
			this.tpLanguage.Text = "Interface Language";
			this.tpLanguage.UseVisualStyleBackColor = true;
			// 
			// lblLanguage2
			// 
			this.lblLanguage2.AutoSize = true;
			this.lblLanguage2.Location = new System.Drawing.Point(118, 138);
			this.lblLanguage2.Name = "lblLanguage2";
			this.lblLanguage2.Size = new System.Drawing.Size(378, 13);
			this.lblLanguage2.TabIndex = 9;
			this.lblLanguage2.Text = "Press F1 to get more information about localization of your copy of the program.";
			// 
			// lblLanguage1
			// 
			this.lblLanguage1.Location = new System.Drawing.Point(118, 88);
			this.lblLanguage1.Name = "lblLanguage1";
			this.lblLanguage1.Size = new System.Drawing.Size(401, 50);
			this.lblLanguage1.TabIndex = 8;
			this.lblLanguage1.Text = "NOTE: After you change the interface language, the program must be restarted for the change to take effect.";
			// 
			// cmbLanguage
			// 
			this.cmbLanguage.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.cmbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLanguage.FormattingEnabled = true;
			this.cmbLanguage.Location = new System.Drawing.Point(205, 32);
			this.cmbLanguage.Name = "cmbLanguage";
			this.cmbLanguage.Size = new System.Drawing.Size(303, 21);
			this.cmbLanguage.TabIndex = 0;
			// 
			// lblLanguage
			// 
			this.lblLanguage.AutoSize = true;
			this.lblLanguage.Location = new System.Drawing.Point(118, 35);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(58, 13);
			this.lblLanguage.TabIndex = 6;
			this.lblLanguage.Text = "Language:";
			// 
			// picLanguage
			// 
			this.picLanguage.Image = ((System.Drawing.Image)(resources.GetObject("picLanguage.Image")));
			this.picLanguage.InitialImage = null;
			this.picLanguage.Location = new System.Drawing.Point(24, 24);
			this.picLanguage.Name = "picLanguage";
			this.picLanguage.Size = new System.Drawing.Size(48, 48);
			this.picLanguage.TabIndex = 5;
			this.picLanguage.TabStop = false;
			// 
			// tabTryOpen
			// 
			this.tabTryOpen.Controls.Add(this.chcSystemPath);
			this.tabTryOpen.Controls.Add(this.btnBrowse);
			this.tabTryOpen.Controls.Add(this.txtBoxTempPath);
			this.tabTryOpen.Controls.Add(this.pictureBox1);
			this.tabTryOpen.Controls.Add(this.lblFolder);
			this.tabTryOpen.ImageIndex = 7;
			this.tabTryOpen.Location = new System.Drawing.Point(4, 48);
			this.tabTryOpen.Name = "tabTryOpen";
			this.tabTryOpen.Padding = new System.Windows.Forms.Padding(3);
			this.tabTryOpen.Size = new System.Drawing.Size(550, 337);
			this.tabTryOpen.TabIndex = 7;
			this.tabTryOpen.Text = "Temp Folder";
			this.tabTryOpen.UseVisualStyleBackColor = true;
			// 
			// chcSystemPath
			// 
			this.chcSystemPath.AutoSize = true;
			this.chcSystemPath.Location = new System.Drawing.Point(99, 24);
			this.chcSystemPath.Name = "chcSystemPath";
			this.chcSystemPath.Size = new System.Drawing.Size(238, 17);
			this.chcSystemPath.TabIndex = 0;
			this.chcSystemPath.Text = "Использовать временную папку Windows";
			this.chcSystemPath.UseVisualStyleBackColor = true;
			this.chcSystemPath.CheckedChanged += new System.EventHandler(this.chcSystemPath_CheckedChanged);
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(446, 71);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(39, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "...";
			this.btnBrowse.UseVisualStyleBackColor = true;
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// txtBoxTempPath
			// 
			this.txtBoxTempPath.Location = new System.Drawing.Point(119, 73);
			this.txtBoxTempPath.Name = "txtBoxTempPath";
			this.txtBoxTempPath.Size = new System.Drawing.Size(321, 20);
			this.txtBoxTempPath.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::FileRecoveryWizard.Properties.Resources.export2;
			this.pictureBox1.InitialImage = null;
			this.pictureBox1.Location = new System.Drawing.Point(24, 24);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 48);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			// 
			// lblFolder
			// 
			this.lblFolder.AutoSize = true;
			this.lblFolder.Location = new System.Drawing.Point(116, 57);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(97, 13);
			this.lblFolder.TabIndex = 0;
			this.lblFolder.Text = "Временная папка";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.pictureBox3);
			this.tabPage1.Controls.Add(this.extView);
			this.tabPage1.Controls.Add(this.lblDateTime);
			this.tabPage1.Location = new System.Drawing.Point(4, 48);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(550, 337);
			this.tabPage1.TabIndex = 8;
			this.tabPage1.Text = "File Types";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
			// 
			// extView
			// 
			this.extView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.extView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.clmExtension,
			this.clmDescription});
			this.extView.FullRowSelect = true;
			this.extView.GridLines = true;
			this.extView.Location = new System.Drawing.Point(102, 58);
			this.extView.Name = "extView";
			this.extView.Size = new System.Drawing.Size(430, 262);
			this.extView.TabIndex = 0;
			this.extView.UseCompatibleStateImageBehavior = false;
			this.extView.View = System.Windows.Forms.View.Details;
			this.extView.VirtualMode = true;
			this.extView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.extView_ColumnClick);
			this.extView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.extView_RetrieveVirtualItem);
			// 
			// clmExtension
			// 
			this.clmExtension.Text = "Extension";
			this.clmExtension.Width = 150;
			// 
			// clmDescription
			// 
			this.clmDescription.Text = "Description";
			this.clmDescription.Width = 230;
			// 
			// lblDateTime
			// 
			this.lblDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDateTime.Location = new System.Drawing.Point(99, 24);
			this.lblDateTime.Name = "lblDateTime";
			this.lblDateTime.Size = new System.Drawing.Size(433, 23);
			this.lblDateTime.TabIndex = 1;
			this.lblDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.pictureBox2);
			this.tabPage2.Controls.Add(this.chkFolderStructure);
			this.tabPage2.Controls.Add(this.lblHint);
			this.tabPage2.Controls.Add(this.button1);
			this.tabPage2.Controls.Add(this.tbFolder);
			this.tabPage2.Controls.Add(this.lblTop);
			this.tabPage2.Location = new System.Drawing.Point(4, 48);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(550, 337);
			this.tabPage2.TabIndex = 9;
			this.tabPage2.Text = "Recovery";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::FileRecoveryWizard.Properties.Resources.first_aid2;
			this.pictureBox2.InitialImage = null;
			this.pictureBox2.Location = new System.Drawing.Point(24, 24);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(48, 48);
			this.pictureBox2.TabIndex = 10;
			this.pictureBox2.TabStop = false;
			// 
			// chkFolderStructure
			// 
			this.chkFolderStructure.AutoSize = true;
			this.chkFolderStructure.Location = new System.Drawing.Point(118, 142);
			this.chkFolderStructure.Name = "chkFolderStructure";
			this.chkFolderStructure.Size = new System.Drawing.Size(142, 17);
			this.chkFolderStructure.TabIndex = 9;
			this.chkFolderStructure.Text = "Keep the folder structure";
			this.chkFolderStructure.UseVisualStyleBackColor = true;
			// 
			// lblHint
			// 
			this.lblHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblHint.Location = new System.Drawing.Point(115, 76);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(296, 41);
			this.lblHint.TabIndex = 8;
			this.lblHint.Text = "Never save recovered files to the same logical disk where they are recovered from as this may cause unpredictable results and loss of data!";
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(417, 38);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(94, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "Browse...";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// tbFolder
			// 
			this.tbFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tbFolder.Location = new System.Drawing.Point(118, 40);
			this.tbFolder.Name = "tbFolder";
			this.tbFolder.Size = new System.Drawing.Size(293, 20);
			this.tbFolder.TabIndex = 6;
			this.tbFolder.TextChanged += new System.EventHandler(this.tbFolder_TextChanged);
			// 
			// lblTop
			// 
			this.lblTop.AutoSize = true;
			this.lblTop.Location = new System.Drawing.Point(99, 24);
			this.lblTop.Name = "lblTop";
			this.lblTop.Size = new System.Drawing.Size(274, 13);
			this.lblTop.TabIndex = 5;
			this.lblTop.Text = "The target folder where the recovered files will be saved:";
			// 
			// tvTypes
			// 
			this.tvTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tvTypes.BackColor = System.Drawing.SystemColors.Window;
			this.tvTypes.Columns.Add(this.treeColumn1);
			this.tvTypes.DefaultToolTipProvider = null;
			this.tvTypes.DragDropMarkColor = System.Drawing.Color.Black;
			this.tvTypes.LineColor = System.Drawing.SystemColors.ControlDark;
			this.tvTypes.Location = new System.Drawing.Point(24, 83);
			this.tvTypes.Model = null;
			this.tvTypes.Name = "tvTypes";
			this.tvTypes.NodeControls.Add(this.checkbox);
			this.tvTypes.NodeControls.Add(this.nodeico);
			this.tvTypes.NodeControls.Add(this.nodetext);
			this.tvTypes.SelectedNode = null;
			this.tvTypes.Size = new System.Drawing.Size(504, 227);
			this.tvTypes.TabIndex = 8;
			this.tvTypes.Text = "treeViewAdv1";
			this.tvTypes.Visible = false;
			this.tvTypes.Leave += new System.EventHandler(this.tvTypes_Leave);
			// 
			// treeColumn1
			// 
			this.treeColumn1.Header = "";
			this.treeColumn1.SortOrder = System.Windows.Forms.SortOrder.None;
			this.treeColumn1.TooltipText = null;
			// 
			// checkbox
			// 
			this.checkbox.DataPropertyName = "CheckState";
			this.checkbox.EditEnabled = true;
			this.checkbox.LeftMargin = 0;
			this.checkbox.ParentColumn = this.treeColumn1;
			this.checkbox.ThreeState = true;
			// 
			// nodeico
			// 
			this.nodeico.DataPropertyName = "Image";
			this.nodeico.LeftMargin = 1;
			this.nodeico.ParentColumn = this.treeColumn1;
			this.nodeico.ScaleMode = _explorer.Tree.ImageScaleMode.Clip;
			// 
			// nodetext
			// 
			this.nodetext.DataPropertyName = "Text";
			this.nodetext.IncrementalSearchEnabled = true;
			this.nodetext.LeftMargin = 3;
			this.nodetext.ParentColumn = this.treeColumn1;
			this.nodetext.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
			// 
			// lblSignCount
			// 
			this.lblSignCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblSignCount.AutoSize = true;
			this.lblSignCount.Location = new System.Drawing.Point(21, 313);
			this.lblSignCount.Name = "lblSignCount";
			this.lblSignCount.Size = new System.Drawing.Size(14, 13);
			this.lblSignCount.TabIndex = 7;
			this.lblSignCount.Text = "#";
			// 
			// lnkTypes
			// 
			this.lnkTypes.LinkArea = new System.Windows.Forms.LinkArea(24, 10);
			this.lnkTypes.Location = new System.Drawing.Point(95, 24);
			this.lnkTypes.Name = "lnkTypes";
			this.lnkTypes.Size = new System.Drawing.Size(372, 82);
			this.lnkTypes.TabIndex = 5;
			this.lnkTypes.TabStop = true;
			this.lnkTypes.Text = resources.GetString("lnkTypes.Text");
			this.lnkTypes.UseCompatibleTextRendering = true;
			// 
			// picTypes
			// 
			this.picTypes.Image = ((System.Drawing.Image)(resources.GetObject("picTypes.Image")));
			this.picTypes.InitialImage = null;
			this.picTypes.Location = new System.Drawing.Point(24, 24);
			this.picTypes.Name = "picTypes";
			this.picTypes.Size = new System.Drawing.Size(48, 48);
			this.picTypes.TabIndex = 3;
			this.picTypes.TabStop = false;
			// 
			// miTypesExpandAll
			// 
			this.miTypesExpandAll.Name = "miTypesExpandAll";
			this.miTypesExpandAll.Size = new System.Drawing.Size(193, 22);
			this.miTypesExpandAll.Text = "Expand All";
			this.miTypesExpandAll.Click += new System.EventHandler(this.miTypesExpandAll_Click);
			// 
			// miTypesCollapseAll
			// 
			this.miTypesCollapseAll.Name = "miTypesCollapseAll";
			this.miTypesCollapseAll.Size = new System.Drawing.Size(193, 22);
			this.miTypesCollapseAll.Text = "Collapse All";
			this.miTypesCollapseAll.Click += new System.EventHandler(this.miTypesCollapseAll_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(190, 6);
			// 
			// miTypesProperties
			// 
			this.miTypesProperties.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
			this.miTypesProperties.Name = "miTypesProperties";
			this.miTypesProperties.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Enter)));
			this.miTypesProperties.Size = new System.Drawing.Size(193, 22);
			this.miTypesProperties.Text = "Properties";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(242, 407);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(98, 29);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(356, 407);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(98, 29);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(469, 407);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(99, 29);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "&Help";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// folderTemp
			// 
			this.folderTemp.RootFolder = System.Environment.SpecialFolder.MyComputer;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::FileRecoveryWizard.Properties.Resources.document_info1;
			this.pictureBox3.InitialImage = null;
			this.pictureBox3.Location = new System.Drawing.Point(24, 24);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(48, 48);
			this.pictureBox3.TabIndex = 11;
			this.pictureBox3.TabStop = false;
			// 
			// frmSettings
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(578, 448);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tcSettings);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Settings";
			this.Load += new System.EventHandler(this.frmSettings_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSettings_KeyDown);
			this.tcSettings.ResumeLayout(false);
			this.tpCommon.ResumeLayout(false);
			this.tpCommon.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCommon)).EndInit();
			this.tpConfirmations.ResumeLayout(false);
			this.tpConfirmations.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picConfirm)).EndInit();
			this.tpDriveAccess.ResumeLayout(false);
			this.tpDriveAccess.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numReadPauseBetweenRetries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numReadMaxRetries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picRead)).EndInit();
			this.tpLogging.ResumeLayout(false);
			this.tpLogging.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLogFileMaxSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picLog)).EndInit();
			this.tpLanguage.ResumeLayout(false);
			this.tpLanguage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picLanguage)).EndInit();
			this.tabTryOpen.ResumeLayout(false);
			this.tabTryOpen.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTypes)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.PictureBox picConfirm;
		private System.Windows.Forms.PictureBox picCommon;
		private System.Windows.Forms.CheckBox cbxCommonShowSplash;
		private System.Windows.Forms.CheckBox cbxConfirmTryOpen;
		private System.Windows.Forms.CheckBox cbxConfirmRecoveryAbort;
		private System.Windows.Forms.CheckBox cbxConfirmScanAbort;
		private System.Windows.Forms.CheckBox cbxConfirmAppExit;
		private System.Windows.Forms.LinkLabel lnkTypes;
		private System.Windows.Forms.PictureBox picTypes;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.PictureBox picRead;
		private System.Windows.Forms.PictureBox picLog;
		private System.Windows.Forms.PictureBox picLanguage;
		private System.Windows.Forms.Label lblReadRetry;
		private System.Windows.Forms.NumericUpDown numReadMaxRetries;
		private System.Windows.Forms.Label lblReadPauseHint;
		private System.Windows.Forms.NumericUpDown numReadPauseBetweenRetries;
		private System.Windows.Forms.Label lblReadPause;
		private System.Windows.Forms.Label lblReadRetryHint;
		private System.Windows.Forms.CheckBox cbxLogFileClear;
		private System.Windows.Forms.NumericUpDown numLogFileMaxSize;
		private System.Windows.Forms.Label lblLogFileMaxSize;
		private System.Windows.Forms.TextBox txtLogFileName;
		private System.Windows.Forms.Label lblLogFileName;
		private System.Windows.Forms.CheckBox cbxLogFileEnable;
		private System.Windows.Forms.CheckBox cbxLogToSystemDebug;
		private System.Windows.Forms.Label lblLanguage2;
		private System.Windows.Forms.Label lblLanguage1;
		private System.Windows.Forms.ComboBox cmbLanguage;
		private System.Windows.Forms.Label lblLanguage;
		private System.Windows.Forms.Label lblReadPauseAdd;
		private System.Windows.Forms.ImageList imgTabIcons;
		private System.Windows.Forms.FolderBrowserDialog folderTemp;
		private System.Windows.Forms.Label lblLogFileMaxSizeKB;
		private System.Windows.Forms.ContextMenuStrip contextMenuTypes;
		private System.Windows.Forms.ToolStripMenuItem miTypesProperties;
		private System.Windows.Forms.ToolStripMenuItem miTypesExpandAll;
		private System.Windows.Forms.ToolStripMenuItem miTypesCollapseAll;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ImageList FileTypeImageList;
		private System.Windows.Forms.Label lblSignCount;
		private _explorer.Tree.TreeViewAdv tvTypes;
		private _explorer.Tree.TreeColumn treeColumn1;
		private _explorer.Tree.NodeControls.NodeIcon nodeico;
		public _explorer.Tree.NodeControls.NodeTextBox nodetext;
		public System.Windows.Forms.TabControl tcSettings;
		private _explorer.Tree.NodeControls.NodeCheckBox checkbox;
		private FileRecoveryWizard.Controls.Preview.ucPreviewWait ucPreviewWait;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.TextBox txtBoxTempPath;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.CheckBox chcSystemPath;
		public System.Windows.Forms.TabPage tpDriveAccess;
		public System.Windows.Forms.TabPage tpConfirmations;
		public System.Windows.Forms.TabPage tpCommon;
		public System.Windows.Forms.TabPage tpLanguage;
		public System.Windows.Forms.TabPage tpLogging;
		public System.Windows.Forms.TabPage tabTryOpen;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ListView extView;
		private System.Windows.Forms.ColumnHeader clmExtension;
		private System.Windows.Forms.ColumnHeader clmDescription;
		public System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Label lblDateTime;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.CheckBox chkFolderStructure;
		private System.Windows.Forms.Label lblHint;
		private System.Windows.Forms.Button button1;
		public System.Windows.Forms.TextBox tbFolder;
		private System.Windows.Forms.Label lblTop;
		private System.Windows.Forms.CheckBox chkDeleted;
		private System.Windows.Forms.Label lblViewOptions;
		private System.Windows.Forms.CheckBox chkEmpty;
		private System.Windows.Forms.CheckBox chkExists;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
	}
}
