/*
 * Edits the settings of an action that launches a local file: file name, arguments, working
 * directory, window style and, when the page is built with repeat, an interval in minutes.
 * SetXMLAsSettings loads the settings object from XML and DisplaySettings copies it into the
 * controls. Each control's change handler then writes its value straight back into that same
 * object, which GetSettingsAsXML serialises. While the user has not set a working directory, each
 * file name edit sets the directory box to the file's folder. The loading flag keeps these
 * code-made updates from counting as a user edit of the directory.
 */
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.LanguageSupport;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ValneVex.Pages
{
    #region -> Class <-

    public partial class SettingsEventLokalFilePage : MySettingsControl
    {
        #region - - - - - Variables - - - - -

        /// <summary>
        /// The object the page edits in place; every change handler writes into it, and
        /// SetXMLAsSettings replaces it with a new instance.
        /// </summary>
        private ActionLocalFileSettings actionLocalFileSettings;
        private readonly LanguageAPI language;        
        /// <summary>
        /// Becomes true once the working-directory box changes outside loading; after that, file
        /// name edits no longer overwrite the directory. Only the constructor assigns false, so
        /// nothing in this class clears it again.
        /// </summary>
        private bool userSelectedWorkingDirectory;
        /// <summary>
        /// True while code rather than the user fills the controls; only
        /// textBoxWorkingDirectory_TextChanged reads it.
        /// </summary>
        private bool loading;

        #endregion

        #region - - - - - Constructor - - - - -

        public SettingsEventLokalFilePage(string xmlSettings, bool withRepeat)
        {
            InitializeComponent();
            language = LanguageAPI.Instance;
            LoadLanguage();
            userSelectedWorkingDirectory = false;
            loading = false;

            // Visibility is set before the settings are loaded because DisplaySettings and the
            // repeat handler both read it to choose between showing 5 for a stored 0 and storing
            // 0.
            labelRepeatEvery.Visible = withRepeat;
            labelMinute.Visible = withRepeat;
            textBoxRepeatEvery.Visible = withRepeat;
            
            // The items must exist before DisplaySettings sets SelectedIndex from the stored
            // window style.
            FillWindowStyles();

            actionLocalFileSettings = new ActionLocalFileSettings();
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
            return actionLocalFileSettings.SerializeObject();
        }

        public override void SetXMLAsSettings(string xml)
        {
            actionLocalFileSettings = actionLocalFileSettings.DeserializeObject(xml);
            // A null result falls back to default settings, so the page has an object to edit
            // after this method.
            if (actionLocalFileSettings == null)
            {
                actionLocalFileSettings = new ActionLocalFileSettings();
            }

            DisplaySettings();
        }

        #endregion

        #region - - - - - Private Methods - - - - -

        private void LoadLanguage()
        {
            labelFilename.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelFilename");
            labelArguments.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelArguments");
            labelWorkingDirectory.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelWorkingDirectory");
            labelWindowStyle.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelWindowstyle");
            labelRepeatEvery.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelRepeatEvery");
            labelMinute.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, "LabelMinute");
        }

        private void FillWindowStyles()
        {
            // Items are added as Normal, Hidden, Minimized, Maximized to match the
            // ProcessWindowStyle values 0 to 3, because the selected index and the enum are cast
            // to each other directly; reordering them would store the wrong style.
            comboBoxWindowStyle.Items.Clear();
            comboBoxWindowStyle.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_WINDOWSTYLES, "Normal"));
            comboBoxWindowStyle.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_WINDOWSTYLES, "Hidden"));
            comboBoxWindowStyle.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_WINDOWSTYLES, "Minimized"));
            comboBoxWindowStyle.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_WINDOWSTYLES, "Maximized"));
        }

        private void DisplaySettings()
        {
            // Setting the controls below raises their change handlers, which write back into the
            // settings object; loading keeps those writes from marking the directory as chosen by
            // the user.
            loading = true;
            // Read first, as setting the file name changes the stored working directory.
            string workingDirectory = actionLocalFileSettings.WorkingDirectory;
            textBoxFilename.Text = actionLocalFileSettings.Filename;
            textBoxArguments.Text = actionLocalFileSettings.Arguments;
            // Puts back the stored directory after the file name handler replaced it with the
            // file's folder, e.g. a stored "D:\Work" with file "C:\Tools\run.exe" would otherwise
            // become "C:\Tools".
            textBoxWorkingDirectory.Text = workingDirectory;
            comboBoxWindowStyle.SelectedIndex = (int)actionLocalFileSettings.WindowStyle;

            // A visible repeat box never shows 0: a stored 0 becomes 5 first. Setting the text
            // below runs textBoxRepeatEvery_TextChanged, which writes the parsed value back, or 0
            // when the box is hidden.
            if(textBoxRepeatEvery.Visible && actionLocalFileSettings.RepeatEveryMinute == 0)
            {
                actionLocalFileSettings.RepeatEveryMinute = 5;
            }
            textBoxRepeatEvery.Text = actionLocalFileSettings.RepeatEveryMinute.ToString();

            loading = false;
        }
        
        #endregion

        #region - - - - - Events - - - - -

        private void textBoxFilename_TextChanged(object sender, EventArgs e)
        {
            // Derives the directory only while the user has not set one, e.g. "C:\Tools\run.exe"
            // gives "C:\Tools".
            if(!userSelectedWorkingDirectory)
            {
                // Saving and restoring the old value keeps this automatic update from counting as
                // a user edit, without ending a load already running in DisplaySettings.
                bool wasLoading = loading;
                loading = true;
                // Path.GetDirectoryName returns null for a root path, which leaves the box empty.
                // Empty text or a character not allowed in a path throws on the .NET Framework,
                // and the box is emptied too.
                try
                {
                    textBoxWorkingDirectory.Text = Path.GetDirectoryName(textBoxFilename.Text);
                }
                catch (ArgumentException)
                {
                    textBoxWorkingDirectory.Text = string.Empty;
                }
                loading = wasLoading;
            }

            actionLocalFileSettings.Filename = textBoxFilename.Text;
        }

        private void textBoxArguments_TextChanged(object sender, EventArgs e)
        {
            actionLocalFileSettings.Arguments = textBoxArguments.Text;
        }

        private void textBoxWorkingDirectory_TextChanged(object sender, EventArgs e)
        {
            // Any change outside loading, typed or picked in the folder dialog, marks the
            // directory as user-chosen.
            if (!loading)
            {
                userSelectedWorkingDirectory = true;
            }

            actionLocalFileSettings.WorkingDirectory = textBoxWorkingDirectory.Text;
        }

        private void comboBoxWindowStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Depends on the item order set in FillWindowStyles matching ProcessWindowStyle.
            actionLocalFileSettings.WindowStyle = (ProcessWindowStyle)comboBoxWindowStyle.SelectedIndex;
        }

        private void buttonSelectFilename_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog
            {
                Filter = "All Files|*.*"
            };

            // The dialog starts in the current file's folder only when that file exists.
            if (File.Exists(textBoxFilename.Text))
            {
                dialog.InitialDirectory = Path.GetDirectoryName(textBoxFilename.Text);
            }

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Setting the box runs textBoxFilename_TextChanged, which stores the name and may
                // replace the working directory.
                textBoxFilename.Text = dialog.FileName;
            }
            dialog.Dispose();
        }

        private void buttonSelectWorkingDirectory_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();

            if (Directory.Exists(textBoxWorkingDirectory.Text))
            {
                dialog.SelectedPath = textBoxWorkingDirectory.Text;
            }

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // loading is false here, so this marks the directory as user-chosen and later file
                // name changes leave it alone.
                textBoxWorkingDirectory.Text = dialog.SelectedPath;
            }
            dialog.Dispose();
        }

        private void textBoxRepeatEvery_TextChanged(object sender, EventArgs e)
        {
            // A hidden box stores 0; a visible one is parsed by ConvertTools.StrToInt with 5 as
            // its second argument, the same value DisplaySettings shows for 0.
            actionLocalFileSettings.RepeatEveryMinute = textBoxRepeatEvery.Visible ? ConvertTools.StrToInt(textBoxRepeatEvery.Text, 5) : 0;
        }
        #endregion
    }
    #endregion

    partial class SettingsEventLokalFilePage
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
        /// Creates the controls and wires their handlers; no text box gets text here, so none of
        /// the change handlers run before the constructor loads the settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFilename = new System.Windows.Forms.Label();
            this.textBoxFilename = new System.Windows.Forms.TextBox();
            this.textBoxArguments = new System.Windows.Forms.TextBox();
            this.labelArguments = new System.Windows.Forms.Label();
            this.textBoxWorkingDirectory = new System.Windows.Forms.TextBox();
            this.labelWorkingDirectory = new System.Windows.Forms.Label();
            this.labelWindowStyle = new System.Windows.Forms.Label();
            this.comboBoxWindowStyle = new System.Windows.Forms.ComboBox();
            this.buttonSelectFilename = new System.Windows.Forms.Button();
            this.buttonSelectWorkingDirectory = new System.Windows.Forms.Button();
            this.labelRepeatEvery = new System.Windows.Forms.Label();
            this.textBoxRepeatEvery = new System.Windows.Forms.TextBox();
            this.labelMinute = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFilename
            // 
            this.labelFilename.AutoSize = true;
            this.labelFilename.Location = new System.Drawing.Point(18, 18);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(49, 13);
            this.labelFilename.TabIndex = 0;
            this.labelFilename.Text = "Filename";
            // 
            // textBoxFilename
            // 
            this.textBoxFilename.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFilename.Location = new System.Drawing.Point(21, 34);
            this.textBoxFilename.Name = "textBoxFilename";
            this.textBoxFilename.Size = new System.Drawing.Size(330, 20);
            this.textBoxFilename.TabIndex = 1;
            this.textBoxFilename.TextChanged += new System.EventHandler(this.textBoxFilename_TextChanged);
            // 
            // textBoxArguments
            // 
            this.textBoxArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxArguments.Location = new System.Drawing.Point(398, 34);
            this.textBoxArguments.Name = "textBoxArguments";
            this.textBoxArguments.Size = new System.Drawing.Size(220, 20);
            this.textBoxArguments.TabIndex = 3;
            this.textBoxArguments.TextChanged += new System.EventHandler(this.textBoxArguments_TextChanged);
            // 
            // labelArguments
            // 
            this.labelArguments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelArguments.AutoSize = true;
            this.labelArguments.Location = new System.Drawing.Point(395, 18);
            this.labelArguments.Name = "labelArguments";
            this.labelArguments.Size = new System.Drawing.Size(57, 13);
            this.labelArguments.TabIndex = 2;
            this.labelArguments.Text = "Arguments";
            // 
            // textBoxWorkingDirectory
            // 
            this.textBoxWorkingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWorkingDirectory.Location = new System.Drawing.Point(21, 88);
            this.textBoxWorkingDirectory.Name = "textBoxWorkingDirectory";
            this.textBoxWorkingDirectory.Size = new System.Drawing.Size(330, 20);
            this.textBoxWorkingDirectory.TabIndex = 5;
            this.textBoxWorkingDirectory.TextChanged += new System.EventHandler(this.textBoxWorkingDirectory_TextChanged);
            // 
            // labelWorkingDirectory
            // 
            this.labelWorkingDirectory.AutoSize = true;
            this.labelWorkingDirectory.Location = new System.Drawing.Point(18, 72);
            this.labelWorkingDirectory.Name = "labelWorkingDirectory";
            this.labelWorkingDirectory.Size = new System.Drawing.Size(90, 13);
            this.labelWorkingDirectory.TabIndex = 4;
            this.labelWorkingDirectory.Text = "Working directory";
            // 
            // labelWindowStyle
            // 
            this.labelWindowStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWindowStyle.AutoSize = true;
            this.labelWindowStyle.Location = new System.Drawing.Point(395, 71);
            this.labelWindowStyle.Name = "labelWindowStyle";
            this.labelWindowStyle.Size = new System.Drawing.Size(67, 13);
            this.labelWindowStyle.TabIndex = 6;
            this.labelWindowStyle.Text = "Windowstyle";
            // 
            // comboBoxWindowStyle
            // 
            this.comboBoxWindowStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxWindowStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWindowStyle.FormattingEnabled = true;
            this.comboBoxWindowStyle.Location = new System.Drawing.Point(398, 87);
            this.comboBoxWindowStyle.Name = "comboBoxWindowStyle";
            this.comboBoxWindowStyle.Size = new System.Drawing.Size(100, 21);
            this.comboBoxWindowStyle.TabIndex = 7;
            this.comboBoxWindowStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWindowStyle_SelectedIndexChanged);
            // 
            // buttonSelectFilename
            // 
            this.buttonSelectFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectFilename.Location = new System.Drawing.Point(357, 32);
            this.buttonSelectFilename.Name = "buttonSelectFilename";
            this.buttonSelectFilename.Size = new System.Drawing.Size(25, 23);
            this.buttonSelectFilename.TabIndex = 8;
            this.buttonSelectFilename.Text = "...";
            this.buttonSelectFilename.UseVisualStyleBackColor = true;
            this.buttonSelectFilename.Click += new System.EventHandler(this.buttonSelectFilename_Click);
            // 
            // buttonSelectWorkingDirectory
            // 
            this.buttonSelectWorkingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelectWorkingDirectory.Location = new System.Drawing.Point(357, 85);
            this.buttonSelectWorkingDirectory.Name = "buttonSelectWorkingDirectory";
            this.buttonSelectWorkingDirectory.Size = new System.Drawing.Size(25, 23);
            this.buttonSelectWorkingDirectory.TabIndex = 9;
            this.buttonSelectWorkingDirectory.Text = "...";
            this.buttonSelectWorkingDirectory.UseVisualStyleBackColor = true;
            this.buttonSelectWorkingDirectory.Click += new System.EventHandler(this.buttonSelectWorkingDirectory_Click);
            // 
            // labelRepeatEvery
            // 
            this.labelRepeatEvery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelRepeatEvery.AutoSize = true;
            this.labelRepeatEvery.Location = new System.Drawing.Point(520, 71);
            this.labelRepeatEvery.Name = "labelRepeatEvery";
            this.labelRepeatEvery.Size = new System.Drawing.Size(71, 13);
            this.labelRepeatEvery.TabIndex = 10;
            this.labelRepeatEvery.Text = "Repeat every";
            // 
            // textBoxRepeatEvery
            // 
            this.textBoxRepeatEvery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRepeatEvery.Location = new System.Drawing.Point(523, 88);
            this.textBoxRepeatEvery.Name = "textBoxRepeatEvery";
            this.textBoxRepeatEvery.Size = new System.Drawing.Size(37, 20);
            this.textBoxRepeatEvery.TabIndex = 11;
            this.textBoxRepeatEvery.TextChanged += new System.EventHandler(this.textBoxRepeatEvery_TextChanged);
            // 
            // labelMinute
            // 
            this.labelMinute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(566, 90);
            this.labelMinute.Name = "labelMinute";
            this.labelMinute.Size = new System.Drawing.Size(23, 13);
            this.labelMinute.TabIndex = 12;
            this.labelMinute.Text = "min";
            // 
            // SettingsEventLokalFilePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelMinute);
            this.Controls.Add(this.textBoxRepeatEvery);
            this.Controls.Add(this.labelRepeatEvery);
            this.Controls.Add(this.buttonSelectWorkingDirectory);
            this.Controls.Add(this.buttonSelectFilename);
            this.Controls.Add(this.comboBoxWindowStyle);
            this.Controls.Add(this.labelWindowStyle);
            this.Controls.Add(this.textBoxWorkingDirectory);
            this.Controls.Add(this.labelWorkingDirectory);
            this.Controls.Add(this.textBoxArguments);
            this.Controls.Add(this.labelArguments);
            this.Controls.Add(this.textBoxFilename);
            this.Controls.Add(this.labelFilename);
            this.Name = "SettingsEventLokalFilePage";
            this.Size = new System.Drawing.Size(639, 150);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region - - - - - Variables - - - - -

        private Label labelFilename;
        private TextBox textBoxFilename;
        private TextBox textBoxArguments;
        private Label labelArguments;
        private TextBox textBoxWorkingDirectory;
        private Label labelWorkingDirectory;
        private Label labelWindowStyle;
        private ComboBox comboBoxWindowStyle;
        private Button buttonSelectFilename;
        private Button buttonSelectWorkingDirectory;
        private Label labelRepeatEvery;
        private TextBox textBoxRepeatEvery;
        private Label labelMinute;

        #endregion
    }

}
