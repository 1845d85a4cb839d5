// Stand-in for the maker's language-file reader (IniFile), which no registry serves; written from
// its callers in Constants.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Reads the interface strings from the language file of the chosen language: an INI file named
/// after the language, with the ".lng" extension, beside the program. English needs no file.
/// </summary>
public static class IniFile
{
    private static Dictionary<string, string> values;

    public static string IniReadValue(string section, string key, string fallback)
    {
        if (values == null)
            values = Load();
        string value;
        return values.TryGetValue(section + "\n" + key, out value) ? value : fallback;
    }

    private static Dictionary<string, string> Load()
    {
        Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (Settings.settings == null || string.IsNullOrEmpty(Settings.settings.Language))
            return result;
        // The language is saved in lower case, so the file is matched without regard to case.
        string path = Array.Find(Directory.GetFiles(Application.StartupPath, "*.lng"),
            f => string.Equals(Path.GetFileNameWithoutExtension(f), Settings.settings.Language, StringComparison.OrdinalIgnoreCase));
        if (path == null)
            return result;
        string section = "";
        foreach (string raw in File.ReadAllLines(path))
        {
            string line = raw.Trim();
            if (line.StartsWith("[") && line.EndsWith("]"))
                section = line.Substring(1, line.Length - 2);
            else if (line.Contains("=") && !line.StartsWith(";"))
                result[section + "\n" + line.Substring(0, line.IndexOf('=')).Trim()] = line.Substring(line.IndexOf('=') + 1).Replace("\\n", "\n");
        }
        return result;
    }
}
