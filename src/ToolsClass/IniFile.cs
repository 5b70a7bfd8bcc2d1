using System;
using System.IO;

namespace ToolsClass
{
    /// <summary>
    /// Reads values from an ini file: [Section] headers and Key=Value lines. Keys and sections
    /// match in any case; a missing key reads as an empty string.
    /// </summary>
    class IniFile
    {
        private readonly string Path;

        public IniFile(string IniPath)
        {
            Path = IniPath;
        }

        public string Read(string Key, string Section)
        {
            string current = "";
            foreach (string raw in File.ReadAllLines(Path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (line.IndexOf('=') > 0 && string.Equals(current, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, line.IndexOf('=')).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(line.IndexOf('=') + 1).Trim();
            }
            return "";
        }
    }
}
