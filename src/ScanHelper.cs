/*
 * Opens the file system on the element chosen for scanning and returns its file table. Helper asks
 * FSHelper for the device path, byte offset and length behind the element, and lets
 * TestEDT.FileSystem.GetFileSystem pick a parser for that range. It returns the dictionary from
 * GetFiles keyed by UInt64 and writes each step to the main form's log.
 */
using System;
using System.Collections.Generic;
using FileRecoveryWizard;
using TestEDT;

namespace FileRecoveryWizard
{
    public class ScanHelper
    {
        /// <summary>
        /// class that helps to get files, disk etc
        /// </summary>
        public Dictionary<UInt64, FileInformation> Helper(Object o, out TestEDT.FileSystem FS_total, out Int64 drvSize, out Int32 drvSectorSize)
        {
            // A null element is logged as an error and replaced by a fresh UnknownFS. The as cast
            // below gives null for any object that is not a FileSystemElement.
            if (o == null)
            {
                frmMain.myForm.mylog.CreateMessage("Helper -> object o -> null", Classes.Log.LogType.error);
                o = new FileRescueLib.UnknownFS();
            }

            // This logging is outside the try block, so frmMain.myForm and its log must exist
            // before Helper runs.
            frmMain.myForm.mylog.CreateMessage("File System scan start...", Classes.Log.LogType.system);

            Dictionary<UInt64, FileInformation> res = new Dictionary<UInt64, FileInformation>();

            FileSystemElement f = o as FileSystemElement;

            drvSize = 0;
            drvSectorSize = 0;
            FS_total = null;

            try
            {
                FileRecoveryWizard.classes.FileSystem.FSHelper help = new FileRecoveryWizard.classes.FileSystem.FSHelper();
                FileRecoveryWizard.classes.FileSystem.FSHelper.FSPOL fspol = help.GetFileSystemPathOffsetLength(f);
                frmMain.myForm.mylog.CreateMessage(string.Format("path:{0}", fspol.Path), Classes.Log.LogType.system);
                frmMain.myForm.mylog.CreateMessage(string.Format("bps: {0}", fspol.BytesPerSector), Classes.Log.LogType.system);
                frmMain.myForm.mylog.CreateMessage(string.Format("len: {0}", fspol.Length), Classes.Log.LogType.system);
                frmMain.myForm.mylog.CreateMessage(string.Format("ofs: {0}", fspol.Offset), Classes.Log.LogType.system);
                TestEDT.FileSystem fs;

                frmMain.myForm.mylog.CreateMessage(string.Format("path {0}, offset {1}, length {2}", fspol.Path, fspol.Offset, fspol.Length), Classes.Log.LogType.system);
                fs = TestEDT.FileSystem.GetFileSystem(fspol.Path, fspol.Offset, fspol.Length);
                frmMain.myForm.mylog.CreateMessage(fs.GetType().Name, Classes.Log.LogType.system);
                // FS_total is set before GetFiles, so a caller still receives the opened file
                // system when GetFiles throws and the result is null.
                FS_total = fs;

                if (fs is FileRescueLib.UnknownFS)
                {
                    frmMain.myForm.mylog.CreateMessage("Unknown FS", Classes.Log.LogType.warning);
                    FileRescueLib.UnknownFS unknownfs = fs as FileRescueLib.UnknownFS;
                    // An unrecognised file system gets fixed geometry of 2048-byte sectors, 8 per
                    // cluster; e.g. a Length of 4,194,304 bytes gives TotalSectors 2048.
                    unknownfs.BytesPerSector = 2048;
                    unknownfs.SectorsInCluster = 8;
                    unknownfs.TotalSectors = (ulong)unknownfs.Length / unknownfs.BytesPerSector;
                }

                res = fs.GetFiles();

            }
            catch (Exception e)
            {
                // Any failure returns null rather than an empty dictionary, after logging the
                // message, the stack trace and the scan-failed text.
                res = null;
                frmMain.myForm.mylog.CreateMessage(e.Message, Classes.Log.LogType.error);
                frmMain.myForm.mylog.CreateMessage(e.StackTrace, Classes.Log.LogType.error);
                frmMain.myForm.mylog.CreateMessage(Constants.DriveExplorer_FailedScan, Classes.Log.LogType.error);
            }
            return res;
        }
    }
}
