/*
 * Wizard page where the user picks the folder that recovered files are saved to and sets related
 * options. The constructor loads captions and the saved path and folder-structure flag, while Init
 * loads the view options and the temp folder, so it has to run before those controls show saved
 * values. Each checkbox handler writes its state straight back to Settings.settings. DetectFolder
 * is the check run before leaving the page: it stores the path, warns when it sits on the drive
 * being recovered, and creates it if missing.
 */
namespace FileRecoveryWizard.Controls.TargetFolder;

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

public class ucTargetFolder : UserControl
{
    private IContainer components;

    private Label lblTop;

    private Button btnBrowse;

    private Label lblHint;

    private CheckBox chkFolderStructure;

    public TextBox tbFolder;

    private CheckBox chkDeleted;
    private Button btnSetting;
    public TextBox tbTempFolder;
    private Label lblTempFolder;
    private Label lblViewOptions;
    private CheckBox chkEmpty;
    private CheckBox chkExists;

    public ucTargetFolder()
    {
        this.InitializeComponent();
        base.Dock = DockStyle.Fill;
        // Captions come from Constants and replace the placeholder texts set in
        // InitializeComponent.
        this.lblTop.Text = Constants.f1215;
        this.btnBrowse.Text = Constants.f1034;
        this.btnBrowse.Click += this.btnBrowse_Click;
        this.lblHint.Text = Constants.f1184;
        this.chkFolderStructure.Text = Constants.f1113;
        // Paths are normalised to end in a separator, so "D:\Out" becomes "D:\Out\".
        this.tbFolder.Text = this.ConfirmPath(Settings.settings.RecoveryPath);
        this.chkFolderStructure.Checked = Settings.settings.KeepFolderStructure;
        this.chkEmpty.Text = Constants.stepPreset_ShowEmpty; 
        this.chkExists.Text = Constants.stepPreset_ShowExists;
        this.lblViewOptions.Text = Constants.stepPreset_lbl1;
        this.lblTempFolder.Text = Constants.stepPreset_lbl2;
        this.chkDeleted.Text = Constants.stepPreset_chkDeleted;
        this.btnSetting.Text = Constants.stepPreset_btnSettings;
    }

    private void btnBrowse_Click(object sender, EventArgs e)
    {
        FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
        folderBrowserDialog.SelectedPath = this.tbFolder.Text;
        // Any result other than Cancel is taken as a choice.
        if (folderBrowserDialog.ShowDialog(frmMain.myForm) != DialogResult.Cancel)
        {
            this.tbFolder.Text = this.ConfirmPath(folderBrowserDialog.SelectedPath);
        }
        folderBrowserDialog.Dispose();
    }

    private string ConfirmPath(string path)
    {
        // Null or empty input is returned unchanged, so an empty box stays empty.
        if (!string.IsNullOrEmpty(path) && path[path.Length - 1] != Path.DirectorySeparatorChar)
        {
            path += Path.DirectorySeparatorChar;
        }
        return path;
    }

    private string GetDriveFromPath(string path)
    {
        if (path == string.Empty)
        {
            return "";
        }
        // Takes the text before the first backslash, lowercased: "D:\Out\" gives "d:", which
        // DetectFolder compares with the selected drive's name.
        return path.Split('\\')[0].ToLower();
    }

    public bool DetectFolder()
    {
        // The path is saved before it is validated, so a rejected path still stays in the
        // settings.
        Settings.settings.RecoveryPath = this.ConfirmPath(this.tbFolder.Text);
        string driveFromPath = this.GetDriveFromPath(Settings.settings.RecoveryPath);
        if (driveFromPath == string.Empty)
        {
            return false;
        }
        // The names must match exactly after lowercasing. When they match, the user may go on with
        // OK, and the existence check below is skipped.
        if (Settings.SelectedDrive.Name.ToLower() == driveFromPath)
        {
            if (MessageBox.Show(frmMain.myForm, Constants.f11801, Constants.f11802, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
            {
                return false;
            }
        }
        else if (!Directory.Exists(Settings.settings.RecoveryPath))
        {
            try
            {
                // A null result and an exception show the same message, with the path inserted
                // into it, and stop the wizard.
                if (Directory.CreateDirectory(Settings.settings.RecoveryPath) == null)
                {
                    MessageBox.Show(frmMain.myForm, string.Format(Constants.f11803, Settings.settings.RecoveryPath), Constants.f11804);
                    return false;
                }
            }
            catch
            {
                MessageBox.Show(frmMain.myForm, string.Format(Constants.f11803, Settings.settings.RecoveryPath), Constants.f11804);
                return false;
            }
        }
        return true;
    }

    private void tbFolder_TextChanged(object sender, EventArgs e)
    {
        // Next is enabled only while the box holds some text.
        frmMain.myForm.btnNext.Enabled = this.tbFolder.Text != string.Empty;
    }
    public void Init()
    {
        // These checkboxes mean "hide", so they show the inverse of the Show settings: ShowEmpty
        // false gives a checked box.
        this.chkEmpty.Checked = !Settings.settings.ShowEmpty;
        this.chkExists.Checked = !Settings.settings.ShowExists;
        this.tbTempFolder.Text = Settings.settings.TempFolder;
        this.chkDeleted.Checked = Settings.settings.CheckDeleted;
    }

    private void chkEmpty_CheckedChanged(object sender, EventArgs e)
    {
        Settings.settings.ShowEmpty = !this.chkEmpty.Checked;
    }

    private void chkExists_CheckedChanged(object sender, EventArgs e)
    {
        Settings.settings.ShowExists = !this.chkExists.Checked;
    }
    private void chkEmpty_Click(object sender, EventArgs e)
    {
        // Clearing this flag marks the scan step's results as stale once the empty-folder filter
        // changes.
        frmMain.wizard.litescanStep.scancomplete = false;
    }

    private void chkDeleted_CheckedChanged(object sender, EventArgs e)
    {
        Settings.settings.CheckDeleted = this.chkDeleted.Checked;
    }

    private void chkFolderStructure_CheckedChanged(object sender, EventArgs e)
    {
        Settings.settings.KeepFolderStructure = this.chkFolderStructure.Checked;
    }
    private void btnSetting_Click(object sender, EventArgs e)
    {
        frmSettings frm = new frmSettings();
        // Opens the settings dialog on its tabTryOpen tab. After the modal closes, the read-only
        // temp folder box is reloaded, since it is not edited here.
        frm.tcSettings.SelectedTab = frm.tabTryOpen;
        frm.ShowDialog(frmMain.myForm);
        frm.Dispose();
        this.tbTempFolder.Text = Settings.settings.TempFolder;
    }
    private void btnBrowse_Click_1(object sender, EventArgs e) { }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lblTop = new Label();
        this.tbFolder = new TextBox();
        this.btnBrowse = new Button();
        this.lblHint = new Label();
        this.chkFolderStructure = new CheckBox();
        this.chkDeleted = new CheckBox();
        this.btnSetting = new Button();
        this.tbTempFolder = new TextBox();
        this.lblTempFolder = new Label();
        this.lblViewOptions = new Label();
        this.chkEmpty = new CheckBox();
        this.chkExists = new CheckBox();
        base.SuspendLayout();
        this.lblTop.AutoSize = true;
        this.lblTop.Location = new Point(14, 0);
        this.lblTop.Name = "lblTop";
        this.lblTop.Size = new Size(274, 13);
        this.lblTop.TabIndex = 0;
        this.lblTop.Text = "The target folder where the recovered files will be saved:";
        this.tbFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.tbFolder.Location = new Point(36, 24);
        this.tbFolder.Name = "tbFolder";
        this.tbFolder.Size = new Size(464, 20);
        this.tbFolder.TabIndex = 1;
        this.tbFolder.TextChanged += this.tbFolder_TextChanged;
        this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnBrowse.Location = new Point(506, 22);
        this.btnBrowse.Name = "btnBrowse";
        this.btnBrowse.Size = new Size(115, 23);
        this.btnBrowse.TabIndex = 2;
        this.btnBrowse.Text = "Browse...";
        this.btnBrowse.UseVisualStyleBackColor = true;
        this.btnBrowse.Click += this.btnBrowse_Click_1;
        this.lblHint.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.lblHint.Location = new Point(36, 48);
        this.lblHint.Name = "lblHint";
        this.lblHint.Size = new Size(464, 41);
        this.lblHint.TabIndex = 3;
        this.lblHint.Text = "Never save recovered files to the same logical disk where they are recovered from as this may cause unpredictable results and loss of data!";
        this.chkFolderStructure.AutoSize = true;
        this.chkFolderStructure.Location = new Point(39, 92);
        this.chkFolderStructure.Name = "chkFolderStructure";
        this.chkFolderStructure.Size = new Size(142, 17);
        this.chkFolderStructure.TabIndex = 4;
        this.chkFolderStructure.Text = "Keep the folder structure";
        this.chkFolderStructure.UseVisualStyleBackColor = true;
        this.chkFolderStructure.CheckedChanged += this.chkFolderStructure_CheckedChanged;
        this.chkDeleted.AutoSize = true;
        this.chkDeleted.Location = new Point(39, 230);
        this.chkDeleted.Name = "chkDeleted";
        this.chkDeleted.Size = new Size(133, 17);
        this.chkDeleted.TabIndex = 15;
        this.chkDeleted.Text = "Отмечать удалённые";
        this.chkDeleted.UseVisualStyleBackColor = true;
        this.chkDeleted.CheckedChanged += this.chkDeleted_CheckedChanged;
        this.btnSetting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.btnSetting.Location = new Point(506, 293);
        this.btnSetting.Name = "btnSetting";
        this.btnSetting.Size = new Size(115, 23);
        this.btnSetting.TabIndex = 13;
        this.btnSetting.Text = "&Settings...";
        this.btnSetting.UseVisualStyleBackColor = true;
        this.btnSetting.Click += this.btnSetting_Click;
        this.tbTempFolder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.tbTempFolder.Location = new Point(39, 295);
        this.tbTempFolder.Name = "tbTempFolder";
        this.tbTempFolder.ReadOnly = true;
        this.tbTempFolder.Size = new Size(461, 20);
        this.tbTempFolder.TabIndex = 12;
        this.lblTempFolder.AutoSize = true;
        this.lblTempFolder.Location = new Point(14, 272);
        this.lblTempFolder.Name = "lblTempFolder";
        this.lblTempFolder.Size = new Size(97, 13);
        this.lblTempFolder.TabIndex = 11;
        this.lblTempFolder.Text = "Временная папка";
        this.lblViewOptions.AutoSize = true;
        this.lblViewOptions.Location = new Point(14, 160);
        this.lblViewOptions.Name = "lblViewOptions";
        this.lblViewOptions.Size = new Size(218, 13);
        this.lblViewOptions.TabIndex = 10;
        this.lblViewOptions.Text = "Настройка отображения списков файлов";
        this.chkEmpty.AutoSize = true;
        this.chkEmpty.Location = new Point(39, 207);
        this.chkEmpty.Name = "chkEmpty";
        this.chkEmpty.Size = new Size(176, 17);
        this.chkEmpty.TabIndex = 9;
        this.chkEmpty.Text = "Не показывать пустые папки";
        this.chkEmpty.UseVisualStyleBackColor = true;
        this.chkEmpty.CheckedChanged += this.chkEmpty_CheckedChanged;
        this.chkEmpty.Click += this.chkEmpty_Click;
        this.chkExists.AutoSize = true;
        this.chkExists.Location = new Point(39, 184);
        this.chkExists.Name = "chkExists";
        this.chkExists.Size = new Size(221, 17);
        this.chkExists.TabIndex = 8;
        this.chkExists.Text = "Не показывать существующие файлы";
        this.chkExists.UseVisualStyleBackColor = true;
        this.chkExists.CheckedChanged += this.chkExists_CheckedChanged;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.Controls.Add(this.chkDeleted);
        base.Controls.Add(this.btnSetting);
        base.Controls.Add(this.tbTempFolder);
        base.Controls.Add(this.lblTempFolder);
        base.Controls.Add(this.lblViewOptions);
        base.Controls.Add(this.chkEmpty);
        base.Controls.Add(this.chkExists);
        base.Controls.Add(this.chkFolderStructure);
        base.Controls.Add(this.lblHint);
        base.Controls.Add(this.btnBrowse);
        base.Controls.Add(this.tbFolder);
        base.Controls.Add(this.lblTop);
        base.Name = "ucTargetFolder";
        base.Padding = new Padding(11, 0, 11, 0);
        base.Size = new Size(661, 459);
        base.ResumeLayout(false);
        base.PerformLayout();
    }
}
