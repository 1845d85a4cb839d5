using System;
using System.Collections.Generic;
using TestEDT;

namespace FileRecoveryWizard.Controls.DriveExplorer.CreateTree
{
    public class BuildTree
    {
        public BuildTree(_explorer.Tree.Node root, ulong rootId, ucDriveExplorer drv)
        {
        }

        public void GetChildForID(_explorer.Tree.Node node, Dictionary<ulong, FileInformation> files, ucDriveExplorer.VisibleVariant variant)
        {
            throw new NotImplementedException("issue 5: explorer tree");
        }
    }

    public class CreateList
    {
        public List<FileInformation> GetElementsForFolder(ulong id, Dictionary<ulong, FileInformation> files, ucDriveExplorer.SortVariant sort, ucDriveExplorer drv)
        {
            throw new NotImplementedException("issue 5: explorer list");
        }
    }

    public class ShowHelper
    {
        public bool ShowableFilter(FileInformation fi, ucDriveExplorer drv)
        {
            throw new NotImplementedException("issue 5: explorer filter");
        }
    }
}
