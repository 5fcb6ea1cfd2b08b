/*
 * A CheckBox whose caption comes from the language system and not from its Text property.
 * LanguageSection and LanguageItem hold the names of public static fields of
 * CreateDefaultLanguage; GetValue turns each name into that field's value, and LoadLanguage passes
 * both values to LanguageAPI.Instance.GetText. When either value is missing or the lookup returns
 * empty text, DefaultText is shown. Every setter ends in LoadLanguage, so the caption is refreshed
 * after each change.
 */
using System;
using System.Windows.Forms;
using ValneVex.LanguageSupport;

namespace ValneVex.Common
{
    public class TranslatedCheckBox : CheckBox
    {
        private string languageSection;
        private string languageSectionVariable;
        private string languageItem;
        private string languageItemVariable;
        private string labelText;

        #region Konstruktoren
        /// <summary>
        /// Konstruktor
        /// </summary>
        public TranslatedCheckBox()
        {
            // Both lookup values start empty before DefaultText is set, so the LoadLanguage call
            // made by that setter shows the default text without asking LanguageAPI.
            languageSectionVariable = String.Empty;
            languageItemVariable = String.Empty;
            DefaultText = Name;
        }
        #endregion

        #region Öffentliche Eigenschaften
        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("LanguageSection")]
        public string LanguageSection
        {
            get { return languageSection; }
            set { SetSection(value); }
        }

        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("LanguageItem")]
        public string LanguageItem
        {
            get { return languageItem; }
            set { SetItem(value); }
        }

        [System.ComponentModel.Category("ValneVex")]
        [System.ComponentModel.Description("DefaultText")]
        public string DefaultText
        {
            get { return labelText; }
            set { SetLabelText(value); }
        }

        /// <summary>
        /// Any value assigned to Text is discarded and the setter only reloads the caption, so the
        /// text can change only through DefaultText or the language keys.
        /// </summary>
        public override string Text { get => base.Text; set => LoadLanguage(); }
        #endregion

        #region Event(handler)
        /// <summary>
        /// Setzt den neuen Sprachabschnitt der CheckBox.
        /// </summary>
        /// <param name="section">Sektionsname</param>
        private void SetSection(string section)
        {
            languageSection = section;
            // LoadLanguage uses this resolved field value, not the name that was given.
            languageSectionVariable = GetValue(section);

            LoadLanguage();
        }

        /// <summary>
        /// Setzt die Beschriftung der CheckBox.
        /// </summary>
        /// <param name="item">Die Varibale der Beschriftung.</param>
        private void SetItem(string item)
        {
            languageItem = item;
            languageItemVariable = GetValue(item);

            LoadLanguage();
        }

        /// <summary>
        /// Setzt den Text, falls keine Sprache geladen ist.
        /// </summary>
        /// <param name="text">Der Text.</param>
        private void SetLabelText(string text)
        {
            labelText = text;
            LoadLanguage();
        }
        #endregion

        #region Öffentliche Funktionen
        /// <summary>
        /// Lädt die aktuelle Sprache.
        /// </summary>
        public void LoadLanguage()
        {
            string newText = labelText;

            // Both values must be non-null and non-empty, or the lookup is skipped.
            if ((languageSectionVariable != null && languageItemVariable != null) && (languageSectionVariable != String.Empty && languageItemVariable != String.Empty))
            {
                newText = LanguageAPI.Instance.GetText(languageSectionVariable, languageItemVariable);

                if ((newText == null) || (newText == string.Empty))
                {
                    newText = labelText;
                }
            }

            // Writes through base.Text because the overridden setter would discard the value and
            // call LoadLanguage again.
            base.Text = newText;
        }
        #endregion

        #region Private Funktionen
        /// <summary>
        /// Gibt die Variable zum Variablennamen zurück.
        /// </summary>
        /// <param name="languageVariable">Der Variablenname.</param>
        /// <returns>Den Variablenwert.</returns>
        private string GetValue(string languageVariable)
        {
            string value = string.Empty;
            if ((languageVariable != null) && (languageVariable != string.Empty))
            {
                // Field names are compared without case, so any casing of a field name matches; an
                // unknown or empty name gives an empty string, which makes LoadLanguage fall back
                // to DefaultText.
                foreach (var item in typeof(CreateDefaultLanguage).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
                {
                    if (item.Name.ToLower() == languageVariable.ToLower())
                    {
                        value = item.GetValue(null).ToString();
                        break;
                    }
                }
            }

            return value;
        }
        #endregion
    }
}
