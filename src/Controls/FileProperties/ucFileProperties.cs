/*
 * Shows the properties of one recovered file or folder in its own tab. The constructor creates a
 * ucTab whose content is this control, adds it to the tab strip of drv.ucFilePrevHexMeta and
 * focuses it, which puts this control into that strip's content panel. InitObject must be called
 * next: it captions the tab and wraps the FileInformation in a private Property object that the
 * grid displays, using the dictionary passed in to turn parent and child ids into names. When the
 * tab is disposed, this control clears drv.ShowProperty, resets IsInit and disposes itself.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TestEDT;
using TestEDT.FAT;

namespace FileRecoveryWizard.Controls.FileProperties
{
    public class ucFileProperties : UserControl
    {
        /// <summary>
        /// Created in the constructor and read by InitObject, so InitObject only works after the
        /// constructor's block has run.
        /// </summary>
        public ucTab btn;
        private readonly ucDriveExplorer drv;
        private IContainer components;
        public FixedPropertyGrid propertyGrid;

        public ucFileProperties(ucDriveExplorer _drv)
        {
            drv = _drv;
            InitializeComponent();
            // IsInit is false on a new instance, so construction always builds the tab;
            // btn_Disposed sets it back to false.
            if (!IsInit)
            {
                IsInit = true;
                btn = new ucTab();
                // tabPageParent and tabContent are set before the tab is added and focused,
                // because focusing is what swaps this control into the content panel.
                btn.tabPageParent = drv.ucFilePrevHexMeta.contentpanel;
                btn.tabContent = this;
                btn.Disposed += btn_Disposed;
                Dock = DockStyle.Fill;
                btn.AutoSize = true;
                btn.Ico = Properties.Resources.document_info;
                drv.ucFilePrevHexMeta.paneltab.Controls.Add(btn);
                // Set after the tab is added to paneltab: ucTab's fFocus setter only acts once
                // Parent is non-null, and then clears the content panel and adds this control.
                btn.fFocus = true;
            }
        }

        [DefaultValue(false)]
        public bool IsInit { get; set; }

        /// <summary>
        /// Runs when the tab is closed; the handler unsubscribes itself before disposing this
        /// control, which shares the tab's lifetime.
        /// </summary>
        private void btn_Disposed(object sender, EventArgs e)
        {
            drv.ShowProperty = false;
            IsInit = false;
            btn.Disposed -= btn_Disposed;
            Dispose();
        }

        /// <summary>
        /// o must be a FileInformation, or the cast throws InvalidCastException; list maps
        /// references to records and feeds Path and Includes.
        /// </summary>
        public void InitObject(object o, Dictionary<ulong, FileInformation> list)
        {
            btn.MyText = ((FileInformation) o).Name;
            propertyGrid.SelectedObject = new Property((FileInformation)o, list);
        }

        public string myTitle { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            propertyGrid = new FixedPropertyGrid();
            SuspendLayout();
            // propertyGrid
            propertyGrid.CommandsDisabledLinkColor = Color.DimGray;
            propertyGrid.CommandsVisibleIfAvailable = false;
            propertyGrid.Dock = DockStyle.Fill;
            propertyGrid.HelpVisible = false;
            propertyGrid.Location = new Point(0, 0);
            propertyGrid.Name = "propertyGrid";
            propertyGrid.PropertySort = PropertySort.NoSort;
            propertyGrid.Size = new Size(618, 208);
            propertyGrid.TabIndex = 0;
            propertyGrid.ToolbarVisible = false;
            // ucFileProperties
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(propertyGrid);
            Name = "ucFileProperties";
            Size = new Size(618, 208);
            ResumeLayout(false);
        }

        /// <summary>
        /// Every public property is set once in the constructor and has a private setter, so the
        /// grid shows them read-only.
        /// </summary>
        private class Property
        {
            /// <summary>
            /// Reference and parent ids that GetIco and GetPath compare against.
            /// </summary>
            private const ulong LostFileReference = 666;
            private const ulong FilesFolderId = 555;
            private const ulong DeletedFolderId = 333;

            private FileInformation FI;
            private Dictionary<ulong, FileInformation> List;
            private long _size;

            /// <summary>
            /// Index into ExtHelper.images: a folder gets 2 when deleted, 3 when it includes
            /// deleted items, otherwise 1; a file gets the ImageIndex of its lower-cased
            /// extension's entry, or 0 when the extension has none.
            /// </summary>
            private Image GetIco()
            {
                int j = 0;
                if (!FI.IsFile)
                {
                    if (FI.IsDeleted)
                    {
                        j = 2;
                    }
                    else if (FI.IsIncludeDeleted)
                    {
                        j = 3;
                    }
                    else
                    {
                        j = 1;
                    }
                    // Checked after the other folder cases so it overrides them; a folder with
                    // IsIncludeDeleted and reference LostFileReference gets 2, not 3.
                    if (FI.FileReference == LostFileReference)
                    {
                        j = 2;
                    }
                }
                else
                {
                    if (ExtHelper.File_Descriptions.ContainsKey(FI.Extension.ToLower()))
                    {
                        j = ExtHelper.File_Descriptions[FI.Extension.ToLower()].ImageIndex;
                    }
                    else
                    {
                        j = 0;
                    }
                }

                return ExtHelper.images.Images[j];
            }

            /// <summary>
            /// Returns empty if the record's own reference is missing from List. Otherwise it
            /// prepends parent names until it reaches FilesFolderId, DeletedFolderId, a missing
            /// parent or a folder it has already passed. Example: "a.doc" in "docs" under FilesFolderId gives "docs\a.doc".
            /// </summary>
            private string GetPath()
            {
                if (!List.ContainsKey(FI.FileReference))
                {
                    return "";
                }

                // The leaf name comes from List under FI's own reference, not from FI.Name.
                string s = List[FI.FileReference].Name;
                ulong u = FI.ParentDirectoryID;
                // With a parent chain 10 → 11 → 10, the names of 10 and 11 are each prepended
                // once, then the second visit to 10 ends the walk.
                HashSet<ulong> seen = new HashSet<ulong>();
                while (u != FilesFolderId && u != DeletedFolderId)
                {
                    if (!List.ContainsKey(u) || !seen.Add(u))
                    {
                        break;
                    }

                    s = List[u].Name + System.IO.Path.DirectorySeparatorChar + s;
                    u = List[u].ParentDirectoryID;
                }

                return s;

            }
            public Property(FileInformation _FI, Dictionary<ulong, FileInformation> _List)
            {
                FI = _FI;
                List = _List;
                Name = _FI.Name;
                Path = GetPath();
                Size = _FI.Size;
                Attributes = _FI.Attribute;
                // DataRuns and Includes stay null when the source collection is empty.
                if (_FI.DataRuns.Count > 0)
                {
                    DataRuns = _FI.DataRuns;
                }
                DateCreated = _FI.DateCreated;
                DateModified = _FI.DateWrite;
                DateAccessed = _FI.LastAccess;
                IsDeleted = _FI.IsDeleted;
                Ico = GetIco();
                FirstSector = _FI.FirstFileSector;
                if (_FI.ReservedFilesInFolder.Count > 0)
                {
                    List<string> list = new List<string>();
                    // Child ids absent from List are skipped, so Includes can hold fewer names
                    // than ReservedFilesInFolder has ids.
                    foreach (ulong childId in _FI.ReservedFilesInFolder)
                    {
                        if (List.ContainsKey(childId))
                        {
                            list.Add(List[childId].Name);
                        }

                    }
                    Includes = new ReadOnlyCollection<string>(list);
                }
                // Group and Description stay null for an extension with no entry.
                Extension = FI.Extension;
                // Like GetIco, the lookup lower-cases the extension, as the keys are.
                if (ExtHelper.File_Descriptions.ContainsKey(Extension.ToLower()))
                {
                    Group = ExtHelper.File_Descriptions[Extension.ToLower()].Group;
                    Description = ExtHelper.File_Descriptions[Extension.ToLower()].Description;
                }
            }
            public string Name { get; private set; }
            public string Path { get; private set; }
            public long Size { get; private set; }
            public ulong FirstSector { get; private set; }
            public bool IsDeleted { get; private set; }
            public Attributes Attributes { get; private set; }
            public List<DataRun> DataRuns { get; private set; }
            public ReadOnlyCollection<string> Includes { get; private set; }
            public DateTime DateCreated { get; private set; }
            public DateTime DateModified { get; private set; }
            public DateTime DateAccessed { get; private set; }
            public Image Ico { get; private set; }
            public string Extension { get; private set; }
            public string Group { get; private set; }
            public string Description { get; private set; }
        }

        /// <summary>
        /// Adds nothing to PropertyGrid; its constructor only calls the base one.
        /// </summary>
        public class FixedPropertyGrid : PropertyGrid
        {
            public FixedPropertyGrid()
                : base()
            {
            }
        }
    }
}
