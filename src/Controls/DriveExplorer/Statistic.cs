using System;
using System.Collections.Generic;
using TestEDT;

namespace FileRecoveryWizard.Controls.DriveExplorer
{
    public class Statistic
    {
        public long maxDeletedCount;
        public long maxDeletedSize;
        public long maxExistsCount;
        public long maxExistsSize;
        public Dictionary<string, statisticExt> statisticDiction = new Dictionary<string, statisticExt>();

        public class statisticExt
        {
        }

        public void AddExtension(FileInformation fi)
        {
            throw new NotImplementedException("issue 5: statistic");
        }

        public void ConverDict2List()
        {
            throw new NotImplementedException("issue 5: statistic");
        }
    }
}
