/*
 * Static helpers that format the application version from Application.ProductVersion, add the
 * build date taken from the executable's last-write time, set a label's text from any thread, and
 * render byte counts in binary units.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using CommonLibrary;

public class Utils
{
    public static long i64GB = 1024L * 1024 * 1024;
    public static long i64MB = 1024L * 1024;
    public static long i64KB = 1024L;

    private delegate void copy(Label lbl, String txt);

    /// <summary>
    /// Off the UI thread the method re-invokes itself through Control.Invoke, which blocks until
    /// the label's thread has run it. String.Format with no arguments still parses braces, so a
    /// lone { throws; that and any other exception are swallowed, leaving the label unchanged.
    /// </summary>
    public void copy_proc(Label lbl, String txt)
    {
        try
        {
            if (lbl.InvokeRequired)
            {
                copy d = new copy(copy_proc);
                lbl.Invoke(d, new object[] { lbl, txt });
            }
            else
            {
                lbl.Text = String.Format(txt);
            }
        }
        catch { }
    }

    public static string GetVersionShort()
    {
        Version v = new Version(Application.ProductVersion);
        return String.Format("{0:d}.{1:d}", v.Major, v.Minor);
    }

    public static String GetVersionUpdate()
    {
        Version v = new Version(Application.ProductVersion);
        FileInfo info = new FileInfo(Application.ExecutablePath);
        String date = info.LastWriteTime.Date.ToShortDateString();
        return String.Format(Constants.Utils_V2, v.Major, v.Minor, date);
    }
    public static String GetVersionLang()
    {
        Version v = new Version(Application.ProductVersion);
        FileInfo info = new FileInfo(Application.ExecutablePath);
        String date = info.LastWriteTime.Date.ToShortDateString();
        return String.Format("{0:d}.{1:d} (Build {2:d}), released on {3:s}", v.Major, v.Minor, v.Revision, date);
    }

    public static String GetVersion()
    {
        Version v = new Version(Application.ProductVersion);

        FileInfo info = new FileInfo(Application.ExecutablePath);
        String date = info.LastWriteTime.Date.ToShortDateString();
        return String.Format(Constants.w1209, v.Major, v.Minor, v.Revision, date);
    }

    /// <summary>
    /// Same text as GetVersionShort; Settings builds its registry path from it.
    /// </summary>
    public static String GetVersionLite()
    {
        Version v = new Version(Application.ProductVersion);
        return String.Format("{0}.{1}", v.Major, v.Minor);
    }


    /// <summary>
    /// Integer division picks the largest unit with a whole count of at least one, e.g.
    /// 1,610,612,736 passes the GB test and shows as 1.5 in the GB format. Negative sizes fail
    /// every test and go to the byte format, and a format exception returns "0".
    /// </summary>
    public static String BytesToStr(long size)
    {
        try
        {
            if (size / i64GB > 0)
                return String.Format(Constants.Utils_GB, Math.Round((double)size / i64GB, 2));
            else if (size / i64MB > 0)
                return String.Format(Constants.Utils_MB, Math.Round((double)size / i64MB, 2));
            else if (size / i64KB > 0)
                return String.Format(Constants.Utils_KB, Math.Round((double)size / i64KB, 2));
            else
                return String.Format(Constants.Utils_Byte, size);
        }
        catch { return "0"; }
    }
}
