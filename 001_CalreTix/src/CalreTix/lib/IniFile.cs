using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace lib
{
    /// <summary>
    /// Reads an INI file of [section] headers and key=value lines; a line starting with ; or # is
    /// a comment. Sections and keys match without regard to case, and a missing key reads as "".
    /// Read(key) reads the program's own section, named after its assembly.
    /// </summary>
    public class IniFile
    {
        private readonly string EXE = Assembly.GetExecutingAssembly().GetName().Name;
        private readonly Dictionary<string, Dictionary<string, string>> sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniFile(string path)
        {
            Dictionary<string, string> section = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int eq = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections.Add(name, section);
                    }
                }
                else if (section != null && eq > 0 && !line.StartsWith(";") && !line.StartsWith("#"))
                {
                    section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        public string Read(string key, string section = null)
        {
            Dictionary<string, string> keys;
            string value;
            return sections.TryGetValue(section ?? EXE, out keys) && keys.TryGetValue(key, out value) ? value : "";
        }
    }
}
