/*
 * Keeps check states consistent in two places: a file map (tempFiles) and a tree of Node objects.
 * CheckStateChange takes the state of the element given to the constructor, recomputes its
 * ancestors (Indeterminate where children differ), and then copies the state down to every
 * descendant. While copying down, it adds newly Checked files to the checked list and their Size
 * to MarkedFilesSize, and removes newly Unchecked files and subtracts their Size. The tree methods
 * do the same on nodes, but they judge a parent by the map states of its folder's children, so the
 * map has to hold the new states first. VisibleVariant is assigned only in CheckStateChange, and
 * GetRealID reads it.
 */
using System;
using System.Collections.Generic;

using TestEDT;
using System.Windows.Forms;
using _explorer.Tree;

namespace FileRecoveryWizard.Controls.DriveExplorer
{
    class NodeCheckedHelper
    {
        private Dictionary<UInt64, TestEDT.FileInformation> tempFiles;
        private UInt64 ID;
        private CheckState state;
        private ucDriveExplorer.Statistic statistic;
        ucDriveExplorer.VisibleVariant VisibleVariant;

        /// <summary>
        /// Throws KeyNotFoundException when _ID is not in the map.
        /// </summary>
        public NodeCheckedHelper(Dictionary<UInt64, TestEDT.FileInformation> _tempFiles, UInt64 _ID, ucDriveExplorer.Statistic _statistic)
        {
            statistic = _statistic;
            tempFiles = _tempFiles;
            ID = _ID;
            state = tempFiles[ID].chekstate;
        }

        /// <summary>
        /// Parent id of _PID under the view variant set by the last CheckStateChange. A variant not
        /// listed in the switch keeps ParentDirectoryID.
        /// </summary>
        private UInt64 GetRealID(UInt64 _PID)
        {
            UInt64 resId = tempFiles[_PID].ParentDirectoryID;
            switch (VisibleVariant)
            {
                case ucDriveExplorer.VisibleVariant.Normal:
                    resId = tempFiles[_PID].ParentDirectoryID;
                    break;
                case ucDriveExplorer.VisibleVariant.Type:
                    resId = tempFiles[_PID].ParentType___ID;
                    break;
                case ucDriveExplorer.VisibleVariant.Accessed:
                    resId = tempFiles[_PID].ParentAccess_ID;
                    break;
                case ucDriveExplorer.VisibleVariant.Created:
                    resId = tempFiles[_PID].ParentCreate_ID;
                    break;
                case ucDriveExplorer.VisibleVariant.Writed:
                    resId = tempFiles[_PID].ParentWrite__ID;
                    break;
            }
            return resId;
        }

        #region Temporary filelist checking
        /// <summary>
        /// Walks up from pID until a parent id is missing from tempFiles. Each parent gets the
        /// child's state if all its mapped children share it, and Indeterminate otherwise.
        /// </summary>
        private void CheckParrentTemp(UInt64 pID)
        {
            if (tempFiles.ContainsKey(pID))
            {
                UInt64 parentID = tempFiles[pID].IsFile ? GetRealID(pID) : tempFiles[pID].ParentDirectoryID;

                if (tempFiles.ContainsKey(parentID))
                {
                    bool isIndeterm = false;

                    CheckState src = tempFiles[pID].chekstate;
                    foreach (UInt64 child in tempFiles[parentID].ReservedFilesInFolder)
                    {
                        if (tempFiles.ContainsKey(child))
                            if (tempFiles[child].chekstate != src)
                            {
                                isIndeterm = !isIndeterm;
                                break;
                            }
                    }

                    tempFiles[parentID].chekstate = isIndeterm ? CheckState.Indeterminate : src;
                    CheckParrentTemp(parentID);
                }
            }
        }

        /// <summary>
        /// Copies cID's state into each child listed in ReservedFilesInFolder and recurses, so the
        /// whole subtree takes it. Example: checking a folder with two unlisted files of 10 and 20
        /// bytes adds both with 30 bytes in total; unchecking it removes them and subtracts 30.
        /// Files already listed are not counted twice. An Indeterminate state reaches files but
        /// changes neither the list nor the size.
        /// </summary>
        private void ChildCheck_temp(UInt64 cID, Dictionary<UInt64, bool> CheckedList)
        {
            if (!tempFiles.ContainsKey(cID)) return;
            foreach (UInt64 id in tempFiles[cID].ReservedFilesInFolder)
            {
                if (tempFiles.ContainsKey(id) && tempFiles.ContainsKey(cID))
                {
                    tempFiles[id].chekstate = tempFiles[cID].chekstate;
                    if (tempFiles[id].IsFile)
                    {
                        if (CheckedList.ContainsKey(id))
                        {
                            if (tempFiles[id].chekstate == CheckState.Unchecked)
                            {
                                CheckedList.Remove(id);
                                statistic.MarkedFilesSize -= tempFiles[id].Size;
                            }
                        }
                        else
                            if (tempFiles[id].chekstate == CheckState.Checked)
                            {
                                // New entries are flagged false, the flag NodeCheckStateChanger
                                // treats as needing a parent walk.
                                CheckedList.Add(id, false);
                                statistic.MarkedFilesSize += tempFiles[id].Size;
                            }
                    }

                    ChildCheck_temp(id, CheckedList);
                }
            }
        }

        /// <summary>
        /// Order matters. VisibleVariant is set before CheckParrentTemp uses GetRealID, and
        /// ancestors are judged from the element's state before it flows down.
        /// </summary>
        public void CheckStateChange(Dictionary<UInt64, bool> CheckedList, ucDriveExplorer.VisibleVariant _VisibleVariant)
        {
            VisibleVariant = _VisibleVariant;
            CheckParrentTemp(ID);
            ChildCheck_temp(ID, CheckedList);
        }

        #endregion

        #region TreeView checking
        public void NodeCheckStateChange(Node node)
        {
            CheckParrentNode(node);
            ChildCheckNode(node);
        }

        /// <summary>
        /// Pushes the node's CheckState into every descendant, depth first.
        /// </summary>
        private void ChildCheckNode(Node node)
        {
            foreach (Node chNode in node.Nodes)
            {
                chNode.CheckState = node.CheckState;
                ChildCheckNode(chNode);
            }
        }

        /// <summary>
        /// Compares against the tempFiles states of the parent folder's children, not the sibling
        /// nodes' CheckState. Stops at a node with no parent or a parent with no Tag. The parent's
        /// Tag must be a myNode, or the cast throws.
        /// </summary>
        private void CheckParrentNode(Node node)
        {
            if (node.Parent != null)
                if (node.Parent.Tag != null)
                {
                    bool isIndeterm = false;

                    CheckState src = node.CheckState;
                    TestEDT.FileInformation finfo = ((ucDriveExplorer.myNode)node.Parent.Tag).FileInform;
                    foreach (UInt64 child in finfo.ReservedFilesInFolder)
                    {
                        if (tempFiles.ContainsKey(child))
                            if (tempFiles[child].chekstate != src)
                            {
                                isIndeterm = !isIndeterm;
                                break;
                            }
                    }
                    node.Parent.CheckState = isIndeterm ? CheckState.Indeterminate : src;
                    CheckParrentNode(node.Parent);
                }
        }

        /// <summary>
        /// For a folder node, compares st with the map states of its children and sets the node to
        /// st or Indeterminate. It then sets st on each direct child whose Text equals ChildName,
        /// along with all of that child's descendants. Ancestors are recomputed for folders and
        /// files alike. A null node or null Tag does nothing.
        /// </summary>
        public void Check_childLV(Node node, CheckState st, string ChildName)
        {
            if ((node != null) && (node.Tag != null))
            {
                bool isIndeterm = false;

                TestEDT.FileInformation finfo = ((ucDriveExplorer.myNode)node.Tag).FileInform;

                if (!finfo.IsFile)
                {
                    foreach (UInt64 child in finfo.ReservedFilesInFolder)
                    {
                        if (tempFiles.ContainsKey(child))
                            if (st != tempFiles[child].chekstate)
                            {
                                isIndeterm = !isIndeterm;
                                break;
                            }
                    }

                    node.CheckState = isIndeterm ? CheckState.Indeterminate : st;
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        // Every child with that text is set, not only the first.
                        if (node.Nodes[i].Text == ChildName)
                        {
                            node.Nodes[i].CheckState = st;
                            ChildCheckNode(node.Nodes[i]);
                        }
                    }
                }

                CheckParrentNode(node);
            }
        }
        #endregion
    }
}
