/*
 * Settings dialog that copies values from the shared Settings.settings object into its controls
 * and writes them back when OK is pressed. The constructor sets the translated captions from
 * Constants and loads most values. The Load handler fills the recovery tab, the language list and
 * the virtual file-type list. A background-worker pair builds a three-level file-type tree of
 * group, extension and signature, and CheckChild and CheckParrent keep its check states
 * consistent. btnOK_Click reads the controls back, reverses the inverted check boxes and calls
 * Save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using _explorer.Tree.NodeControls;
using _explorer.Tree;
using System.ComponentModel;
using System.IO;
using CommonLibrary;
using BraviRex.Signatures;
using System.Management;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Imaging;

namespace FileRecoveryWizard
{
	public partial class frmSettings : Form
	{
		/// <summary>
		/// Built off-screen by worker_DoWork and attached to tvTypes only in
		/// worker_RunWorkerCompleted.
		/// </summary>
		private TreeModel model;
		/// <summary>
		/// Copy of the signature values that backs extView's virtual rows; sorting reorders this
		/// copy, not the shared signature collection.
		/// </summary>
		List<BraviRex.Signatures.Signatures.FileSignatures> signList;
		/// <summary>
		/// Per-column sort direction for extView: each header click flips the flag, and true means
		/// ascending.
		/// </summary>
		private bool extup = false, ftype = false;

		public frmSettings()
		{
			InitializeComponent();
			lblTop.Text = Constants.f1215;
			button1.Text = Constants.f1034;
			lblHint.Text = Constants.f1184;
			chkFolderStructure.Text = Constants.f1113;
			chkEmpty.Text = Constants.stepPreset_ShowEmpty;
			chkExists.Text = Constants.stepPreset_ShowExists;
			lblViewOptions.Text = Constants.stepPreset_lbl1;
			chkDeleted.Text = Constants.stepPreset_chkDeleted;
			tabPage2.Text = Constants.tabRecovery;


			//
			// Translation
			// 
			this.Text = Constants.Settings_Title;
			btnOK.Text = Constants.Settings_btnOK;
			btnCancel.Text = Constants.Settings_btnCancel;
			btnHelp.Text = Constants.Settings_btnHelp;

			tpCommon.Text = Constants.Settings_tb0;
			cbxCommonShowSplash.Text = Constants.Settings_tb0_1;

			tpConfirmations.Text = Constants.Settings_tb1;
			cbxConfirmAppExit.Text = Constants.Settings_tb1_1;
			cbxConfirmScanAbort.Text = Constants.Settings_tb1_2;
			cbxConfirmRecoveryAbort.Text = Constants.Settings_tb1_3;
			cbxConfirmTryOpen.Text = Constants.Settings_tb1_5;

			tpDriveAccess.Text = Constants.Settings_tb2;
			lblReadRetry.Text = Constants.Settings_tb2_1;
			lblReadRetryHint.Text = Constants.Settings_tb2_2;
			lblReadPause.Text = Constants.Settings_tb2_3;
			lblReadPauseAdd.Text = Constants.Settings_tb2_4;
			lblReadPauseHint.Text = Constants.Settings_tb2_5;

			tpLogging.Text = Constants.Settings_tb4;
			cbxLogFileEnable.Text = Constants.Settings_tb4_1;
			lblLogFileName.Text = Constants.Settings_tb4_2;
			lblLogFileMaxSize.Text = Constants.Settings_tb4_3;
			lblLogFileMaxSizeKB.Text = Constants.Settings_tb4_4;
			cbxLogFileClear.Text = Constants.Settings_tb4_5;
			cbxLogToSystemDebug.Text = Constants.Settings_tb4_6;

			tpLanguage.Text = Constants.Settings_tb5;
			lblLanguage.Text = Constants.Settings_tb5_1;
			lblLanguage1.Text = Constants.Settings_tb5_2;
			lblLanguage2.Text = Constants.Settings_tb5_3;
			tabTryOpen.Text = Constants.Settings_tb3;
			lblFolder.Text = Constants.Settings_tb3_1;
			chcSystemPath.Text = Constants.Settings_tb3_2;
			tabPage1.Text = Constants.Settings_210;
			this.extView.Columns[0].Text = Constants.Settings_211;
			this.extView.Columns[1].Text = Constants.Settings_212;


			// Every check-box toggle in the type tree then pushes its state down to descendants
			// and up to ancestors.
			checkbox.CheckStateChanged += new System.EventHandler<_explorer.Tree.TreePathEventArgs>(this.checkbox_CheckStateChanged);

			cbxCommonShowSplash.Checked = Settings.settings.ShowSplash;

			cbxConfirmAppExit.Checked = Settings.settings.ConfirmAppExit;
			cbxConfirmScanAbort.Checked = Settings.settings.ConfirmScanAbort;
			cbxConfirmRecoveryAbort.Checked = Settings.settings.ConfirmRecoveryAbort;
			// The check box reads "do not show warning", so the stored flag is inverted here and
			// inverted back in btnOK_Click.
			cbxConfirmTryOpen.Checked = !Settings.settings.ConfirmTryOpen;
			lblSignCount.Text = String.Format(Constants.Settings_Signatures, FileRecoveryWizard.Controls.FileTypesStep.foto.Signatures.SignaturesList.Count, BraviRex.Signatures.Signatures.update);

			numReadMaxRetries.Value = Settings.settings.ReadMaxRetries;
			numReadPauseBetweenRetries.Value = Settings.settings.ReadPauseBetweenRetries;

			cbxLogFileEnable.Checked = Settings.settings.LogFileEnable;
			txtLogFileName.Text = Settings.settings.LogFileName;
			numLogFileMaxSize.Value = Settings.settings.LogFileMaxSize;
			cbxLogFileClear.Checked = Settings.settings.LogFileClear;
			cbxLogToSystemDebug.Checked = Settings.settings.LogToSystemDebug;
			// Setting Checked raises CheckedChanged only when the value changes, so the handler is
			// called directly to sync the log controls' enabled state even when the loaded value
			// equals the default.
			cbxLogFileEnable_CheckedChanged(null, null);
			
			txtBoxTempPath.Text = Settings.settings.TempFolder;
			// Set after the folder text: if TempSystem is true, the change handler replaces the
			// text with the system temp path and disables editing.
			chcSystemPath.Checked = Settings.settings.TempSystem;
			
		}

		/// <summary>
		/// Attaches the finished model inside one update and swaps the wait control for the tree.
		/// </summary>
		private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			tvTypes.BeginUpdate();
			tvTypes.Model = model;
			tvTypes.EndUpdate();
			ucPreviewWait.Visible = false;
			tvTypes.Visible = true;
		}
	
		/// <summary>
		/// For each signature, finds or creates a group node by name, then an extension node under
		/// it, and adds a card node. For example, two signatures with extension "jpg" in group
		/// "Images" share one group node and one extension node, each adding its own card.
		/// </summary>
		private void worker_DoWork(object sender, DoWorkEventArgs e)
		{
			model = new _explorer.Tree.TreeModel();
			foreach (BraviRex.Signatures.Signatures.FileSignatures signature in FileRecoveryWizard.Controls.FileTypesStep.foto.Signatures.SignaturesList.Values)
			{
				Image image = FileRecoveryWizard.Controls.ExtHelper.images.Images[0];
				string ext = signature.extension.ToLower();
				// An empty extension becomes a single space so the node's Text is not empty,
				// because an empty Text is how the lookups below detect "not found".
				if (ext == "")
					ext = " ";
				// Signatures without a description entry, or with a blank group, fall under
				// "Other".
				string groupname = "Other";
				if (FileRecoveryWizard.Controls.ExtHelper.File_Descriptions.ContainsKey(signature.extension))
				{
					if (FileRecoveryWizard.Controls.ExtHelper.File_Descriptions[signature.extension].Group != "")
						groupname = FileRecoveryWizard.Controls.ExtHelper.File_Descriptions[signature.extension].Group;
					image = FileRecoveryWizard.Controls.ExtHelper.images.Images[FileRecoveryWizard.Controls.ExtHelper.File_Descriptions[signature.extension].ImageIndex];
				}
				_explorer.Tree.Node group = new _explorer.Tree.Node();
				foreach (_explorer.Tree.Node fgroup in model.Nodes)
				{
					if (fgroup.Text == groupname)
					{ group = fgroup;
						break;
					}
				}
				// If no existing group matched, the placeholder node still has empty Text, so a
				// real group node is created and added.
				if (group.Text == "")
				{
					group = new _explorer.Tree.Node();
					group.Text = groupname;
					group.Image = FileRecoveryWizard.Controls.ExtHelper.images.Images[1];
					model.Nodes.Add(group);
				}

				_explorer.Tree.Node node = new _explorer.Tree.Node();
				foreach (_explorer.Tree.Node fnode in group.Nodes)
				{
					if (fnode.Text == ext)
					{
						node = fnode;
						break;
					}
				}
				if (node.Text == "")
				{
					node = new _explorer.Tree.Node();
					node.Text = ext;
					node.Image = image;
					group.Nodes.Add(node);
				}
				string descr = Constants.Settings_FileDescription;
				if (signature.filetype != "")
					descr = signature.filetype;
				_explorer.Tree.Node card = new _explorer.Tree.Node();
				// The signature ID is kept in Tag so a card can be traced back to its signature.
				card.Tag = signature.ID;
				card.Text = "[" + signature.extension + "] " + descr;
				card.Image = image;
				if (signature.Enabled == true)
					card.CheckState = CheckState.Checked;
				node.Nodes.Add(card);

				// Ancestors are recomputed after each add, so a group holding one checked and one
				// unchecked card ends up Indeterminate.
				CheckParrent(card);
			}
		}


		/// <summary>
		/// Copies the node's state to every descendant, depth first.
		/// </summary>
		private void CheckChild(_explorer.Tree.Node node)
		{
			foreach (_explorer.Tree.Node child in node.Nodes)
			{
				child.CheckState = node.CheckState;
				if (child.Nodes.Count != 0)
					CheckChild(child);
			}
		}

		/// <summary>
		/// Recomputes each ancestor up to the root: Checked and Checked siblings give Checked,
		/// while Checked and Unchecked give Indeterminate.
		/// </summary>
		private void CheckParrent(_explorer.Tree.Node node)
		{
			if (node.Parent == null)
				return;
			CheckState state = node.CheckState;
			foreach (_explorer.Tree.Node child in node.Parent.Nodes)
			{
				if (child.CheckState != state)
					state = System.Windows.Forms.CheckState.Indeterminate;
			}
			node.Parent.CheckState = state;
			CheckParrent(node.Parent);
		}

		private void checkbox_CheckStateChanged(object sender, TreePathEventArgs e)
		{
			tvTypes.BeginUpdate();
			TreeNodeAdv nd = tvTypes.FindNode(e.Path);
			if (nd == null)
				return;
			Node node = nd.Tag as Node;
			// A click that leaves a node Indeterminate is turned into Unchecked, so its children
			// get cleared instead of receiving a mixed state.
			if (node.CheckState == CheckState.Indeterminate)
				node.CheckState = CheckState.Unchecked;
			CheckChild(node);
			CheckParrent(node);
			tvTypes.EndUpdate();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// tbFolder_TextChanged disables OK while this text is empty, so ConfirmPath receives
			// non-empty text here.
			Settings.settings.RecoveryPath = ConfirmPath(tbFolder.Text);
			Settings.settings.KeepFolderStructure = chkFolderStructure.Checked;
			Settings.settings.CheckDeleted = chkDeleted.Checked;

			// These check boxes mean "do not show", so the stored Show flags are their negation.
			Settings.settings.ShowExists = !chkExists.Checked;
			Settings.settings.ShowEmpty = !chkEmpty.Checked;
			
			Settings.settings.ShowSplash = cbxCommonShowSplash.Checked;

			Settings.settings.ConfirmAppExit = cbxConfirmAppExit.Checked;
			Settings.settings.ConfirmScanAbort = cbxConfirmScanAbort.Checked;
			Settings.settings.ConfirmRecoveryAbort = cbxConfirmRecoveryAbort.Checked;
			Settings.settings.ConfirmTryOpen = !cbxConfirmTryOpen.Checked;

			Settings.settings.ReadMaxRetries = (int)numReadMaxRetries.Value;
			Settings.settings.ReadPauseBetweenRetries = (int)numReadPauseBetweenRetries.Value;

			Settings.settings.LogFileEnable = cbxLogFileEnable.Checked;
			Settings.settings.LogFileName = txtLogFileName.Text;
			Settings.settings.LogFileMaxSize = (int)numLogFileMaxSize.Value;
			Settings.settings.LogFileClear = cbxLogFileClear.Checked;
			Settings.settings.LogToSystemDebug = cbxLogToSystemDebug.Checked;
			// Stores the lowercased full item text; frmSettings_Load matches it back by substring.
			if (cmbLanguage.SelectedItem != null)
				Settings.settings.Language = cmbLanguage.SelectedItem.ToString().ToLower();
			// Appends a trailing separator, so C:\Temp is saved as C:\Temp\.
			if (txtBoxTempPath.Text.Length > 0 && txtBoxTempPath.Text[txtBoxTempPath.Text.Length - 1] != Path.DirectorySeparatorChar)
				txtBoxTempPath.Text += Path.DirectorySeparatorChar;
			
			Settings.settings.TempFolder = txtBoxTempPath.Text;
			Settings.settings.TempSystem = chcSystemPath.Checked;
			
			// Runs after every field is assigned; the form then closes because btnOK carries
			// DialogResult.OK.
			Settings.settings.Save();
		}

		private void cbxLogFileEnable_CheckedChanged(object sender, EventArgs e)
		{
			lblLogFileName.Enabled = cbxLogFileEnable.Checked;
			txtLogFileName.Enabled = cbxLogFileEnable.Checked;
			lblLogFileMaxSize.Enabled = cbxLogFileEnable.Checked;
			numLogFileMaxSize.Enabled = cbxLogFileEnable.Checked;
			lblLogFileMaxSizeKB.Enabled = cbxLogFileEnable.Checked;
			cbxLogFileClear.Enabled = cbxLogFileEnable.Checked;
		}

		private void miTypesExpandAll_Click(object sender, EventArgs e)
		{
			this.tvTypes.ExpandAll();
		}

		private void miTypesCollapseAll_Click(object sender, EventArgs e)
		{
			this.tvTypes.CollapseAll();
		}

		private void tvTypes_Click(object sender, EventArgs e)
		{
			this.miTypesProperties.Enabled = (this.tvTypes.SelectedNode != null);
		}

		private void frmSettings_Load(object sender, EventArgs e)
		{
			// Runs after the constructor and fills the recovery tab and language list.
			tbFolder.Text = ConfirmPath(Settings.settings.RecoveryPath);
			chkFolderStructure.Checked = Settings.settings.KeepFolderStructure;
			chkDeleted.Checked = Settings.settings.CheckDeleted;
			chkExists.Checked = !Settings.settings.ShowExists;
			chkEmpty.Checked = !Settings.settings.ShowEmpty;
			cmbLanguage.Items.AddRange((new LanguageHelper()).Init("English (Default)"));
			// Item 0 is the default; the loop then selects the last item whose lowercased text
			// contains the stored language, so a stored "english (default)" selects that item.
			cmbLanguage.SelectedIndex = 0;
			for (int i = 0; i < cmbLanguage.Items.Count; i++)
				if (cmbLanguage.Items[i].ToString().ToLower().IndexOf(Settings.settings.Language.ToLower()) > -1)
					cmbLanguage.SelectedIndex = i;

			// Rows appear in extView only when a signature list exists; the row count comes from
			// the copy.
			if (FileRecoveryWizard.Controls.FileTypesStep.foto.Signatures.SignaturesList != null)
			{
				signList = new List<BraviRex.Signatures.Signatures.FileSignatures>(FileRecoveryWizard.Controls.FileTypesStep.foto.Signatures.SignaturesList.Values);
				this.extView.VirtualListSize = signList.Count;
			}
			lblDateTime.Text = String.Format(Constants.Settings_Signatures, FileRecoveryWizard.Controls.FileTypesStep.foto.Signatures.SignaturesList.Count, frmSplash.update);
		}
		

		private void tvTypes_Leave(object sender, EventArgs e)
		{
			this.tvTypes.Refresh();
		}

		private void chcSystemPath_CheckedChanged(object sender, EventArgs e)
		{
			// Using the system folder locks the custom path controls and shows Path.GetTempPath()
			// in the box.
			this.txtBoxTempPath.Enabled = !chcSystemPath.Checked;
			this.btnBrowse.Enabled = !chcSystemPath.Checked;
			lblFolder.Enabled = !chcSystemPath.Checked;
			if (chcSystemPath.Checked)
				this.txtBoxTempPath.Text = Path.GetTempPath();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (var fd = new FolderBrowserDialog())
			{
				if (fd.ShowDialog() != DialogResult.OK)
					return;

				txtBoxTempPath.Text = fd.SelectedPath;
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			// The help file is looked up in the current working directory, not the executable's
			// folder.
			this.helpProvider1.HelpNamespace = Directory.GetCurrentDirectory() + "\\documentrescuepro.chm";
			Help.ShowHelp(this, this.helpProvider1.HelpNamespace, "/files/prefs.common.html");
		}

		private void frmSettings_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				this.helpProvider1.HelpNamespace = Directory.GetCurrentDirectory() + "\\documentrescuepro.chm";
				Help.ShowHelp(this, this.helpProvider1.HelpNamespace, "/files/prefs.common.html");
			}
		}

		/// <summary>
		/// In virtual mode, each row is built on demand from signList by index; a null file type
		/// shows as empty text.
		/// </summary>
		private void extView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			e.Item = new ListViewItem();
			e.Item.Text = signList[e.ItemIndex].extension;
			e.Item.SubItems.Add(signList[e.ItemIndex].filetype == null ? "" : signList[e.ItemIndex].filetype);
		}

		/// <summary>
		/// Sorts signList in place by the clicked column, then redraws the rows. The first click on
		/// a column sorts it ascending, and the next click sorts it descending.
		/// </summary>
		private void extView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (e.Column == 0)
			{
				extup = !extup;
				signList.Sort((a, b) => {
					if (!extup)
						return b.extension.CompareTo(a.extension);
					else
						return a.extension.CompareTo(b.extension);
				});
				extView.Refresh();
			}
			else if (e.Column == 1)
			{
				ftype = !ftype;
				signList.Sort((a, b) => {
					if (!ftype)
						return string.Compare(b.filetype, a.filetype);
					else
						return string.Compare(a.filetype, b.filetype);
				});
				extView.Refresh();
			}
		}

		private void tabPage1_Click(object sender, EventArgs e)
		{ 
		
		}
		/// <summary>
		/// Expects a non-empty path, because it reads the last character; it appends a separator
		/// only when one is missing, so D:\Out becomes D:\Out\.
		/// </summary>
		private string ConfirmPath(string path)
		{
			if (path[path.Length - 1] != Path.DirectorySeparatorChar)
				path += Path.DirectorySeparatorChar;
			return path;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The dialog opens at the current target folder, and Cancel leaves the text unchanged.
			FolderBrowserDialog fd = new FolderBrowserDialog();
			fd.SelectedPath = tbFolder.Text;
			if (fd.ShowDialog(frmMain.myForm) == DialogResult.Cancel)
				return;
			tbFolder.Text = ConfirmPath(fd.SelectedPath);
		}

		private void tbFolder_TextChanged(object sender, EventArgs e)
		{
			// An empty target folder keeps OK disabled.
			btnOK.Enabled = (tbFolder.Text != String.Empty);
		}
	}
}
