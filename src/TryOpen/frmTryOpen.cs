/*
 * Shows a small wait dialog that recovers the file selected in the scan-result drive explorer into
 * the temp folder on a background worker, then opens it with the system's handler. On Load, a
 * short sleeping worker runs, and its completion calls TryOpenFile on the UI thread after Load has
 * returned. TryOpenFile checks the selection, the demo size limit and the temp folder. It also
 * attaches the byte-progress handler and starts the recovery worker. Progress events update the
 * byte label. Completion opens the file unless the run failed or was cancelled, and closing the
 * form disposes the worker and detaches the handler.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using TestEDT;
using FileRecoveryWizard.Classes;
using FileRecoveryWizard.Controls;
using FileRecoveryWizard.Registration;
using FileRecoveryWizard.Properties;
using System.Threading;
using System.IO;

namespace FileRecoveryWizard.TryOpen
{
	public class frmTryOpen : Form
	{
		#region Fields
        /// <summary>
        /// Recovery worker; stays null until TryOpenFile passes every check, which is why cancel
        /// and close test it for null first.
        /// </summary>
        private BackgroundWorker thread;
        /// <summary>
        /// Set only after the FS_total check passes; FormClosed treats non-null as proof that the
        /// progress handler was attached.
        /// </summary>
        private ucDriveExplorer _drv;
        private IContainer components;
        private ProgressBar progressBar1;
        private Button btnCancel;
        private HelpProvider helpProvider1;
        private Label lblRecoveryBytes;
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.lblRecoveryBytes = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(29, 27);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(334, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(288, 77);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblRecoveryBytes
            // 
            this.lblRecoveryBytes.AutoSize = true;
            this.lblRecoveryBytes.Location = new System.Drawing.Point(26, 82);
            this.lblRecoveryBytes.Name = "lblRecoveryBytes";
            this.lblRecoveryBytes.Size = new System.Drawing.Size(19, 13);
            this.lblRecoveryBytes.TabIndex = 2;
            this.lblRecoveryBytes.Text = "[0]";
            // 
            // frmTryOpen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(398, 131);
            this.Controls.Add(this.lblRecoveryBytes);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmTryOpen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Please wait";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTryOpen_FormClosed);
            this.Load += new System.EventHandler(this.frmTryOpen_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTryOpen_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		#region Constructors

		public frmTryOpen()
		{
			InitializeComponent();
			Text = Constants.TryOpen_Title;
			btnCancel.Text = Constants.TryOpen_btnCancel;
		}
		#endregion // Constructors

		#region Methodss
		#region Private Methodss
		/// <summary>
		/// Escape also lands here because btnCancel is the form's CancelButton. Cancellation is
		/// only requested: thread_DoWork reads the flag after RecoverFile returns.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			if (thread != null)
				thread.CancelAsync();
			Close();
		}
		/// <summary>
		/// Runs on the UI thread from w_RunWorkerCompleted. Each path either starts the recovery
		/// worker or closes the dialog.
		/// </summary>
		private void TryOpenFile()
		{
            // A quick scan that could not read the drive left no file system to recover from, so
            // nothing starts and the dialog closes.
            if (frmMain.wizard.scanresultStep.ucDriveExplorer1.FS_total == null)
            {
                Close();
                return;
            }
            _drv = frmMain.wizard.scanresultStep.ucDriveExplorer1;

            // The counter is reset so the label counts this file only. The handler is attached
            // before the selection checks, and FormClosed removes it on every exit path.
            _drv.FS_total.RecoveryProgressBytes = 0;
            _drv.FS_total.ChangeRecoveryProgress += new EventHandler(FS_total_ChangeRecoveryProgress);
            // Only the first selected item is used; an empty selection or a folder starts nothing
            // and closes the dialog.
            if (_drv.childLV.SelectedIndices.Count > 0)
            {
                FileInformation fi = _drv.list[_drv.childLV.SelectedIndices[0]];
                if (fi.IsFile)
                {
                    // In demo mode a file larger than 65536 bytes (e.g. 70000) shows the trial
                    // form. Recovery goes on only if demo mode has ended once the form returns.
                    if (Settings.DemoN != DEMO_MODE.NONE && fi.Size > 65536)
                    {
                        ShowRegInfo.CreateTrialForm();
                        if (Settings.DemoN != DEMO_MODE.NONE)
                        {
                            Close();
                            return;
                        }
                    }
                    try
                    {
                        // CreateDirectory does nothing if the folder exists. On failure the error
                        // is logged, no recovery starts and the dialog closes.
                        Directory.CreateDirectory(Settings.settings.TempFolder);
                    }
                    catch (Exception ex)
                    {
                        frmMain.myForm.mylog.CreateMessage(ex.ToString(), Log.LogType.error);
                        Close();
                        return;
                    }

                    // A new worker per run, with cancellation enabled so btnCancel_Click can flag
                    // it.
                    thread = new BackgroundWorker();
                    thread.WorkerSupportsCancellation = true;
                    thread.DoWork += new DoWorkEventHandler(thread_DoWork);
                    thread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(thread_RunWorkerCompleted);
                    // Инициируем процесс распаковки - копирования
                    thread.RunWorkerAsync(fi);
                    // Returning without Close keeps the dialog up until thread_RunWorkerCompleted
                    // closes it.
                    return;
                }

            }
            // Reached with no selection or a selected folder.
            Close();
		}

        
        /// <summary>
        /// Reads the running total from FS_total rather than from the event arguments and formats
        /// it with Constants.Utils_Byte for the label.
        /// </summary>
        private void FS_total_ChangeRecoveryProgress(object sender, EventArgs e)
        {
            new Utils().copy_proc(this.lblRecoveryBytes, string.Format(Constants.Utils_Byte, _drv.FS_total.RecoveryProgressBytes));
        }

		#endregion // Private Methodss
        
        /// <summary>
        /// Exceptions from thread_DoWork, including the IOException from GetRecoveryPath, arrive
        /// here as e.Error and are logged by message only.
        /// </summary>
        private void thread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                frmMain.myForm.mylog.CreateMessage(e.Error.Message, Log.LogType.error);
                this.Close();
                return;
            }
            // Cancel has already closed the dialog; the recovered file is not opened.
            if (e.Cancelled)
                return;

            // The same FileInformation that thread_DoWork stored, so the path rebuilt here matches
            // the one written.
            FileInformation fi = (FileInformation)e.Result;

            // The system's handler opens the file (Mono cannot start a document itself); a
            // failure is shown.
            CommonLibrary.SafeProcStart.Start(GetRecoveryPath(fi));
            Close();
        }
        
        /// <summary>
        /// Runs on a pool thread. Setting e.Cancel from CancellationPending after the copy makes a
        /// cancel during recovery skip the open.
        /// </summary>
        private void thread_DoWork(object sender, DoWorkEventArgs e)
        {
            FileInformation fi = (FileInformation)e.Argument;
            _drv.FS_total.RecoverFile(fi, GetRecoveryPath(fi));
            e.Result = fi;
            e.Cancel = thread.CancellationPending;
        }

        /// <summary>
        /// Path.GetFileName drops any directory part, so "docs\report.doc" becomes "report.doc".
        /// Empty, "." and ".." are rejected. TempFolder is joined by plain concatenation, so it
        /// must end with a separator.
        /// </summary>
        private static string GetRecoveryPath(FileInformation fi)
        {
            string name = Path.GetFileName(fi.Name);
            if (string.IsNullOrEmpty(name) || name == "." || name == "..")
                throw new IOException("Invalid file name: " + fi.Name);
            return Settings.settings.TempFolder + name;
        }
        private void open(FileInformation fi)
        {
        }

        /// <summary>
        /// Returns at once; TryOpenFile runs from the worker's completion, which is marshalled back
        /// to the UI thread after the 10 ms sleep.
        /// </summary>
        private void frmTryOpen_Load(object sender, EventArgs e)
        {
            BackgroundWorker waiting = new BackgroundWorker();
            waiting.WorkerSupportsCancellation = true;
            waiting.DoWork += new DoWorkEventHandler(w_DoWork);
            waiting.RunWorkerCompleted += new RunWorkerCompletedEventHandler(w_RunWorkerCompleted);
            waiting.RunWorkerAsync();
        }

        private void w_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            TryOpenFile();
            return;
        }

        private void w_DoWork(object sender, DoWorkEventArgs e)
        {
            Thread.Sleep(10);
        }

        /// <summary>
        /// Removing a new delegate instance works because delegates compare equal by target and
        /// method.
        /// </summary>
        private void frmTryOpen_FormClosed(object sender, FormClosedEventArgs e)
        {
            if(thread != null)
                thread.Dispose();
            if (_drv != null)
                _drv.FS_total.ChangeRecoveryProgress -= new EventHandler(FS_total_ChangeRecoveryProgress);
        }

        /// <summary>
        /// F1 opens a fixed help topic from a .chm looked up in the current working directory.
        /// </summary>
        private void frmTryOpen_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                helpProvider1.HelpNamespace = Directory.GetCurrentDirectory() + "\\documentrescuepro.chm";
                Help.ShowHelp(this, helpProvider1.HelpNamespace, "/files/purchase.license.html");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion // Methodss
    }
}
