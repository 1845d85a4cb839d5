/*
 * Builds a shared icon list and a lookup of file-extension descriptions from the registry's
 * classes root, and turns a file path into a large shell icon bitmap. CreateIcoList must run
 * before any FileDescription.ico is read or set, since both use the static images list it creates.
 * It also fills File_Descriptions, keyed by lower-case extension.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Runtime.InteropServices;
namespace FileRecoveryWizard.Controls
{
    internal static class ExtHelper
    {
        static RegistryKey key = Registry.ClassesRoot;
        public class FileDescription
        {
            public int ImageIndex;
            public System.Drawing.Bitmap ico { get {return (System.Drawing.Bitmap) images.Images[ImageIndex];} 
                set { 
                    // A null icon maps to index 0, the plain document image. Any other bitmap is
                    // appended and gets the count before the add as its index, e.g. 7 for the
                    // first one after the seven built-in images.
                    if (value == null) {
                        ImageIndex = 0;
                        return; }
                    ImageIndex = images.Images.Count;
                    images.Images.Add(value);
                 } }
            public string Extension = "";
            public string Description = "";
            public string Group = "";
        }
        public static ImageList images = null;
        public static Dictionary<string, FileDescription> File_Descriptions;
        
        public static System.Drawing.Bitmap GetPicN(string Filename)
        {
            IntPtr hImgSmall; //the handle to the system image list
            Win32.Win32Functions.SHFILEINFO shinfo = new Win32.Win32Functions.SHFILEINFO();
            hImgSmall = Win32.Win32Functions.SHGetFileInfo(Filename, 0, ref shinfo,
                (uint)Marshal.SizeOf(shinfo),
                Win32.Win32Functions.SHGFI_TYPENAME| Win32.Win32Functions.SHGFI_ICON | Win32.Win32Functions.SHGFI_LARGEICON);
                
            // SHGetFileInfo returns zero on failure, in which case the method returns null instead
            // of a bitmap.
            if (hImgSmall == IntPtr.Zero) return null;
            System.Drawing.Icon ico = System.Drawing.Icon.FromHandle(shinfo.hIcon);
            System.Drawing.Bitmap img = ico.ToBitmap();
            // The bitmap is a separate copy, so the managed wrapper is disposed and the native
            // handle destroyed; Icon.FromHandle does not take ownership of the handle.
            ico.Dispose();
            Win32.Win32Functions.DestroyIcon(shinfo.hIcon);
            return img;
        }

       
        public static void CreateIcoList()
        {
            // Runs once: a later call returns at once and keeps the existing list and dictionary.
            if (images != null) return;
            images = new ImageList();
            images.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            File_Descriptions = new Dictionary<string, FileDescription>();
            // The order fixes indices 0 to 6, and index 0 is the fallback for extensions without
            // an icon.
            images.Images.Add(FileRecoveryWizard.Properties.Resources.document_plain);
            images.Images.Add(FileRecoveryWizard.Properties.Resources.folder_closed);
            images.Images.Add(FileRecoveryWizard.Properties.Resources.folder_closedD);
            images.Images.Add(FileRecoveryWizard.Properties.Resources.folder_closedFD);
            images.Images.Add(FileRecoveryWizard.Properties.Resources.up);
            images.Images.Add(FileRecoveryWizard.Properties.Resources.down);
            images.Images.Add(FileRecoveryWizard.Properties.Resources.empty);
            
            string[] sub_keys = key.GetSubKeyNames();
            foreach (string sub_key in sub_keys)
            {
                // Only subkeys starting with a dot are treated as extensions, and all others are
                // skipped.
                if ((sub_key.Length > 0) && (sub_key[0] == '.'))
                {
                    FileDescription fd = new FileDescription();
                    fd.Extension = sub_key;
                    RegistryKey k = key.OpenSubKey(sub_key);
                    string[] valuenames = k.GetValueNames();
                    foreach (string str in valuenames)
                    {
                        switch (str)
                        {
                            case "":
                                // The default value names a class key whose own non-empty default
                                // value replaces it as the description. If that key is missing,
                                // the exception is caught and the first text stays.
                                fd.Description = k.GetValue(str).ToString();
                                try
                                {
                                    using (RegistryKey c = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(fd.Description, false))
                                    {
                                        string d = c.GetValue("").ToString();
                                        if (d.Length > 0) fd.Description = d;
                                    }
                                } catch {}
                                break;
                            case "PerceivedType":
                                fd.Group = k.GetValue(str).ToString();
                                if (fd.Group.Length > 0)
                                {
                                    // Only the first letter is upper-cased, e.g. "image" becomes
                                    // "Image".
                                    fd.Group = fd.Group[0].ToString().ToUpper()+fd.Group.Remove(0,1);
                                }
                                break;
                                
                        }
                    }
                    k.Close();
                    try
                    {
                        fd.ico = BlackFox.Win32.Icons.IconFromExtension(sub_key, BlackFox.Win32.Icons.SystemIconSize.Small).ToBitmap();
                    } catch
                    {
                        // Any failure to load the extension's icon falls back to the plain
                        // document image.
                        fd.ImageIndex = 0;
                    }
                    // Keys are lower-cased, so when two extensions differ only by case the first
                    // one seen wins.
                    if (!File_Descriptions.ContainsKey(sub_key.ToLower()))
                        File_Descriptions.Add(sub_key.ToLower(), fd);
                }
            }
        }  
    }
}
