// Stand-in for the maker's shared library (CommonLibrary), which no registry serves; written from
// its callers. SafeProcStart opens a URL, file or folder with the system's handler and shows,
// rather than throws, what goes wrong.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CommonLibrary
{
    public static class SafeProcStart
    {
        public static void Start(string target)
        {
            Start(target, null);
        }

        /// <summary>Starts file with args; a scheme-less "www..." address is opened as http.</summary>
        public static void Start(string file, string args)
        {
            try
            {
                if (file.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
                    file = "http://" + file;
                if (!file.Contains("://") && args == null && !File.Exists(file) && !Directory.Exists(file))
                {
                    MessageBox.Show(Constants.Utils_E1 + file + Constants.Utils_E2);
                    return;
                }
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // There is no explorer.exe here: "/select,path" opens the folder of path, and
                    // xdg-open hands URLs, files and folders to the desktop's handler.
                    if (file.EndsWith("explorer.exe", StringComparison.OrdinalIgnoreCase))
                        file = Path.GetDirectoryName(args.Substring(args.IndexOf(',') + 1).Trim('"'));
                    args = "\"" + file + "\"";
                    file = "xdg-open";
                }
                using (Process.Start(file, args ?? "")) { }
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(Constants.Utils_E4 + ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show(Constants.Utils_E3 + " " + ex.Message);
            }
        }
    }
}
