/*
 * Shows a label text taken from the language tables, falling back to DefaultText, with AppendText
 * always added at the end. LanguageSection and LanguageItem take names of public static fields of
 * CreateDefaultLanguage. GetValue turns each name into that field's value, and LoadLanguage uses
 * both values to look up the text. Every property setter reruns LoadLanguage, so the label updates
 * as soon as any of them changes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using ValneVex.LanguageSupport;


namespace ValneVex.Common
{
    public class TranslatedLabel : Label
    {
        private string languageSection;
        private string languageSectionVariable;

        private string languageItem;
        private string languageItemVariable;

        private string appendText;
        private string defaultText;

        #region Properties

        public string LanguageSection { get { return this.languageSection; }
            set { SetSection(value); }
        }

        public string LanguageItem { get { return this.languageItem; }
            set { SetItem(value); }
        }

        public string DefaultText {
            get { return this.defaultText; }
            set { SetLabelText(value); }
        }

        public string AppendText {
            get { return this.appendText; }
            set { SetAppendText(value); } 
        }

        /// <summary>
        /// Assigning Text does not store the given value; it reruns LoadLanguage, so the shown text
        /// always comes from the lookup, or from DefaultText, followed by AppendText.
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set { LoadLanguage(); }
        }

        #endregion

        public TranslatedLabel() : base()
        {
            // These fields are set before DefaultText because the DefaultText setter already runs
            // LoadLanguage.
            this.languageSectionVariable = string.Empty;
            this.languageItemVariable = string.Empty;
            this.appendText = string.Empty;
            this.DefaultText = Name;
        }

        #region init

        private void SetSection(string section)
        {
            languageSection = section;
            languageSectionVariable = GetValue(section);
            LoadLanguage();
        }

        private void SetItem(string item)
        {
            languageItem = item;
            languageItemVariable = GetValue(item);
            LoadLanguage();
        }

        private void SetLabelText(string text)
        {
            this.defaultText = text;
            LoadLanguage();
        }

        private void SetAppendText(string appendText)
        {
            this.appendText = appendText;
            LoadLanguage();
        }

        #endregion

        public void LoadLanguage()
        {
            string result = this.defaultText;
            // A translation is looked up only when both names resolve to non-empty values, and an
            // empty translation also falls back to DefaultText.
            if (this.languageSectionVariable != null && this.languageItemVariable != null && this.languageSectionVariable != string.Empty && this.languageItemVariable != string.Empty)
            {
                result = LanguageAPI.Instance.GetText(this.languageSectionVariable, this.languageItemVariable);
                if (result == null || result == string.Empty)
                {
                    result = this.defaultText;
                }
            }

            base.Text = result + this.appendText;
        }

        private void TranslatedLabel_Load(object sender, EventArgs e)
        {
            LoadLanguage();
        }

        /// <summary>
        /// Field names are compared without regard to case, so section_ctdb finds SECTION_CTDB. No
        /// match, or null or empty input, returns an empty string, which makes LoadLanguage use
        /// DefaultText.
        /// </summary>
        private string GetValue(string languageVariable)
        {
            string Result = string.Empty;

            if (languageVariable != null && languageVariable != string.Empty)
            {
                foreach (FieldInfo f in typeof(CreateDefaultLanguage).GetFields(BindingFlags.Static | BindingFlags.Public))
                {
                    if (f.Name.ToLower() == languageVariable.ToLower())
                    {
                        Result = f.GetValue(null).ToString();
                        break;
                    }
                }
            }
            
            return Result;
        }


    }
}
