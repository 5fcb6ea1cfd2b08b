/*
 * Lets the user pick an action type in a combo box, hosts that type's settings page in panelHost,
 * and on Save writes the chosen type, options and active flag back into the SchedulerActionItem it
 * was given. Each type's options live as a string in xmlSettings. Switching types stores the
 * leaving page's string and loads the new page from its own slot, so edits survive switching back
 * and forth. The hosted page reports whether its input is complete, which enables or disables
 * Save. Cancel writes nothing back.
 */
using ValneVex.Common;
using ValneVex.LanguageSupport;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneVex.Scheduler
{
    /// <summary>
    /// Dialog to add or edit a scheduler action; hosts the settings page of the chosen action type.
    /// </summary>
    public partial class ActionForm : Form
    {
        /// <summary>
        /// Shared language instance, used only by LoadLanguage to set the captions.
        /// </summary>
        private readonly LanguageAPI language;
        private SchedulerActionItem schedulerActionItem;
        /// <summary>
        /// The settings page now hosted in panelHost, or null when none is loaded; ButtonSave_Click
        /// does not save while it is null.
        /// </summary>
        private MySchedulerControl currentActionSetting;
        private string[] xmlSettings;
        /// <summary>
        /// Combo index of the hosted page, -1 before the first page loads. SelectedIndex already
        /// holds the new index when the change event arrives, so this is the only record of which
        /// slot the leaving page belongs to.
        /// </summary>
        private int lastComboboxIndex;

        public SchedulerActionItem SchedulerActionItem { get => schedulerActionItem; set => schedulerActionItem = value; }

        /// <summary>
        /// As in TriggerForm, the combo items and xmlSettings must be ready before DisplaySettings
        /// sets SelectedIndex, which loads the page from xmlSettings.
        /// </summary>
        public ActionForm(SchedulerActionItem schedulerActionItem, bool addAction)
        {
            InitializeComponent();
            language = LanguageAPI.Instance;
            SchedulerActionItem = schedulerActionItem;
            currentActionSetting = null;
            lastComboboxIndex = -1;

            InitXMLSettings(addAction);
            LoadLanguage(addAction);
            DisplaySettings();
        }

        private void LoadLanguage(bool addAction)
        {
            Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, addAction ? CreateDefaultLanguage.SCHEDULER_ACTIONDIALOG_CAPTION_NEW_ACTION : CreateDefaultLanguage.SCHEDULER_ACTIONDIALOG_CAPTION_EDIT_ACTION);
            labelAction.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_ACTIONDIALOG_ACTION_CAPTION);
            checkBoxActive.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_ACTIONDIALOG_ACTIVE_CAPTION);
            buttonSave.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_ACTIONDIALOG_BUTTON_SAVE);
            buttonCancel.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_ACTIONDIALOG_BUTTON_CANCEL);
            // The combo order is the order of SchedulerActionList.ActionType.
            comboBoxAction.Items.Clear();
            comboBoxAction.Items.Add(SchedulerCommonFunctions.Instance.GetActionText(SchedulerActionList.ActionType.StartServer));
            comboBoxAction.Items.Add(SchedulerCommonFunctions.Instance.GetActionText(SchedulerActionList.ActionType.CloseServer));
        }

        private void InitXMLSettings(bool addAction)
        {
            // One options string per combo index: 0 start server, 1 close server. This keeps each
            // type's settings while the user switches between them.
            xmlSettings = new string[2];
            xmlSettings[0] = new SchedulerActionStartServer().GetXMLData();
            xmlSettings[1] = new SchedulerActionCloseServer().GetXMLData();

            if (!addAction)
            {
                // Editing puts the item's stored options into the slot of its own type, and the
                // other slot keeps fresh defaults. For a close-server item, slot 1 gets its
                // Options and slot 0 holds a new start-server action's XML.
                xmlSettings[(int)schedulerActionItem.Action] = schedulerActionItem.Options;
            }
        }

        private void DisplaySettings()
        {
            comboBoxAction.SelectedIndex = (int)SchedulerActionItem.Action;
            checkBoxActive.Checked = SchedulerActionItem.Active;
        }

        private void LoadExtraActionPage()
        {
            // The settings of the page being replaced go back into the slot of its type.
            if (lastComboboxIndex > -1 && currentActionSetting != null)
            {
                // Example: the user edits the start page (index 0) and then picks close server.
                // Slot 0 receives the edited XML and the close page loads slot 1. Picking start
                // again reloads slot 0 with the edits.
                xmlSettings[lastComboboxIndex] = currentActionSetting.GetSettingsAsXML();
            }
            RemoveActionSettingsPage();
            lastComboboxIndex = comboBoxAction.SelectedIndex;
            switch (comboBoxAction.SelectedIndex)
            {
                case 0:
                    currentActionSetting = new Pages.ActionServerStartPage();
                    break;
                case 1:
                    currentActionSetting = new Pages.ActionServerClosePage();
                    break;
            }
            if (currentActionSetting != null)
            {
                currentActionSetting.SetXMLAsSettings(xmlSettings[comboBoxAction.SelectedIndex]);
                // The page's OnCheckControls only reports later changes, so this call sets the
                // Save button for the state just loaded.
                CurrentActionSetting_OnCheckControls(currentActionSetting.IsOkay());
                currentActionSetting.OnCheckControls += CurrentActionSetting_OnCheckControls;
                LoadActionSettingsPage(currentActionSetting);
            }
        }

        private void CurrentActionSetting_OnCheckControls(bool okay)
        {
            buttonSave.Enabled = okay;
        }

        private void LoadActionSettingsPage(MySchedulerControl page)
        {
            // The page fills the panel's client area and, being anchored on all four sides,
            // resizes with it.
            page.Location = new Point(panelHost.DisplayRectangle.Left, panelHost.DisplayRectangle.Top);
            page.Width = panelHost.DisplayRectangle.Width;
            page.Height = panelHost.DisplayRectangle.Height;
            page.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelHost.Controls.Add(page);
        }

        private void RemoveActionSettingsPage()
        {
            if (currentActionSetting != null)
            {
                // UnloadPage runs while the page is still in the panel, before removal and
                // disposal. The field is then cleared so that later null checks see no page.
                currentActionSetting.UnloadPage();
                panelHost.Controls.Remove(currentActionSetting);
                currentActionSetting.Dispose();
                currentActionSetting = null;
            }
        }

        private void SaveSettings()
        {
            SchedulerActionItem.Active = checkBoxActive.Checked;
            // Only the shown page's settings are saved; edits left in the other type's slot of
            // xmlSettings are dropped.
            SchedulerActionItem.Options = currentActionSetting.GetSettingsAsXML();
            SchedulerActionItem.Action = (SchedulerActionList.ActionType)comboBoxAction.SelectedIndex;
        }

        private void ComboBoxAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadExtraActionPage();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modally shown dialog, and the item stays unchanged.
            DialogResult = DialogResult.Cancel;
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // With no page, or with incomplete input, the click does nothing and the dialog stays
            // open.
            if (currentActionSetting != null && currentActionSetting.IsOkay())
            {
                SaveSettings();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
