using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ValneVex.Common
{
    /// <summary>
    /// In-memory INI document. Section and key names match case-insensitively; keys are written as
    /// "name=value", comments as lines starting with '#'.
    /// </summary>
    public class Inifile
    {
        public class Section
        {
            public string Name { get; set; }
            public List<Key> Keys { get; set; }

            /// <summary>
            /// A section always starts with one key, so creating it without an entry is not
            /// possible.
            /// </summary>
            public Section(string name, string keyname, string keyvalue, bool comment)
            {
                Keys = new List<Key>();
                Name = name;

                Add(keyname, keyvalue, comment);
            }

            public void Add(string name, string value, bool comment)
            {
                int pos = FindKey(name, comment);

                // Existing keys are kept unchanged; use SetString to overwrite. Comments never
                // match, so every comment is appended.
                if (pos == -1)
                {
                    Keys.Add(new Key(name, value, comment));
                }
            }

            public void Remove(string name, bool comment)
            {
                int pos = FindKey(name, comment);

                if (pos > -1)
                {
                    Keys.RemoveAt(pos);
                }
            }

            public string Get(string keyname, string defaultValue)
            {
                int pos = FindKey(keyname, false);

                if (pos > -1)
                {
                    return Keys[pos].Value;
                }
                else
                {
                    return defaultValue;
                }
            }

            #region Private Funktionen
            /// <summary>
            /// Sucht einen INI-Key.
            /// </summary>
            /// <param name="name">Keyname.</param>
            /// <param name="comment">true wenn der Key ein Kommentar ist; false sonst.</param>
            /// <returns>Die Position wenn gefunden; -1 sonst.</returns>
            public int FindKey(string name, bool comment)
            {
                int pos = -1;

                // Comments are never found, so they can be neither updated nor removed by name.
                if (!comment)
                {
                    name = name.ToLower();

                    for (int i = 0; i < Keys.Count; i++)
                    {
                        if (Keys[i].Name.ToLower() == name)
                        {
                            pos = i;
                            break;
                        }
                    }
                }

                return pos;
            }
            #endregion
        }

        #region Subklassen
        public class Key
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public bool Comment { get; set; }

            public Key(string name, string value, bool comment)
            {
                Name = name;
                Value = value;
                Comment = comment;
            }
        }
        #endregion

        #region Variablen
        /// <summary>
        /// Latin-9 default for reading and writing INI files.
        /// </summary>
        public static Encoding DEFAULT_ENCODING = Encoding.GetEncoding("ISO-8859-15");

        private readonly List<Section> sections;
        private readonly string filename;
        private readonly Encoding encoding;
        #endregion

        #region Konstruktoren
        public Inifile(string filename, Encoding encoding)
        {
            this.filename = filename;
            this.encoding = encoding;

            sections = new List<Section>();
            // The file is read once at construction; later changes on disk need another Load.
            Load();
        }
        #endregion

        #region Öffentliche Funktionen

        /// <summary>
        /// Lädt die INI-Datei.
        /// </summary>
        public void Load()
        {
            // Sections löschen
            sections.Clear();

            if (File.Exists(filename))
            {
                // Datei auslesen
                string[] lines = File.ReadAllLines(filename, encoding);

                string currentSection = string.Empty;

                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i].Trim();

                    if (line.Length > 0)
                    {
                        if (line[0] == '#')
                        {
                            // Comments before the first section go into the section named "",
                            // which FindSection never matches, so each one creates another unnamed
                            // section.
                            Add(currentSection, line.Substring(1), string.Empty, true);
                        }
                        else if (line[0] == '[')
                        {
                            // The name runs up to the closing bracket; text after it is ignored.
                            currentSection = line.Substring(1).Split(']')[0];
                        }
                        else
                        {
                            // Key lines before the first section header are dropped.
                            if (currentSection != string.Empty)
                            {
                                int pos = line.IndexOf('=');

                                // A line starting with '=' has no key name and is skipped.
                                if (pos > 0)
                                {
                                    string keyname = line.Substring(0, pos).Trim();
                                    string value = line.Substring(pos + 1).Trim();

                                    Add(currentSection, keyname, value, false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Schreibt die INI-Datei.
        /// </summary>
        public void Save()
        {
            List<string> lines = new List<string>();

            for (int i = 0; i < sections.Count; i++)
            {
                // Unnamed sections write their keys without a header, so their comments end up at
                // the top of the file.
                if (sections[i].Name != string.Empty)
                {
                    // Ersten Abschnitt nicht in neue Zeile schreiben
                    if (i > 0)
                    {
                        lines.Add(string.Empty);
                    }

                    // Abschnitt schreiben
                    lines.Add(string.Format("[{0}]", sections[i].Name));
                }

                // Schlüssel schreiben
                for (int j = 0; j < sections[i].Keys.Count; j++)
                {
                    if (sections[i].Keys[j].Comment)
                    {
                        lines.Add(string.Format("#{0}", sections[i].Keys[j].Name));
                    }
                    else
                    {
                        lines.Add(string.Format("{0}={1}", sections[i].Keys[j].Name, sections[i].Keys[j].Value));
                    }
                }
            }

            // bestehende Datei löschen
            if (File.Exists(filename))
            {
                // The old file is deleted before writing, so a failed write loses the settings,
                // and an empty document leaves no file.
                File.Delete(filename);
            }

            // Falls nötig Pfad erstellen
            if (!Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(filename))))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filename)));
            }

            // Inhalte schreiben
            if (lines.Count > 0)
            {
                File.WriteAllLines(filename, lines.ToArray(), encoding);
            }
        }

        /// <summary>
        /// Fügt einen Wert hinzu.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">Der Keyname.</param>
        /// <param name="value">Der Wert.</param>
        /// <param name="comment">true wenn der Wert ein Kommentar ist; false sonst.</param>
        public void Add(string section, string keyname, string value, bool comment)
        {
            int pos = FindSection(section);

            if (pos == -1)
            {
                sections.Add(new Section(section, keyname, value, comment));
            }
            else
            {
                sections[pos].Add(keyname, value, comment);
            }
        }

        /// <summary>
        /// Setzt einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">DER Keyname.</param>
        /// <param name="value">Der Wert.</param>
        /// <param name="comment">true wenn der Wert ein Kommentar ist; false sonst.</param>
        public void SetString(string section, string keyname, string value, bool comment)
        {
            int sectionPos = FindSection(section);
            int keyPos = -1;
            if (sectionPos > -1)
            {
                keyPos = sections[sectionPos].FindKey(keyname, comment);
            }

            // Updates in place to preserve key order; a new key is appended to its section, or a
            // new section is appended to the end.
            if ((sectionPos > -1) && (keyPos > -1))
            {
                sections[sectionPos].Keys[keyPos].Value = value;
                sections[sectionPos].Keys[keyPos].Comment = comment;
            }
            else
            {
                Add(section, keyname, value, comment);
            }
        }

        /// <summary>
        /// Setzt einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">DER Keyname.</param>
        /// <param name="value">Der Wert.</param>
        public void SetString(string section, string keyname, string value)
        {
            SetString(section, keyname, value, false);
        }

        /// <summary>
        /// Setzt einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">DER Keyname.</param>
        /// <param name="value">Der Wert.</param>
        public void SetInt(string section, string keyname, int value)
        {
            SetString(section, keyname, value.ToString());
        }

        /// <summary>
        /// Setzt einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">DER Keyname.</param>
        /// <param name="value">Der Wert.</param>
        public void SetDouble(string section, string keyname, double value)
        {
            // Stores '.' as the decimal separator regardless of culture; StrToDouble reverses this
            // mapping.
            SetString(section, keyname, ConvertTools.DecimalSeparatorToIni(value.ToString()));
        }

        /// <summary>
        /// Setzt einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">DER Keyname.</param>
        /// <param name="value">Der Wert.</param>
        public void SetBool(string section, string keyname, bool value)
        {
            // Writes "True" or "False", which bool.TryParse reads back in any casing.
            SetString(section, keyname, value.ToString());
        }

        /// <summary>
        /// Setzt einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">DER Keyname.</param>
        /// <param name="value">Der Wert.</param>
        public void SetIntBool(string section, string keyname, bool value)
        {
            SetString(section, keyname, ConvertTools.BoolToInt(value).ToString());
        }

        /// <summary>
        /// Entfernt einen Abschnitt
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        public void RemoveSection(string section)
        {
            int sectionPos = FindSection(section);

            if (sectionPos > -1)
            {
                sections.RemoveAt(sectionPos);
            }
        }

        /// <summary>
        /// Entfernt einen Key
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">Der Keyname.</param>
        public void RemoveKey(string section, string keyname)
        {
            int sectionPos = FindSection(section);

            if (sectionPos > -1)
            {
                sections[sectionPos].Remove(keyname, false);
            }
        }

        /// <summary>
        /// Liest einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">Der Keyname.</param>
        /// <param name="defaultValue">Der Standardwert.</param>
        /// <returns>Den Wert aus der INI-Datei stammend.</returns>
        public string GetString(string section, string keyname, string defaultValue)
        {
            string result = defaultValue;

            int pos = FindSection(section);
            if (pos > -1)
            {
                result = sections[pos].Get(keyname, defaultValue);
            }

            return result;
        }

        /// <summary>
        /// Liest einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">Der Keyname.</param>
        /// <param name="defaultValue">Der Standardwert.</param>
        /// <returns>Den Wert aus der INI-Datei stammend.</returns>
        public int GetInt(string section, string keyname, int defaultValue)
        {
            return ConvertTools.StrToInt(GetString(section, keyname, defaultValue.ToString()), defaultValue);
        }

        /// <summary>
        /// Liest einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">Der Keyname.</param>
        /// <param name="defaultValue">Der Standardwert.</param>
        /// <returns>Den Wert aus der INI-Datei stammend.</returns>
        public double GetDouble(string section, string keyname, double defaultValue)
        {
            return ConvertTools.StrToDouble(GetString(section, keyname, defaultValue.ToString()), defaultValue);
        }

        /// <summary>
        /// Liest einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">Der Keyname.</param>
        /// <param name="defaultValue">Der Standardwert.</param>
        /// <returns>Den Wert aus der INI-Datei stammend.</returns>
        public bool GetBool(string section, string keyname, bool defaultValue)
        {
            return ConvertTools.StrToBool(GetString(section, keyname, defaultValue.ToString()), defaultValue);
        }

        /// <summary>
        /// Liest einen Wert.
        /// </summary>
        /// <param name="section">Der Abschnitt.</param>
        /// <param name="keyname">Der Keyname.</param>
        /// <param name="defaultValue">Der Standardwert.</param>
        /// <returns>Den Wert aus der INI-Datei stammend.</returns>
        public bool GetIntBool(string section, string keyname, bool defaultValue)
        {
            // Only 0 and 1 are valid; any other or unparsable value yields the default.
            return ConvertTools.IntToBool(ConvertTools.StrToInt(GetString(section, keyname, ConvertTools.BoolToInt(defaultValue).ToString()), ConvertTools.BoolToInt(defaultValue)), defaultValue);
        }
        #endregion

        #region Private Funktionen
        /// <summary>
        /// Sucht die Position eines Abschnittes.
        /// </summary>
        /// <param name="section">Der gesuchte Abschnitt.</param>
        /// <returns>Die Position des Abschnittes.</returns>
        private int FindSection(string section)
        {
            int pos = -1;

            // The empty name is never found, so adding to section "" always creates a new section.
            if (section != string.Empty)
            {
                section = section.ToLower();

                for (int i = 0; i < sections.Count; i++)
                {
                    if (sections[i].Name.ToLower() == section)
                    {
                        pos = i;
                        break;
                    }
                }
            }

            return pos;
        }
        #endregion
    }
}
