// Stand-in for the icon-from-extension helper (BlackFox.Win32.Icons) that ExtHelper calls; written
// from its caller. It asks the Windows shell; elsewhere the call fails and ExtHelper falls back to
// its plain document image.
using System.Drawing;
using System.Runtime.InteropServices;
using Win32;

namespace BlackFox.Win32
{
    public static class Icons
    {
        public enum SystemIconSize
        {
            Large,
            Small
        }

        public static Icon IconFromExtension(string extension, SystemIconSize size)
        {
            Win32Functions.SHFILEINFO info = new Win32Functions.SHFILEINFO();
            uint flags = Win32Functions.SHGFI_ICON | Win32Functions.SHGFI_USEFILEATTRIBUTES
                | (size == SystemIconSize.Small ? Win32Functions.SHGFI_SMALLICON : Win32Functions.SHGFI_LARGEICON);
            Win32Functions.SHGetFileInfo(extension, 0x80, ref info, (uint)Marshal.SizeOf(info), flags);
            return Icon.FromHandle(info.hIcon);
        }
    }
}
