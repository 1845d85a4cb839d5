/*
 * Holds P/Invoke declarations only, with no logic of its own. SHGetFileInfo fills SHFILEINFO with
 * what the SHGFI_ flags ask for, such as an icon handle or a type name. ShellExecuteEx is driven
 * by a SHELLEXECUTEINFO, and DestroyIcon frees icon handles. Callers combine the flags, size the
 * structs and release the icons themselves.
 */
using System;
using System.Runtime.InteropServices;

namespace Win32
{
    /// <summary>
    /// The shell calls the program makes on Windows: file icons and the Properties dialog.
    /// </summary>
    public class Win32Functions
    {
        public const uint SHGFI_ICON = 0x100;
        /// <summary>
        /// SHGFI_LARGEICON is zero, so a large icon is what you get whenever SHGFI_SMALLICON is not
        /// OR'd in.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x0;
        public const uint SHGFI_SMALLICON = 0x1;
        public const uint SHGFI_TYPENAME = 0x400;
        /// <summary>
        /// With this flag, SHGetFileInfo works from the dwFileAttributes it is given instead of
        /// reading the file, so the path does not have to exist.
        /// </summary>
        public const uint SHGFI_USEFILEATTRIBUTES = 0x10;

        /// <summary>
        /// With ByValTStr, the two strings are marshalled as fixed inline character arrays of 260
        /// and 80, as in the native struct. cbFileInfo should therefore be Marshal.SizeOf of this
        /// struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHELLEXECUTEINFO
        {
            /// <summary>
            /// The caller must set cbSize to Marshal.SizeOf(typeof(SHELLEXECUTEINFO)) before
            /// calling ShellExecuteEx.
            /// </summary>
            public int cbSize;
            public uint fMask;
            public IntPtr hwnd;
            public string lpVerb;
            public string lpFile;
            public string lpParameters;
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            public string lpClass;
            public IntPtr hkeyClass;
            public uint dwHotKey;
            public IntPtr hIcon;
            public IntPtr hProcess;
        }

        /// <summary>
        /// Each hIcon that SHGetFileInfo returns for SHGFI_ICON is a new handle that has to be
        /// released here.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);
    }
}
