using System;
using System.Collections.Generic;
using System.Globalization;
using TestEDT;

namespace FileRecoveryWizard.Controls.DriveExplorer.CreateTree
{
    /// <summary>
    /// Fills the explorer's folder tree one level at a time, when a node is opened.
    /// </summary>
    public class BuildTree
    {
        public BuildTree(_explorer.Tree.Node root, ulong rootId, ucDriveExplorer drv)
        {
        }

        /// <summary>
        /// Replaces the placeholder child of node with its subfolders from files, by name. A
        /// subfolder that has subfolders of its own gets a placeholder, so it can be opened. A node
        /// already filled is left as it is. The folder icons follow the list's: 2 deleted (and
        /// "Lost Files"), 3 holding deleted files, 1 otherwise.
        /// </summary>
        public void GetChildForID(_explorer.Tree.Node node, Dictionary<ulong, FileInformation> files, ucDriveExplorer.VisibleVariant variant)
        {
            ucDriveExplorer.myNode tag = node.Tag as ucDriveExplorer.myNode;
            if (tag == null)
                return;
            foreach (_explorer.Tree.Node child in node.Nodes)
            {
                if (child.Tag != null)
                    return;
            }
            node.Nodes.Clear();
            foreach (FileInformation fi in Folders(tag.FileInform.FileReference, files))
            {
                _explorer.Tree.Node n = new _explorer.Tree.Node(fi.IsMonth ? CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(Convert.ToInt32(fi.Name)) : fi.Name);
                n.Tag = new ucDriveExplorer.myNode { FileInform = fi };
                n.CheckState = fi.chekstate;
                n.Image = ExtHelper.images.Images[fi.IsDeleted || fi.FileReference == 666 ? 2 : fi.IsIncludeDeleted ? 3 : 1];
                if (Folders(fi.FileReference, files).Count > 0)
                    n.Nodes.Add(new _explorer.Tree.Node());
                node.Nodes.Add(n);
            }
        }

        private static List<FileInformation> Folders(ulong id, Dictionary<ulong, FileInformation> files)
        {
            return new CreateList().GetElementsForFolder(id, files, ucDriveExplorer.SortVariant.NameUp, null).FindAll(fi => !fi.IsFile);
        }
    }

    /// <summary>
    /// Gives the entries the file list shows for a folder.
    /// </summary>
    public class CreateList
    {
        /// <summary>
        /// The entries of files listed under id (its ReservedFilesInFolder), in the sort order; an
        /// unknown id gives an empty list.
        /// </summary>
        public List<FileInformation> GetElementsForFolder(ulong id, Dictionary<ulong, FileInformation> files, ucDriveExplorer.SortVariant sort, ucDriveExplorer drv)
        {
            List<FileInformation> list = new List<FileInformation>();
            FileInformation folder;
            if (files.TryGetValue(id, out folder))
            {
                foreach (ulong child in folder.ReservedFilesInFolder)
                {
                    if (files.ContainsKey(child))
                        list.Add(files[child]);
                }
            }
            return SortHelper.Sort(list, sort);
        }
    }

    /// <summary>
    /// Decides which scanned files the explorer shows.
    /// </summary>
    public class ShowHelper
    {
        /// <summary>
        /// Deleted files always show; existing ones only while drv.ShowExists is set.
        /// </summary>
        public bool ShowableFilter(FileInformation fi, ucDriveExplorer drv)
        {
            return fi.IsDeleted || drv.ShowExists;
        }
    }
}
