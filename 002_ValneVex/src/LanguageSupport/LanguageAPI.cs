using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Linq;

using ValneVex.Common;

namespace ValneVex.LanguageSupport
{
    /// <summary>
    /// Texts of the user interface. Each language is one XML file in the folder "Languages" below
    /// the user config path, named after its LCID (for example 1031.xml). The file holds sections,
    /// each with its keys and texts; section and key names are the CreateDefaultLanguage
    /// constants and are matched case-insensitively.
    /// </summary>
    /// <remarks>
    /// XML rather than INI, because texts keep trailing blanks (task info sentences are joined
    /// from parts) and line breaks.
    /// </remarks>
    public class LanguageAPI
    {
        private const string LANGUAGES_DIRECTORY = "Languages";
        private const string FILE_EXTENSION = ".xml";
        internal const int LCID_ENGLISH = 9;
        internal const int LCID_GERMAN = 1031;

        private const string ELEMENT_LANGUAGE = "Language";
        private const string ELEMENT_SECTION = "Section";
        private const string ELEMENT_TEXT = "Text";
        private const string ATTRIBUTE_LCID = "LCID";
        private const string ATTRIBUTE_AUTHOR = "Author";
        private const string ATTRIBUTE_NAME = "Name";
        private const string ATTRIBUTE_KEY = "Key";

        private static LanguageAPI instance;

        /// <summary>
        /// Texts of the selected language: section -> key -> text.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, string>> texts;
        private int selectedLCID;
        private string selectedAuthor;

        /// <summary>
        /// The language of the user interface, loaded at first use.
        /// </summary>
        public static LanguageAPI Instance => instance ?? (instance = new LanguageAPI(true));

        /// <summary>
        /// The language files found in the languages folder.
        /// </summary>
        public List<LanguageFileItem> Languages { get; }

        /// <summary>
        /// Creates an empty text store.
        /// </summary>
        /// <param name="load">true: write the English or the German file where it is missing,
        /// list the language files and load the language of the current UI culture (English when
        /// there is no file for it); false: no file is touched, as the generators of
        /// CreateDefaultLanguage need it before CreateAndLoadLanguageFile.</param>
        public LanguageAPI(bool load)
        {
            texts = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            selectedAuthor = string.Empty;
            Languages = new List<LanguageFileItem>();

            if (load)
            {
                if (!File.Exists(GetLanguageFilename(LCID_ENGLISH)))
                {
                    CreateDefaultLanguage.CreateAndSaveEnglish();
                }

                if (!File.Exists(GetLanguageFilename(LCID_GERMAN)))
                {
                    CreateDefaultLanguage.CreateAndSaveGerman();
                }

                ReadLanguages();
                LoadLanguageFile(GetUserInterfaceLCID());
            }
        }

        #region Public Methods

        /// <summary>
        /// Returns the text of a key; a key the selected language does not hold is returned as it
        /// is, so it shows where the text is missing.
        /// </summary>
        public string GetText(string section, string key)
        {
            if (texts.TryGetValue(section, out Dictionary<string, string> sectionTexts) && sectionTexts.TryGetValue(key, out string text))
            {
                return text;
            }

            return key;
        }

        /// <summary>
        /// Sets the text of a key in the selected language (in memory, see SaveSelectedLanguageFile).
        /// </summary>
        public void SetText(string section, string key, string text)
        {
            if (!texts.TryGetValue(section, out Dictionary<string, string> sectionTexts))
            {
                sectionTexts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                texts.Add(section, sectionTexts);
            }

            sectionTexts[key] = text;
        }

        /// <summary>
        /// Starts a new, empty language file for the LCID and selects it. It is written by
        /// SaveSelectedLanguageFile, replacing a file of the same LCID.
        /// </summary>
        public void CreateAndLoadLanguageFile(int lcid, string author)
        {
            texts.Clear();
            selectedLCID = lcid;
            selectedAuthor = author;
        }

        /// <summary>
        /// Writes the selected language to its file.
        /// </summary>
        public void SaveSelectedLanguageFile()
        {
            XElement root = new XElement(ELEMENT_LANGUAGE,
                new XAttribute(ATTRIBUTE_LCID, selectedLCID),
                new XAttribute(ATTRIBUTE_AUTHOR, selectedAuthor));

            foreach (KeyValuePair<string, Dictionary<string, string>> section in texts)
            {
                XElement sectionElement = new XElement(ELEMENT_SECTION, new XAttribute(ATTRIBUTE_NAME, section.Key));

                foreach (KeyValuePair<string, string> text in section.Value)
                {
                    sectionElement.Add(new XElement(ELEMENT_TEXT, new XAttribute(ATTRIBUTE_KEY, text.Key), text.Value));
                }

                root.Add(sectionElement);
            }

            string filename = GetLanguageFilename(selectedLCID);
            Directory.CreateDirectory(Path.GetDirectoryName(filename));

            // Entitize keeps "\r\n" in the texts exactly as they are when the file is read again.
            XmlWriterSettings settings = new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize };
            using (XmlWriter writer = XmlWriter.Create(filename, settings))
            {
                new XDocument(root).Save(writer);
            }
        }

        /// <summary>
        /// Selects the language of the LCID; its texts are read from its file, or from the English
        /// file when there is none for it (as for 0, no language chosen).
        /// </summary>
        public void LoadLanguageFile(int lcid)
        {
            texts.Clear();
            selectedLCID = lcid;
            selectedAuthor = string.Empty;

            string filename = GetLanguageFilename(File.Exists(GetLanguageFilename(lcid)) ? lcid : LCID_ENGLISH);
            if (File.Exists(filename))
            {
                // PreserveWhitespace keeps texts that are only blanks.
                XElement root = XDocument.Load(filename, LoadOptions.PreserveWhitespace).Root;
                selectedAuthor = (string)root.Attribute(ATTRIBUTE_AUTHOR) ?? string.Empty;

                foreach (XElement section in root.Elements(ELEMENT_SECTION))
                {
                    foreach (XElement text in section.Elements(ELEMENT_TEXT))
                    {
                        SetText((string)section.Attribute(ATTRIBUTE_NAME), (string)text.Attribute(ATTRIBUTE_KEY), text.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Name of a language in that language, for example "Deutsch (Deutschland)" for 1031.
        /// </summary>
        public string GetLanguageName(int lcid)
        {
            return CultureInfo.GetCultureInfo(lcid).NativeName;
        }

        #endregion

        #region Private Methods

        private static string GetLanguageFilename(int lcid)
        {
            return Path.Combine(HelperFunctions.GetUserConfigPath(), LANGUAGES_DIRECTORY, lcid.ToString(CultureInfo.InvariantCulture) + FILE_EXTENSION);
        }

        private void ReadLanguages()
        {
            Languages.Clear();

            string directory = Path.Combine(HelperFunctions.GetUserConfigPath(), LANGUAGES_DIRECTORY);
            if (Directory.Exists(directory))
            {
                foreach (string filename in Directory.GetFiles(directory, "*" + FILE_EXTENSION))
                {
                    if (int.TryParse(Path.GetFileNameWithoutExtension(filename), NumberStyles.None, CultureInfo.InvariantCulture, out int lcid))
                    {
                        Languages.Add(new LanguageFileItem(lcid));
                    }
                }
            }
        }

        /// <summary>
        /// The file of the current UI culture, else a file of the same language (en-US uses the
        /// file 9, de-AT the file 1031), else English.
        /// </summary>
        private int GetUserInterfaceLCID()
        {
            CultureInfo culture = CultureInfo.CurrentUICulture;

            if (File.Exists(GetLanguageFilename(culture.LCID)))
            {
                return culture.LCID;
            }

            foreach (LanguageFileItem item in Languages)
            {
                if (CultureInfo.GetCultureInfo(item.LCID).TwoLetterISOLanguageName == culture.TwoLetterISOLanguageName)
                {
                    return item.LCID;
                }
            }

            return LCID_ENGLISH;
        }

        #endregion
    }
}
