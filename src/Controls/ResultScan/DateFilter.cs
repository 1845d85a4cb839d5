/*
 * Builds a date-grouped tree inside the element map for one date kind: created, access or write.
 * Each file is placed under year, month and day nodes, which are new FileInformation entries added
 * to the map, with year nodes listed under element 555. A file whose date equals DateTime.MinValue
 * goes under a single "-" node instead. The file's matching parent field is set to its group node,
 * its id is added to that node's children, and a deleted file makes MarkParrent flag the group and
 * its ancestors. RootChilds and the nested rNode dictionaries index the new nodes by name, so each
 * group is created once per instance.
 */
using System;
using System.Collections.Generic;
using _explorer.Tree;
using TestEDT;

namespace FileRecoveryWizard.Controls.ResultScan
{
    class DateFilter
    {
        /// <summary>
        /// The map is shared, not copied: CreateTree adds nodes to it and changes file entries in
        /// place.
        /// </summary>
        private System.Collections.Generic.Dictionary<UInt64, TestEDT.FileInformation> elementsList;
        private ucDriveExplorer.DateType datetype;

        /// <summary>
        /// Maps year names to year nodes; each year's dlist maps month names to month nodes, and
        /// each month's dlist maps day names to day nodes.
        /// </summary>
        private Dictionary<string, rNode> RootChilds = new Dictionary<string, rNode>();

        public DateFilter(System.Collections.Generic.Dictionary<UInt64, TestEDT.FileInformation> list, ucDriveExplorer.DateType _datetype)
        {
            elementsList = list;
            datetype = _datetype;
        }

        public void CreateTree()
        {
            // Values are copied to a list because the loop adds entries to elementsList, and
            // enumerating a dictionary while adding to it throws.
            List<TestEDT.FileInformation> fileList = new List<FileInformation>(elementsList.Values);
            // Folder ids count up from 1000, one per new node. The first dated file creates its
            // year as 1000, its month as 1001 and its day as 1002. A later file in a new month of
            // the same year adds only a month and a day, 1003 and 1004. Keys the scan already holds
            // are skipped.
            UInt64 id = 1000;

            // Walks the snapshot from the end and skips folders, so group nodes added during the
            // walk are never visited.
            for (int i = fileList.Count - 1; i >= 0; i--)
            {
                if (fileList[i].IsFile)
                {
                    string year = "";
                    string month = "";
                    string day = "";
                    // A date equal to DateTime.MinValue sends the file to the "-" group; its year,
                    // month and day are still computed but not used.
                    bool IsNul = false;
                    switch (datetype)
                    {
                        case ucDriveExplorer.DateType.Created:
                            if (fileList[i].DateCreated == DateTime.MinValue)
                                IsNul = true;
                            year = fileList[i].DateCreated.Year.ToString();
                            // Months and days are padded to two digits, so 5 March gives month
                            // "03" and day "05".
                            month = fileList[i].DateCreated.Month.ToString("00");
                            day = fileList[i].DateCreated.Day.ToString("00");
                            break;
                        case ucDriveExplorer.DateType.Access:
                            if (fileList[i].LastAccess == DateTime.MinValue)
                                IsNul = true;
                            year = fileList[i].LastAccess.Year.ToString();
                            month = fileList[i].LastAccess.Month.ToString("00");
                            day = fileList[i].LastAccess.Day.ToString("00");
                            break;
                        case ucDriveExplorer.DateType.Write:
                            if (fileList[i].DateWrite == DateTime.MinValue)
                                IsNul = true;
                            year = fileList[i].DateWrite.Year.ToString();
                            month = fileList[i].DateWrite.Month.ToString("00");
                            day = fileList[i].DateWrite.Day.ToString("00");
                            break;
                    }

                    if (!IsNul)
                    {
                        #region OtherElems
                        if (!RootChilds.ContainsKey(year))
                        {
                            rNode _yearNode = new rNode();
                            while (elementsList.ContainsKey(id)) id++;
                            // The loop above skips ids already in the map, so a new node never
                            // replaces an existing entry.
                            _yearNode.info.FileReference = id;
                            _yearNode.info.ParentDirectoryID = 555;
                            _yearNode.info.Name = year;

                            RootChilds.Add(year, _yearNode);
                            // A missing element 555 throws KeyNotFoundException here.
                            elementsList[555].ReservedFilesInFolder.Add(_yearNode.info.FileReference);
                            elementsList[id] = _yearNode.info;
                            id++;
                        }

                        if (!RootChilds[year].dlist.ContainsKey(month))
                        {
                            rNode _monthNode = new rNode();
                            while (elementsList.ContainsKey(id)) id++;
                            _monthNode.info.FileReference = id;
                            _monthNode.info.ParentDirectoryID = RootChilds[year].info.FileReference;
                            _monthNode.info.Name = month;
                            _monthNode.info.IsMonth = true;

                            id++;
                            RootChilds[year].dlist.Add(month, _monthNode);
                            RootChilds[year].info.ReservedFilesInFolder.Add(_monthNode.info.FileReference);
                            elementsList[_monthNode.info.FileReference] = _monthNode.info;
                        }

                        if (!RootChilds[year].dlist[month].dlist.ContainsKey(day))
                        {
                            rNode _dayNode = new rNode();
                            while (elementsList.ContainsKey(id)) id++;

                            _dayNode.info.FileReference = id;
                            _dayNode.info.ParentDirectoryID = RootChilds[year].dlist[month].info.FileReference;
                            _dayNode.info.Name = day;

                            id++;

                            RootChilds[year].dlist[month].dlist[day] = _dayNode;
                            RootChilds[year].dlist[month].info.ReservedFilesInFolder.Add(_dayNode.info.FileReference);
                            elementsList[_dayNode.info.FileReference] = _dayNode.info;
                        }
                        #endregion

                        // Id of the file's day node, whether it was found or just created.
                        ulong dayId = RootChilds[year].dlist[month].dlist[day].info.FileReference;

                        switch (datetype)
                        {
                            case ucDriveExplorer.DateType.Access:
                                fileList[i].ParentAccess_ID = dayId;
                                // The walk starts at the day node, so the day, month, year and
                                // element 555 are all flagged.
                                if (fileList[i].IsDeleted)
                                    MarkParrent(fileList[i].ParentAccess_ID);
                                break;
                            case ucDriveExplorer.DateType.Created:
                                fileList[i].ParentCreate_ID = dayId;
                                if (fileList[i].IsDeleted)
                                    MarkParrent(fileList[i].ParentCreate_ID);
                                break;
                            case ucDriveExplorer.DateType.Write:
                                fileList[i].ParentWrite__ID = dayId;
                                if (fileList[i].IsDeleted)
                                    MarkParrent(fileList[i].ParentWrite__ID);
                                break;
                        }

                        // The file's ParentDirectoryID is left as it is; only the date-specific
                        // parent field points here.
                        elementsList[dayId].ReservedFilesInFolder.Add(fileList[i].FileReference);
                    }
                    else
                    {
                        // All undated files share one "-" node directly under 555, with no month
                        // or day level.
                        if (!RootChilds.ContainsKey("-"))
                        {
                            rNode _yearNode = new rNode();
                            while (elementsList.ContainsKey(id)) id++;
                            _yearNode.info.FileReference = id;
                            _yearNode.info.ParentDirectoryID = 555;
                            _yearNode.info.Name = "-";

                            RootChilds.Add("-", _yearNode);
                            elementsList[555].ReservedFilesInFolder.Add(_yearNode.info.FileReference);
                            // Add throws on an existing key, but the loop above has already
                            // skipped every used id.
                            elementsList.Add(id, _yearNode.info);
                            id++;
                        }

                        ulong dayId = RootChilds["-"].info.FileReference;

                        switch (datetype)
                        {
                            case ucDriveExplorer.DateType.Access:
                                fileList[i].ParentAccess_ID = dayId;
                                if (fileList[i].IsDeleted)
                                    MarkParrent(fileList[i].ParentAccess_ID);
                                break;
                            case ucDriveExplorer.DateType.Created:
                                fileList[i].ParentCreate_ID = dayId;
                                if (fileList[i].IsDeleted)
                                    MarkParrent(fileList[i].ParentCreate_ID);
                                break;
                            case ucDriveExplorer.DateType.Write:
                                fileList[i].ParentWrite__ID = dayId;
                                if (fileList[i].IsDeleted)
                                    MarkParrent(fileList[i].ParentWrite__ID);
                                break;
                        }

                        elementsList[dayId].ReservedFilesInFolder.Add(fileList[i].FileReference);
                    }
                }
            }
        }

        /// <summary>
        /// Sets IsIncludeDeleted on id and then on each ancestor by ParentDirectoryID. It stops
        /// after flagging 555, or at the first node already flagged, so a second deleted file in
        /// the same day returns at once.
        /// </summary>
        private void MarkParrent(UInt64 id)
        {
            if (elementsList[id].IsIncludeDeleted)
                return;
            elementsList[id].IsIncludeDeleted = true;
            if (elementsList[id].FileReference != 555)
                MarkParrent(elementsList[id].ParentDirectoryID);
        }

        /// <summary>
        /// A group node: the FileInformation entry stored in the map, plus its child groups by
        /// name.
        /// </summary>
        private class rNode
        {
            public TestEDT.FileInformation info = new TestEDT.FileInformation();
            public System.Collections.Generic.Dictionary<string, rNode> dlist = new System.Collections.Generic.Dictionary<string, rNode>();
        }

    }
}
