/*
 * Nested helper types for the drive explorer: a list view that double-buffers and swallows
 * background-erase messages, a holder that ties a tree node to its scan entry, running counts and
 * byte totals for the status display, and enums that pick the date field, the list sort order and
 * the tree layout.
 */
using System;
using System.Windows.Forms;
using TestEDT;
using Win32;

namespace FileRecoveryWizard.Controls
{
    public partial class ucDriveExplorer : UserControl
    {
        public class FlickerFreeTreeView : TreeView
        {
            public FlickerFreeTreeView() : base()
            {
            }
        }
        public class FlickerFreeListView : ListView
        {
            private const int WM_ERASEBKGND = 0x14;

            public FlickerFreeListView() : base()
            {
                base.DoubleBuffered = true;
            }
            /// <summary>
            /// The erase message is answered with a zero result and not passed to the base, so the
            /// background is not wiped before painting; with double buffering on, rows repaint
            /// without flashing.
            /// </summary>
            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_ERASEBKGND)
                {
                    m.Result = IntPtr.Zero;
                    return;
                }
                base.WndProc(ref m);
            }
        }
        /// <summary>
        /// Stored in a tree node's Tag so handlers can get from the node back to its scan entry.
        /// </summary>
        public class myNode
        {
            public FileInformation FileInform;
        }

        public class Statistic
        {
            public long FiltredFiles;
            public long FiltredFilesSize;
            public long TotalFiles;
            public long TotalFilesSize;
            public long DeletedFiles;
            public long DeletedFilesSize;
            public long RecoveredFiles;
            public long RecoveredFilesSize;
            public long MarkedFiles;
            public long MarkedFilesSize;
        }

        public enum DateType
        {
            Created = 0,
            Write = 1,
            Access = 2,
        }

        public enum SortVariant
        {
            NameUp = 1,
            NameDown = 2,
            SizeUp = 3,
            SizeDown = 4,
            CreatedUp = 5,
            CreatedDown = 6,
            OpenedUp = 7,
            OpenedDown = 8,
            WritedUp = 9,
            WritedDown = 10,
        }

        public enum VisibleVariant
        {
            Normal = 1,
            Type = 2,
            Created = 3,
            Accessed = 4,
            Writed = 5,
            Deleted = 6,
        }
    }
}
