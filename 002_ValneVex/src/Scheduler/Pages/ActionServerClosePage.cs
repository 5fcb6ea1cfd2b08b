/*
 * Edits one "close server" scheduler action. A drop-down lists the servers from the user settings,
 * and two radio buttons choose between waiting for users to leave and forcing the stop with a
 * warning text. A SchedulerActionCloseServer holds the values: SaveSettings copies the controls
 * into it and DisplaySettings copies them back, so export and reload both save first.
 * CheckControls enables the close options only once a server is chosen and reports IsOkay through
 * OnCheckControls.
 */
using System;
using System.Windows.Forms;
using ValneVex.Common;
using ValneVex.LanguageSupport;
using Programsettings;

namespace ValneVex.Scheduler.Pages
{
    public partial class ActionServerClosePage : MySchedulerControl
    {
        private readonly SchedulerActionCloseServer schedulerActionCloseServer;
        private readonly LanguageAPI language;
        private readonly Settings settings;

        public override event OnCheckControlsHandler OnCheckControls;

        public ActionServerClosePage()
        {
            InitializeComponent();
            settings = Settings.Instance;
            language = LanguageAPI.Instance;
            schedulerActionCloseServer = new SchedulerActionCloseServer();
            // Runs after InitializeComponent because it fills controls that must already exist;
            // CheckControls then starts with no server selected, so every close option is
            // disabled.
            LoadLanguage();
            CheckControls();
        }

        #region Public methods for global access

        public override void UnloadPage()
        {
            // not needed
        }

        public override void ReloadSettings()
        {
            // The chosen server is kept through the refill of the list.
            SaveSettings();
            // LoadLanguage clears and refills the combo box, which drops the selection;
            // DisplaySettings finds the server again by its file path.
            LoadLanguage();
            DisplaySettings();
        }

        public override string GetSettingsAsXML()
        {
            SaveSettings();
            return schedulerActionCloseServer.GetXMLData();
        }

        public override void SetXMLAsSettings(string xml)
        {
            // DisplaySettings sets the combo box index, and a changed index runs CheckControls
            // through comboBoxServer_SelectedIndexChanged.
            schedulerActionCloseServer.SetXMLData(xml);
            DisplaySettings();
        }

        public override bool IsOkay()
        {
            // Only the server choice is checked, since one of the two close modes is always
            // written on save.
            return comboBoxServer.SelectedIndex > -1;
        }

        #endregion

        #region Private methods

        private void LoadLanguage()
        {
            labelServer.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogServerCaption");
            radioButtonTryToClose.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogTryStopCaption");
            radioButtonForceClose.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogForceCloseCaption");
            labelForceCloseWarning.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "ActionDialogForceCloseWarningCaption");

            comboBoxServer.Items.Clear();
            for (int i = 0; i < settings.User.Servers.Count; i++)
            {
                comboBoxServer.Items.Add(settings.User.Servers[i].Displayname);
            }
        }

        private void DisplaySettings()
        {
            // A path that is not in the server list gives -1, which leaves no server selected.
            comboBoxServer.SelectedIndex = FindServerIndex(schedulerActionCloseServer.ServerPath);
            // A CloseMode matching neither value leaves both buttons unchecked, and SaveSettings
            // then stores ForceClose.
            radioButtonTryToClose.Checked = schedulerActionCloseServer.CloseMode == SchedulerActionCloseServer.CloseModeType.TryToClose;
            radioButtonForceClose.Checked = schedulerActionCloseServer.CloseMode == SchedulerActionCloseServer.CloseModeType.ForceClose;
            textBoxForceCloseWarning.Text = schedulerActionCloseServer.ForceCloseWarning;
        }

        private int FindServerIndex(string serverPath)
        {
            int result = -1;
            // Compares lower-cased file names, so "C:\Srv\A.exe" matches "c:\srv\a.exe"; the first
            // match wins.
            for (int i = 0; i < settings.User.Servers.Count; i++)
            {
                if (settings.User.Servers[i].Filename.ToLower() == serverPath.ToLower())
                {
                    result = i;
                    break;
                }
            }
            return result;
        }

        private void SaveSettings()
        {
            // The index maps straight into Servers because LoadLanguage adds the items in list
            // order.
            schedulerActionCloseServer.ServerPath = comboBoxServer.SelectedIndex > -1
                ? settings.User.Servers[comboBoxServer.SelectedIndex].Filename : string.Empty;
            schedulerActionCloseServer.CloseMode = radioButtonTryToClose.Checked ? SchedulerActionCloseServer.CloseModeType.TryToClose
                : SchedulerActionCloseServer.CloseModeType.ForceClose;
            // The warning text is stored only for ForceClose; in TryToClose mode it is saved
            // empty.
            schedulerActionCloseServer.ForceCloseWarning = schedulerActionCloseServer.CloseMode == SchedulerActionCloseServer.CloseModeType.ForceClose
                ? textBoxForceCloseWarning.Text : string.Empty;
        }

        private void CheckControls()
        {
            radioButtonTryToClose.Enabled = comboBoxServer.SelectedIndex > -1;
            radioButtonForceClose.Enabled = radioButtonTryToClose.Enabled;
            labelForceCloseWarning.Enabled = radioButtonTryToClose.Enabled && radioButtonForceClose.Checked;
            textBoxForceCloseWarning.Enabled = labelForceCloseWarning.Enabled;
            OnCheckControls?.Invoke(IsOkay());
        }

        #endregion

        #region Events

        private void comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        /// <summary>
        /// Checking the other button unchecks this one, which also raises this event, so both
        /// changes are covered.
        /// </summary>
        private void radioButtonForceClose_CheckedChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        #endregion
    }
}
