/*
 * Shows a summary of one folder. It displays the folder's name, a path built by following parent
 * links through the element list, and counts of existing and deleted children. It also fills a
 * hidden id label and picks an icon by whether the folder holds deleted items or is deleted
 * itself. The rest is designer layout.
 */
using System;
using FileRecoveryWizard.Controls.Preview;
using System.Windows.Forms;

namespace FileRecoveryWizard.Controls.Preview.TypesPreview
{
    public class ucFolderPreview : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Prefixes each parent's name and the directory separator, following ParentDirectoryID
        /// until it reaches 555 or 333, an id not in the list, or an id already visited. Example:
        /// folder "b" whose parent "a" has parent 555 gives "a\b" on Windows. Returns an empty
        /// string when the folder itself is not listed.
        /// </summary>
        private string GetPath(ucPreview.FSInfo fsinfo)
        {
            if (!fsinfo.list.ContainsKey(fsinfo.fi.FileReference))
                return "";

            string path = fsinfo.list[fsinfo.fi.FileReference].Name;
            UInt64 parent = fsinfo.fi.ParentDirectoryID;
            System.Collections.Generic.HashSet<UInt64> seen = new System.Collections.Generic.HashSet<UInt64>();
            while (parent != 555 && parent != 333)
            {
                // The seen set ends the walk if the parent links form a cycle.
                if (!fsinfo.list.ContainsKey(parent) || !seen.Add(parent))
                    break;

                path = fsinfo.list[parent].Name + System.IO.Path.DirectorySeparatorChar + path;
                parent = fsinfo.list[parent].ParentDirectoryID;
            }

            return path;

        }

        public ucFolderPreview(ucPreview.FSInfo fsinfo)
        {
            InitializeComponent();

            lblName.Text = fsinfo.fi.Name;
            lblPath.Text = GetPath(fsinfo);

            // Children missing from the list count toward neither total.
            int d=0;
            int ex=0;
            foreach (UInt64 item in fsinfo.fi.ReservedFilesInFolder)
            {
                if (fsinfo.list.ContainsKey(item))
                {
                    if (fsinfo.list[item].IsDeleted)
                        d++;
                    else
                        ex++;
                }
            }

            lblElements.Text = string.Format(Constants.Preview_ExistsElemets, ex);
            lblDeleted.Text = string.Format(Constants.Preview_DeletedElemets, d);
            lblID.Text = string.Format("ID: {0}", fsinfo.fi.FileReference);
            // IsIncludeDeleted is tested first, so a deleted folder that also holds deleted items
            // shows that icon.
            if (fsinfo.fi.IsIncludeDeleted)
                pictureBox1.Image = FileRecoveryWizard.Properties.Resources.folder_closed1sd;
            else if (fsinfo.fi.IsDeleted)
                pictureBox1.Image = FileRecoveryWizard.Properties.Resources.folder_closed1d;
            else
                pictureBox1.Image = FileRecoveryWizard.Properties.Resources.folder_closed1;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lblElements = new System.Windows.Forms.Label();
            this.lblDeleted = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::FileRecoveryWizard.Properties.Resources.folder_closed1;
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(64, 10);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(33, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "name";
            // 
            // lblPath
            // 
            this.lblPath.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.lblPath.AutoEllipsis = true;
            this.lblPath.Location = new System.Drawing.Point(64, 23);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(407, 13);
            this.lblPath.TabIndex = 2;
            this.lblPath.Text = "path";
            // 
            // lblElements
            // 
            this.lblElements.AutoSize = true;
            this.lblElements.Location = new System.Drawing.Point(64, 44);
            this.lblElements.Name = "lblElements";
            this.lblElements.Size = new System.Drawing.Size(92, 13);
            this.lblElements.TabIndex = 3;
            this.lblElements.Text = "Exists Elements: 0";
            // 
            // lblDeleted
            // 
            this.lblDeleted.AutoSize = true;
            this.lblDeleted.Location = new System.Drawing.Point(64, 57);
            this.lblDeleted.Name = "lblDeleted";
            this.lblDeleted.Size = new System.Drawing.Size(56, 13);
            this.lblDeleted.TabIndex = 4;
            this.lblDeleted.Text = "Deleted: 0";
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(64, 83);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(30, 13);
            this.lblID.TabIndex = 5;
            this.lblID.Text = "ID: 0";
            this.lblID.Visible = false;
            // 
            // ucFolderPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.lblDeleted);
            this.Controls.Add(this.lblElements);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pictureBox1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "ucFolderPreview";
            this.Size = new System.Drawing.Size(491, 199);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PictureBox pictureBox1;
        private Label lblName;
        private Label lblPath;
        private Label lblElements;
        private Label lblDeleted;
        private Label lblID;
    }
}
