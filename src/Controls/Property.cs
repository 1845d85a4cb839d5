/*
 * Builds a read-only properties dialog entirely in code for one entry from the explorer's scan
 * results. The icon and type text come from ExtHelper by lower-cased extension, the location is
 * rebuilt by walking parent ids through drv.FullElements, and the remaining rows are laid out as
 * label pairs on one tab. Both buttons only close the dialog; nothing is written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls
{
    /// <summary>
    /// The General page of a file or folder the shell cannot show (a deleted one, or one on a
    /// drive that is not ready): name, type, location, size and dates.
    /// </summary>
    public class Property : Form
    {
        public Property(ucDriveExplorer drv, FileInformation fi)
        {
            Text = string.Format(Constants.Property_Title, fi.Name);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(380, 300);

            TabControl tabs = new TabControl { Location = new Point(8, 8), Size = new Size(364, 250) };
            TabPage page = new TabPage(Constants.Property_tbMain);
            tabs.TabPages.Add(page);
            Controls.Add(tabs);

            // The explorer's icons: 1 folder, 2 deleted folder, else the extension's or 0.
            int icon = 0;
            string type = Constants.Property_FileType;
            if (!fi.IsFile)
            {
                icon = fi.IsDeleted ? 2 : 1;
                type = Constants.Property_Folder;
            }
            else if (ExtHelper.File_Descriptions.ContainsKey(fi.Extension.ToLower()))
            {
                ExtHelper.FileDescription fd = ExtHelper.File_Descriptions[fi.Extension.ToLower()];
                icon = fd.ImageIndex;
                if (fd.Description != string.Empty)
                    type = fd.Description;
            }
            page.Controls.Add(new PictureBox { Image = ExtHelper.images.Images[icon], Location = new Point(12, 12), Size = new Size(16, 16) });
            page.Controls.Add(new TextBox { Text = fi.Name, ReadOnly = true, Location = new Point(100, 10), Size = new Size(240, 20) });

            // Walks up from the parent, prepending each name: a file in folder B inside folder A
            // gives B, then A\B, before the volume name is put in front.
            string location = string.Empty;
            ulong pID = fi.ParentDirectoryID;
            HashSet<ulong> seen = new HashSet<ulong>();
            // The walk stops at the two fixed ids, at the root directory, at an id FullElements
            // does not hold, or at an id already seen, so a parent loop cannot make it run
            // forever.
            while (!(pID == 555 || pID == 333 || pID == drv.FS_total.RootDirectoryID) && drv.FullElements.ContainsKey(pID) && seen.Add(pID))
            {
                location = Path.Combine(drv.FullElements[pID].Name, location);
                pID = drv.FullElements[pID].ParentDirectoryID;
            }
            // A file directly under the root leaves location empty, so the row shows just the
            // volume name and a separator.
            location = drv.fsi.Name + Path.DirectorySeparatorChar + location;

            string[,] rows =
            {
                { Constants.Property_lblType, type },
                { Constants.Property_lblPath, location },
                { Constants.Property_lblSize, string.Format(Constants.Property_Size, Utils.BytesToStr(fi.Size), fi.Size.ToString("N0")) },
                { Constants.Property_lblCreated, DateText(fi.DateCreated) },
                { Constants.Property_lblOpened, DateText(fi.LastAccess) },
                { Constants.Property_lblModified, DateText(fi.DateWrite) },
            };
            // Rows 0 to 2 are 26 pixels apart from y 48; from row 3 on, 14 more are added, so the
            // Created row sits at 48 + 78 + 14 = 140.
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                // A gap after the name and after the size, as the shell's page groups them.
                int y = 48 + i * 26 + (i >= 3 ? 14 : 0);
                page.Controls.Add(new Label { Text = rows[i, 0], AutoSize = true, Location = new Point(12, y) });
                // AutoEllipsis cuts a long path or type at the 240-pixel width.
                page.Controls.Add(new Label { Text = rows[i, 1], AutoEllipsis = true, Location = new Point(100, y), Size = new Size(240, 20) });
            }

            Button btnOk = new Button { Text = Constants.Property_btnOK, Location = new Point(206, 266), Size = new Size(80, 25) };
            Button btnCancel = new Button { Text = Constants.Property_btnCancel, Location = new Point(292, 266), Size = new Size(80, 25) };
            // OK and Cancel both just close; the page has nothing to apply.
            btnOk.Click += delegate { Close(); };
            btnCancel.Click += delegate { Close(); };
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>A date the entry does not hold (full-scan files) is left blank.</summary>
        private static string DateText(DateTime date)
        {
            return date == DateTime.MinValue ? string.Empty : date.ToString();
        }
    }
}
