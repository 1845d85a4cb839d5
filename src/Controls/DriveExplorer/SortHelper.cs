using System;
using System.Collections.Generic;
using TestEDT;

namespace FileRecoveryWizard.Controls.DriveExplorer
{
    public static class SortHelper
    {
        public static List<FileInformation> Sort(List<FileInformation> list, ucDriveExplorer.SortVariant sort)
        {
            throw new NotImplementedException("issue 5: sorting");
        }
    }
}
