// Stand-in for the glider simulator's dedicated server: reads its INI files (host.ini and .fpl
// flightplans, ISO-8859-15, "[Section]" and "Key=Value" lines, "#" comments).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace CondorDedicated
{
    /// <summary>
    /// Parses the file once into sections of keys, both matched without regard to case: a repeated
    /// section merges, a repeated key keeps its last value, keys before any section are dropped, a
    /// missing file leaves every lookup at its default, and GetDouble accepts a decimal comma.
    /// </summary>
    public class IniReader
    {
        private readonly Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public IniReader(string filename)
        {
            Dictionary<string, string> section = null;
            if (!File.Exists(filename))
            {
                return;
            }
            foreach (string rawLine in File.ReadAllLines(filename, Encoding.GetEncoding("ISO-8859-15")))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == '#')
                {
                    continue;
                }
                if (line[0] == '[' && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2);
                    if (!sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        sections.Add(name, section);
                    }
                }
                else if (section != null && line.IndexOf('=') > 0)
                {
                    int pos = line.IndexOf('=');
                    section[line.Substring(0, pos).Trim()] = line.Substring(pos + 1).Trim();
                }
            }
        }

        public string GetString(string section, string key, string defaultValue)
        {
            if (sections.TryGetValue(section, out Dictionary<string, string> keys) && keys.TryGetValue(key, out string value))
            {
                return value;
            }
            return defaultValue;
        }

        public int GetInt(string section, string key, int defaultValue)
        {
            return int.TryParse(GetString(section, key, string.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;
        }

        public double GetDouble(string section, string key, double defaultValue)
        {
            return double.TryParse(GetString(section, key, string.Empty).Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : defaultValue;
        }
    }
}
