using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace FileRecoveryWizard
{
    /// <summary>
    /// The languages the user can choose: the built-in one, then one per language file
    /// ("&lt;Language&gt;.lng") beside the program.
    /// </summary>
    public class LanguageHelper
    {
        public string[] Init(string defaultName)
        {
            List<string> names = new List<string>();
            foreach (string file in Directory.GetFiles(Application.StartupPath, "*.lng"))
                names.Add(Path.GetFileNameWithoutExtension(file));
            names.Sort(StringComparer.OrdinalIgnoreCase);
            names.Insert(0, defaultName);
            return names.ToArray();
        }
    }
}
