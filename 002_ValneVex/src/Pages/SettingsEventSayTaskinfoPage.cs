/*
 * Edits a settings object holding a language LCID and, when the page is built with repeat, an
 * interval in minutes. The constructor builds a list of LCID and name pairs from LanguageAPI,
 * sorts it by name and adds the names to the combo box in that order, so a combo index is also an
 * index into the list. SetXMLAsSettings loads the object and DisplaySettings selects the matching
 * entry. The change handlers write the chosen LCID and interval back into the object that
 * GetSettingsAsXML serialises.
 */
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.LanguageSupport;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValneVex.Pages
{
    #region -> Class <-
    
    public partial class SettingsEventSayTaskinfoPage : MySettingsControl
    {
        #region - - - - - Constructor - - - - -

        public SettingsEventSayTaskinfoPage(string xmlSettings, bool withRepeat)
        {
            InitializeComponent();
            // LoadLanguage can run first because the language field gets its value from its
            // initializer, which runs before the constructor body.
            LoadLanguage();
            languages = new List<LanguageItem>();
            loading = false;
            labelRepeatEvery.Visible = withRepeat;
            labelMinute.Visible = withRepeat;
            textBoxRepeatEvery.Visible = withRepeat;
            // Must run before SetXMLAsSettings, since DisplaySettings looks the stored LCID up in
            // the filled list.
            LoadLanguages();
            actionSayTaskinfoSettings = new ActionSayTaskinfoSettings();
            SetXMLAsSettings(xmlSettings);
        }
        #endregion

        #region - - - - - Common Methods - - - - -

        public override void UnloadPage()
        {
        }

        public override void ReloadSettings()
        {
        }

        public override string GetSettingsAsXML()
        {
            return actionSayTaskinfoSettings.SerializeObject();
        }

        public override void SetXMLAsSettings(string xml)
        {
            // A null result falls back to default settings, so the page has an object to edit
            // after this method.
            actionSayTaskinfoSettings = actionSayTaskinfoSettings.DeserializeObject(xml);
            if (actionSayTaskinfoSettings == null)
            {
                actionSayTaskinfoSettings = new ActionSayTaskinfoSettings();
            }

            DisplaySettings();
        }
        #endregion
        
        #region - - - - - Private Methods - - - - -

        private void LoadLanguage()
        {
            labelTaskinfoLanguage.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelTaskinfoLanguage");
            labelRepeatEvery.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelRepeatEvery");
            labelMinute.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelMinute");
        }

        private void LoadLanguages()
        {
            loading = true;
            languages.Clear();
            comboBoxTaskinfoLanguage.Items.Clear();

            for (int i = 0; i < language.Languages.Count; i++)
            {
                languages.Add(new LanguageItem(language.Languages[i].LCID, language.GetLanguageName(language.Languages[i].LCID)));
            }

            // OrderBy is stable, so languages with equal names keep their original order; the
            // combo items are then added from this sorted list so the indexes line up.
            languages = languages.OrderBy(a => a.Name).ToList();

            for (int i = 0; i < languages.Count; i++)
            {
                comboBoxTaskinfoLanguage.Items.Add(languages[i].Name);
            }
            loading = false;
        }

        private void DisplaySettings()
        {
            loading = true;

            // Selects the first entry with the stored LCID; if none matches, SelectedIndex is left
            // as it was and LanguageLCID keeps its stored value.
            for (int i = 0; i < languages.Count; i++)
            {
                if (languages[i].LCID == actionSayTaskinfoSettings.LanguageLCID)
                {
                    comboBoxTaskinfoLanguage.SelectedIndex = i;
                    break;
                }
            }

            // A visible repeat box never shows 0: a stored 0 becomes 5 before the text is set, and
            // setting it runs the repeat handler.
            if(textBoxRepeatEvery.Visible && actionSayTaskinfoSettings.RepeatEveryMinute == 0)
            {
                actionSayTaskinfoSettings.RepeatEveryMinute = 5;
            }
            textBoxRepeatEvery.Text = actionSayTaskinfoSettings.RepeatEveryMinute.ToString();
            loading = false;
        }
        #endregion
        
        #region - - - - - Events - - - - -

        private void comboBoxTaskinfoLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes raised while loading are ignored, so clearing or selecting items during a
            // load never overwrites the stored LCID; the range check keeps the index inside
            // languages.
            if (comboBoxTaskinfoLanguage.SelectedIndex > -1 &&
                comboBoxTaskinfoLanguage.SelectedIndex < languages.Count &&
                !loading)
            {
                actionSayTaskinfoSettings.LanguageLCID = languages[comboBoxTaskinfoLanguage.SelectedIndex].LCID;
            }
        }

        private void textBoxRepeatEvery_TextChanged(object sender, System.EventArgs e)
        {
            // A hidden box stores 0; a visible one is parsed with 5 as the second argument, the
            // value DisplaySettings shows for 0.
            actionSayTaskinfoSettings.RepeatEveryMinute = textBoxRepeatEvery.Visible ? ConvertTools.StrToInt(textBoxRepeatEvery.Text, 5) : 0;
        }
        #endregion
    }
    #endregion

    #region -> Internal Class <-

    partial class SettingsEventSayTaskinfoPage
    {
        /// <summary>
        /// Pairs an LCID with its display name so a position in the name-sorted combo box can be
        /// mapped back to an LCID.
        /// </summary>
        private class LanguageItem
        {
            public LanguageItem(int lcid, string name)
            {
                LCID = lcid;
                Name = name;
            }

            public int LCID { get; set; }
            public string Name { get; set; }
        }
    }
    #endregion

    partial class SettingsEventSayTaskinfoPage
    {
        #region - - - - - Components - - - - -

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region - - - - - Designer Code - - - - -

        /// <summary>
        /// Creates the controls and wires the two handlers; the combo box gets no items here,
        /// LoadLanguages fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTaskinfoLanguage = new System.Windows.Forms.Label();
            this.comboBoxTaskinfoLanguage = new System.Windows.Forms.ComboBox();
            this.labelMinute = new System.Windows.Forms.Label();
            this.textBoxRepeatEvery = new System.Windows.Forms.TextBox();
            this.labelRepeatEvery = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelTaskinfoLanguage
            // 
            this.labelTaskinfoLanguage.AutoSize = true;
            this.labelTaskinfoLanguage.Location = new System.Drawing.Point(12, 29);
            this.labelTaskinfoLanguage.Name = "labelTaskinfoLanguage";
            this.labelTaskinfoLanguage.Size = new System.Drawing.Size(95, 13);
            this.labelTaskinfoLanguage.TabIndex = 0;
            this.labelTaskinfoLanguage.Text = "Taskinfo language";
            // 
            // comboBoxTaskinfoLanguage
            // 
            this.comboBoxTaskinfoLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTaskinfoLanguage.FormattingEnabled = true;
            this.comboBoxTaskinfoLanguage.Location = new System.Drawing.Point(15, 45);
            this.comboBoxTaskinfoLanguage.Name = "comboBoxTaskinfoLanguage";
            this.comboBoxTaskinfoLanguage.Size = new System.Drawing.Size(221, 21);
            this.comboBoxTaskinfoLanguage.TabIndex = 1;
            this.comboBoxTaskinfoLanguage.SelectedIndexChanged += new System.EventHandler(this.comboBoxTaskinfoLanguage_SelectedIndexChanged);
            // 
            // labelMinute
            // 
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(301, 48);
            this.labelMinute.Name = "labelMinute";
            this.labelMinute.Size = new System.Drawing.Size(23, 13);
            this.labelMinute.TabIndex = 15;
            this.labelMinute.Text = "min";
            // 
            // textBoxRepeatEvery
            // 
            this.textBoxRepeatEvery.Location = new System.Drawing.Point(258, 46);
            this.textBoxRepeatEvery.Name = "textBoxRepeatEvery";
            this.textBoxRepeatEvery.Size = new System.Drawing.Size(37, 20);
            this.textBoxRepeatEvery.TabIndex = 14;
            this.textBoxRepeatEvery.TextChanged += new System.EventHandler(this.textBoxRepeatEvery_TextChanged);
            // 
            // labelRepeatEvery
            // 
            this.labelRepeatEvery.AutoSize = true;
            this.labelRepeatEvery.Location = new System.Drawing.Point(255, 29);
            this.labelRepeatEvery.Name = "labelRepeatEvery";
            this.labelRepeatEvery.Size = new System.Drawing.Size(71, 13);
            this.labelRepeatEvery.TabIndex = 13;
            this.labelRepeatEvery.Text = "Repeat every";
            // 
            // SettingsEventSayTaskinfoPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelMinute);
            this.Controls.Add(this.textBoxRepeatEvery);
            this.Controls.Add(this.labelRepeatEvery);
            this.Controls.Add(this.comboBoxTaskinfoLanguage);
            this.Controls.Add(this.labelTaskinfoLanguage);
            this.Name = "SettingsEventSayTaskinfoPage";
            this.Size = new System.Drawing.Size(590, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region - - - - - Variables - - - - -

        private ActionSayTaskinfoSettings actionSayTaskinfoSettings;
        private readonly LanguageAPI language = LanguageAPI.Instance;
        private Label labelTaskinfoLanguage;
        private ComboBox comboBoxTaskinfoLanguage;
        private Label labelMinute;
        private TextBox textBoxRepeatEvery;
        private Label labelRepeatEvery;
        /// <summary>
        /// Kept in the same order as the combo items; reading it by combo index depends on that.
        /// </summary>
        private List<LanguageItem> languages;
        /// <summary>
        /// True while the combo box and repeat box are being filled by code; the language handler
        /// ignores changes while it is set.
        /// </summary>
        private bool loading;

        #endregion
    }

}
