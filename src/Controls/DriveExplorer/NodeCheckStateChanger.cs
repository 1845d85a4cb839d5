/*
 * Recomputes folder check states in a shared file map after the checked-file set changes.
 * NodeCheckStateChange first sets every non-file entry to Unchecked. Then, for each entry flagged
 * false in a copy of the checked-files map, it flags that entry's listed siblings true in the copy
 * and calls CheckParrentTemp. CheckParrentTemp climbs the parent chain, giving each parent the
 * child's state when all its mapped children agree and Indeterminate when they do not. Files find
 * their parent through GetRealID, which reads the view variant, so that field is assigned before
 * any walk; folders always use ParentDirectoryID.
 */
using System;
using System.Collections.Generic;

using _explorer.Tree;
using System.Windows.Forms;
using TestEDT;

namespace FileRecoveryWizard.Controls.DriveExplorer
{
    class NodeCheckStateChanger
    {
        /// <summary>
        /// View variant stored by the last NodeCheckStateChange call; GetRealID reads it.
        /// </summary>
        private ucDriveExplorer.VisibleVariant VisibleVariant;
        private ucDriveExplorer drv;

        /// <summary>
        /// Returns the parent id of _PID under the current view: its directory, or its type,
        /// access, create or write group. A variant not listed in the switch keeps
        /// ParentDirectoryID. A missing _PID throws KeyNotFoundException.
        /// </summary>
        private UInt64 GetRealID(UInt64 _PID, Dictionary<UInt64, TestEDT.FileInformation> tempFiles)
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

        /// <summary>
        /// Gives pID's parent pID's own state when every child of that parent found in tempFiles
        /// shares it, and Indeterminate otherwise, then repeats one level up. It stops at the first
        /// parent id not in tempFiles. Example: a Checked file with an Unchecked sibling makes its
        /// folder Indeterminate, and the grandparent then compares its own children against
        /// Indeterminate.
        /// </summary>
        private void CheckParrentTemp(UInt64 pID, Dictionary<UInt64, TestEDT.FileInformation> tempFiles, Dictionary<UInt64, bool> CheckedFiles)
        {
            if (tempFiles.ContainsKey(pID))
            {
                UInt64 parentID = tempFiles[pID].IsFile ? GetRealID(pID, tempFiles) : tempFiles[pID].ParentDirectoryID;

                if (tempFiles.ContainsKey(parentID))
                {
                    bool isIndeterm = false;

                    CheckState src = tempFiles[pID].chekstate;
                    foreach (UInt64 child in tempFiles[parentID].ReservedFilesInFolder)
                    {
                        if (tempFiles.ContainsKey(child))
                            if (!tempFiles[child].chekstate.Equals(src))
                            {
                                // One differing child is enough; the break leaves the flag true.
                                isIndeterm = !isIndeterm;
                                break;
                            }
                    }

                    tempFiles[parentID].chekstate = isIndeterm ? CheckState.Indeterminate : src;
                    CheckParrentTemp(parentID, tempFiles, CheckedFiles);
                }
            }
        }

        public void NodeCheckStateChange(_explorer.Tree.TreeViewAdv tree, Dictionary<UInt64, TestEDT.FileInformation> tempFiles, Dictionary<UInt64, bool> _CheckedFiles, ucDriveExplorer.VisibleVariant _VisibleVariant, ucDriveExplorer _drv)
        {
            drv = _drv;

            VisibleVariant = _VisibleVariant;
            // The loop writes sibling flags into this copy, so the caller's _CheckedFiles is left
            // unchanged.
            Dictionary<UInt64, bool> CheckedFiles = new Dictionary<UInt64, bool>(_CheckedFiles);

            List<UInt64> tempKeyArr = new List<ulong>(tempFiles.Keys);
            for (int i = 0; i < tempKeyArr.Count; i++)
            {
                // Folders start Unchecked so their states come only from the parent walks below;
                // file states are kept as they are.
                if (!tempFiles[tempKeyArr[i]].IsFile)
                    tempFiles[tempKeyArr[i]].chekstate = System.Windows.Forms.CheckState.Unchecked;
            }

            List<UInt64> keyArr = new List<UInt64>(CheckedFiles.Keys);
            // Keys are taken into a list so the loop can write into CheckedFiles while it walks
            // them.
            for (int i = 0; i < keyArr.Count; i++)
            {
                // Only entries flagged false start a walk. Flagging their siblings true means a
                // later key in the same folder skips its own walk.
                if (!CheckedFiles[keyArr[i]])
                {
                    if (tempFiles.ContainsKey(keyArr[i]))
                    {
                        UInt64 parentID = tempFiles[keyArr[i]].IsFile ? GetRealID(keyArr[i], tempFiles) : tempFiles[keyArr[i]].ParentDirectoryID;

                        if (tempFiles.ContainsKey(parentID))
                        {
                            for (int child = 0; child < tempFiles[parentID].ReservedFilesInFolder.Count; child++)
                            {
                                if (CheckedFiles.ContainsKey(tempFiles[parentID].ReservedFilesInFolder[child]))
                                {
                                    CheckedFiles[tempFiles[parentID].ReservedFilesInFolder[child]] = true;
                                }
                            }

                            // The walk starts at the file itself, so its parent compares its
                            // children against the file's own state.
                            CheckParrentTemp(keyArr[i], tempFiles, CheckedFiles);
                        }
                    }
                }
            }
        }
    }
}
