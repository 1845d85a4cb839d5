/*
 * Builds a by-type view over the scan's entry dictionary. CreateTree groups every file by its
 * extension. It adds a group entry under entry 555 and an extension entry under its group, both
 * stored in that same dictionary under fresh keys. Each file is then linked to its extension
 * entry, and deleted files flag their ancestors through MarkParrent. GetElementsForFolder
 * separately lists the files whose extension matches exactly. CreateTree changes the dictionary
 * given to the constructor in place and needs key 555 to be present.
 */
using System;
using System.Collections.Generic;
using TestEDT;
namespace FileRecoveryWizard.Controls.ResultScan
{
    class TypeFilter
    {
        private Dictionary<UInt64, FileInformation> elementsList;
        /// <summary>
        /// Maps a group name to its node and stays filled between calls, so a later CreateTree
        /// reuses the groups it finds here.
        /// </summary>
        private Dictionary<string, rNode> RootChilds = new Dictionary<string, rNode>(); 
        public TypeFilter(Dictionary<UInt64, FileInformation> list)
        {
            elementsList = list;
        }
        public List<FileInformation> GetElementsForFolder(string ext)
        {
            List< FileInformation> files = new List< FileInformation> ();
            // Unlike CreateTree, this compares the raw extension case-sensitively.
            List<FileInformation> entries = new List<FileInformation>(elementsList.Values);
            for (int i = 0; i < entries.Count; i++)
            {   
                if (entries[i].IsFile && entries[i].Extension == ext ) 
                    files.Add(entries[i]);
            }
            return files;
        }
        public void CreateTree()
        {
            string unknownGroup = Constants.DriveExplorer_UnknownGroup;
            string otherType = Constants.DriveExplorer_OtherType;
            // The snapshot lets the loop add synthetic entries to elementsList without breaking
            // enumeration, and it limits the loop to the entries that existed beforehand.
            List<FileInformation> list = new List<FileInformation>(elementsList.Values);
            int size = list.Count;
            // Synthetic node IDs start here. Group and extension IDs come from one counter, so the
            // first group gets 1000 and its first extension entry 1001; keys the scan already holds
            // are skipped.
            UInt64 startID = 1000;
            for (int i = size - 1; i >= 0; i--)
            {
                if (list[i].IsFile)
                {
                    
                    string ext = list[i].Extension;
                    string description = "";
                    string group = unknownGroup;
                    // The lookup is by lowercased extension. A blank group name falls back to the
                    // unknown group.
                    if (ExtHelper.File_Descriptions.ContainsKey(ext.ToLower()))
                    {
                        description = ExtHelper.File_Descriptions[ext.ToLower()].Description;
                        group = ExtHelper.File_Descriptions[ext.ToLower()].Group;
                        if (group.Trim() == "")
                            group = unknownGroup;
                    }

                    rNode groupNode;
                    if (!RootChilds.ContainsKey(group))
                    {
                        groupNode = new rNode();
                        while (elementsList.ContainsKey(startID)) startID++;
                        groupNode.info.FileReference = startID++;
                        groupNode.info.ParentDirectoryID = 555;
                        groupNode.info.Name = group;
                        RootChilds.Add(group, groupNode);
                        elementsList[555].ReservedFilesInFolder.Add(groupNode.info.FileReference);
                        elementsList.Add(groupNode.info.FileReference, groupNode.info);
                    }
                    if (description == "")
                        description = otherType;
                    // A new entry is built for every file but is only stored when its name is new
                    // to this group.
                    FileInformation info = new FileInformation();
                    // For example, extension "abc" with description "Sample" gives "(abc)
                    // Sample", with two spaces. Because the extension is part of the name,
                    // extensions that share a description still get separate entries.
                    if (ext.Length > 0)
                        info.Name = String.Format("({0})  {1}", ext, description);
                    else
                        info.Name = String.Format("{0}", description);
                    description = info.Name;
                    if(!RootChilds[group].dlist.ContainsKey(description))
                    {
                        while (elementsList.ContainsKey(startID)) startID++;
                        info.FileReference = startID;
                        RootChilds[group].info.ReservedFilesInFolder.Add(startID);
                        RootChilds[group].dlist.Add(info.Name, startID);
                        info.ParentDirectoryID = RootChilds[group].info.FileReference;
                        elementsList[startID] = info; 
                        startID ++;
                    }

                    // This key holds whether the entry was just created or already existed.
                    UInt64 extInfoID = RootChilds [group].dlist[description]; 

                    list[i].ParentType___ID = elementsList[extInfoID].FileReference;
                    elementsList[extInfoID].ReservedFilesInFolder.Add(  list[i].FileReference );

                
                    if (list[i].IsDeleted)
                        MarkParrent(list[i].ParentType___ID);
                }
            } 
        }

        /// <summary>
        /// The climb stops at an entry already flagged, so shared ancestors are visited once. It
        /// also stops at entry 555, which is flagged but not climbed past. For a deleted file:
        /// extension entry, then group entry, then 555.
        /// </summary>
        private void MarkParrent(UInt64 id)
        {
            if (elementsList[id].IsIncludeDeleted)
                return;
            elementsList[id].IsIncludeDeleted = true;
            if (elementsList[id].FileReference != 555)
                MarkParrent(elementsList[id].ParentDirectoryID);
        }

        private class rNode
        {
            public FileInformation info = new FileInformation();
            /// <summary>
            /// Maps an extension entry's display name to its key in elementsList.
            /// </summary>
            public Dictionary<string, UInt64 > dlist = new Dictionary<string, UInt64>();
        }
    }
}
