/*
 * Builds one LINQ ordering chain over the given entries: kind first, then the chosen column, then
 * the name as the last key. The direction flag is worked out once from the variant and picks
 * ThenBy or ThenByDescending in each column case, and the name key settles every remaining tie.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TestEDT;

namespace FileRecoveryWizard.Controls.DriveExplorer
{
    /// <summary>
    /// Orders a file list by one of the list's columns. Folders always come before files, and
    /// entries with equal keys keep their name order.
    /// </summary>
    public static class SortHelper
    {
        /// <summary>
        /// Returns a new sorted list; the list passed in is left as it was.
        /// </summary>
        public static List<FileInformation> Sort(List<FileInformation> list, ucDriveExplorer.SortVariant sort)
        {
            // OrderBy on a bool puts false before true, so folders (IsFile false) lead; OrderBy is
            // stable.
            IOrderedEnumerable<FileInformation> byKind = list.OrderBy(fi => fi.IsFile);
            bool down = sort == ucDriveExplorer.SortVariant.NameDown || sort == ucDriveExplorer.SortVariant.SizeDown
                || sort == ucDriveExplorer.SortVariant.CreatedDown || sort == ucDriveExplorer.SortVariant.OpenedDown
                || sort == ucDriveExplorer.SortVariant.WritedDown;
            // NameUp and NameDown have no case here; they rely only on the name key below.
            switch (sort)
            {
                case ucDriveExplorer.SortVariant.SizeUp:
                case ucDriveExplorer.SortVariant.SizeDown:
                    byKind = down ? byKind.ThenByDescending(fi => fi.Size) : byKind.ThenBy(fi => fi.Size);
                    break;
                case ucDriveExplorer.SortVariant.CreatedUp:
                case ucDriveExplorer.SortVariant.CreatedDown:
                    byKind = down ? byKind.ThenByDescending(fi => fi.DateCreated) : byKind.ThenBy(fi => fi.DateCreated);
                    break;
                case ucDriveExplorer.SortVariant.OpenedUp:
                case ucDriveExplorer.SortVariant.OpenedDown:
                    byKind = down ? byKind.ThenByDescending(fi => fi.LastAccess) : byKind.ThenBy(fi => fi.LastAccess);
                    break;
                case ucDriveExplorer.SortVariant.WritedUp:
                case ucDriveExplorer.SortVariant.WritedDown:
                    byKind = down ? byKind.ThenByDescending(fi => fi.DateWrite) : byKind.ThenBy(fi => fi.DateWrite);
                    break;
            }
            // The name tiebreak runs descending only for NameDown: under SizeDown two 10-byte
            // files named b and a still come out a, b.
            if (sort == ucDriveExplorer.SortVariant.NameDown)
                return byKind.ThenByDescending(fi => fi.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
            return byKind.ThenBy(fi => fi.Name, StringComparer.CurrentCultureIgnoreCase).ToList();
        }
    }
}
