using System;
using System.Collections.Generic;
using TestEDT;

namespace FileRecoveryWizard.Controls.DriveExplorer
{
    /// <summary>
    /// Counts the scanned files per extension, deleted and existing apart. The max fields hold the
    /// largest per-extension figures once ConverDict2List has run, the scale of a per-type chart;
    /// they are above zero only when some file was found.
    /// </summary>
    public class Statistic
    {
        public long maxDeletedCount;
        public long maxDeletedSize;
        public long maxExistsCount;
        public long maxExistsSize;
        public Dictionary<string, statisticExt> statisticDiction = new Dictionary<string, statisticExt>();

        public class statisticExt
        {
            public long DeletedCount;
            public long DeletedSize;
            public long ExistsCount;
            public long ExistsSize;
        }

        /// <summary>
        /// Adds one file under its lower-cased extension.
        /// </summary>
        public void AddExtension(FileInformation fi)
        {
            string ext = fi.Extension.ToLower();
            statisticExt st;
            if (!statisticDiction.TryGetValue(ext, out st))
            {
                st = new statisticExt();
                statisticDiction.Add(ext, st);
            }
            if (fi.IsDeleted)
            {
                st.DeletedCount++;
                st.DeletedSize += fi.Size;
            }
            else
            {
                st.ExistsCount++;
                st.ExistsSize += fi.Size;
            }
        }

        /// <summary>
        /// Sets the max fields from the per-extension figures.
        /// </summary>
        public void ConverDict2List()
        {
            foreach (statisticExt st in statisticDiction.Values)
            {
                maxDeletedCount = Math.Max(maxDeletedCount, st.DeletedCount);
                maxDeletedSize = Math.Max(maxDeletedSize, st.DeletedSize);
                maxExistsCount = Math.Max(maxExistsCount, st.ExistsCount);
                maxExistsSize = Math.Max(maxExistsSize, st.ExistsSize);
            }
        }
    }
}
