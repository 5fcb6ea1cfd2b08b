using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.LanguageSupport;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValneVex.Pages
{
    /// <summary>
    /// Edits the event actions of one flight plan, kept in the flight plan's .dshsettings file.
    /// Each row is one event -> action pair; the settings of the chosen action are edited on its
    /// settings page, shown in panelSettings.
    /// </summary>
    public partial class TaskEditorPage : MyUserControl
    {
        #region Members
        private readonly LanguageAPI language = LanguageAPI.Instance;
        private readonly DSHTaskSettingsFile dshSettingsFile;
        /// <summary>
        /// Only used for the event declarations and their captions; it is never fed with lines.
        /// </summary>
        private readonly EventList eventList;
        private readonly EventActions eventActions;
        /// <summary>
        /// The rows being edited, parallel to the rows of listViewInteract. They go into the file
        /// only on Save.
        /// </summary>
        private readonly List<InteractItem> items;
        /// <summary>
        /// Parallel to the entries of comboBoxAction, which are rebuilt for every row.
        /// </summary>
        private readonly List<EventActionItem.EventActionType> comboActions;
        /// <summary>
        /// The settings page shown for the row editedRow; null for an action without a page.
        /// </summary>
        private MySettingsControl settingsPage;
        private int editedRow;
        /// <summary>
        /// True while the code fills the combos, so their handlers do not change the row.
        /// </summary>
        private bool loading;
        #endregion

        #region Construct and Destruct
        public TaskEditorPage(TaskItem taskItem)
        {
            InitializeComponent();
            LoadLanguage();

            eventList = new EventList(null, null);
            eventActions = new EventActions();
            comboActions = new List<EventActionItem.EventActionType>();
            editedRow = -1;
            loading = false;

            // The settings file sits beside the flight plan, e.g. Task1.fpl -> Task1.dshsettings.
            dshSettingsFile = new DSHTaskSettingsFile(taskItem.Filename);
            items = new List<InteractItem>();
            foreach (InteractItem item in dshSettingsFile.InteractList)
            {
                items.Add(item.Clone());
            }

            FillEvents();
            FillRows();
            if (listViewInteract.Items.Count > 0)
            {
                listViewInteract.Items[0].Selected = true;
            }
            else
            {
                EnableEditing(false);
            }
        }
        #endregion

        #region Overrides
        public override void UnloadPage()
        {
            RemoveSettingsPage();
        }

        public override void ReloadSettings() { }
        public override void StartLoading() { }
        public override void StopLoading() { }
        public override event OnUserControlClosedHandler OnUserControlClosed;
        #endregion

        #region Language
        private void LoadLanguage()
        {
            labelEvents.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, CreateDefaultLanguage.INTERACTING_LABEL_EVENTS);
            listViewInteract.Columns[0].Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, CreateDefaultLanguage.INTERACTING_COLUMN_EVENT);
            listViewInteract.Columns[1].Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, CreateDefaultLanguage.INTERACTING_COLUMN_ACTION);
            labelEvent.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, CreateDefaultLanguage.INTERACTING_LABEL_EVENT);
            labelAction.Text = language.GetText(CreateDefaultLanguage.SECTION_CONDOR_INTERACTING, CreateDefaultLanguage.INTERACTING_LABEL_ACTION);
            // The interacting section has no texts for these buttons; the scheduler's and the task
            // editor's texts are used.
            buttonAdd.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_TASKS_BUTTON_ADD_CAPTION);
            buttonRemove.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_TASKS_BUTTON_REMOVE_CAPTION);
            buttonSave.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_ACTIONDIALOG_BUTTON_SAVE);
            buttonClose.Text = language.GetText(CreateDefaultLanguage.SECTION_TASKEDITOR, CreateDefaultLanguage.TASKEDITOR_BUTTON_CLOSE);
        }
        #endregion

        #region Rows
        /// <summary>
        /// The event combo holds every declared event, in the order of eventList.Items.
        /// </summary>
        private void FillEvents()
        {
            comboBoxEvent.Items.Clear();
            foreach (EventDeclaration eventDeclaration in eventList.Items)
            {
                comboBoxEvent.Items.Add(eventDeclaration.Name);
            }
        }

        private void FillRows()
        {
            listViewInteract.Items.Clear();
            foreach (InteractItem item in items)
            {
                listViewInteract.Items.Add(new ListViewItem(new string[] { GetEventCaption(item.Event), GetActionCaption(item.Action) }));
            }
        }

        private void RefreshRow(int row)
        {
            listViewInteract.Items[row].SubItems[0].Text = GetEventCaption(items[row].Event);
            listViewInteract.Items[row].SubItems[1].Text = GetActionCaption(items[row].Action);
        }

        private string GetEventCaption(EventDeclaration.EventType eventType)
        {
            EventDeclaration eventDeclaration = eventList.GetEventDeclaration(eventType);
            return eventDeclaration != null ? eventDeclaration.Name : eventType.ToString();
        }

        private string GetActionCaption(EventActionItem.EventActionType actionType)
        {
            EventActionItem eventActionItem = eventActions.GetEventAction(actionType);
            return eventActionItem != null ? eventActionItem.Name : actionType.ToString();
        }

        /// <summary>
        /// Shows the row in the combos and its settings page. The action combo offers the enabled
        /// actions, plus the row's own action when the file holds one that is not enabled.
        /// </summary>
        private void ShowRow(int row)
        {
            editedRow = row;
            loading = true;

            comboBoxEvent.SelectedIndex = eventList.GetEventDeclarationIndex(items[row].Event);

            comboActions.Clear();
            comboBoxAction.Items.Clear();
            foreach (EventActionItem eventActionItem in eventActions.Items)
            {
                if (eventActionItem.Enabled || eventActionItem.EventAction == items[row].Action)
                {
                    comboActions.Add(eventActionItem.EventAction);
                    comboBoxAction.Items.Add(eventActionItem.Name);
                }
            }
            comboBoxAction.SelectedIndex = comboActions.IndexOf(items[row].Action);

            loading = false;

            EnableEditing(true);
            ShowSettingsPage();
        }

        private void EnableEditing(bool enabled)
        {
            comboBoxEvent.Enabled = enabled;
            comboBoxAction.Enabled = enabled;
            buttonRemove.Enabled = enabled;
        }
        #endregion

        #region Settings page
        /// <summary>
        /// Creates the settings page of the edited row's action. A URL action has no page, its
        /// settings stay as the file holds them.
        /// </summary>
        private void ShowSettingsPage()
        {
            RemoveSettingsPage();

            InteractItem item = items[editedRow];
            bool withRepeat = item.Event == EventDeclaration.EventType.RepeatingEvent;

            switch (item.Action)
            {
                case EventActionItem.EventActionType.Say:
                    settingsPage = new SettingsEventSayTextPage(item.Settings, item.Event, withRepeat);
                    break;
                case EventActionItem.EventActionType.StartFile:
                    settingsPage = new SettingsEventLokalFilePage(item.Settings, withRepeat);
                    break;
                case EventActionItem.EventActionType.Taskinfo:
                    settingsPage = new SettingsEventSayTaskinfoPage(item.Settings, withRepeat);
                    break;
            }

            if (settingsPage != null)
            {
                settingsPage.Dock = DockStyle.Fill;
                panelSettings.Controls.Add(settingsPage);
            }
        }

        /// <summary>
        /// Reads the shown page back into its row.
        /// </summary>
        private void StoreSettings()
        {
            if (settingsPage != null && editedRow > -1 && editedRow < items.Count)
            {
                items[editedRow].Settings = settingsPage.GetSettingsAsXML();
            }
        }

        private void RemoveSettingsPage()
        {
            if (settingsPage != null)
            {
                settingsPage.UnloadPage();
                panelSettings.Controls.Remove(settingsPage);
                settingsPage.Dispose();
                settingsPage = null;
            }
        }
        #endregion

        #region Save
        /// <summary>
        /// Only InteractList is changed; every other setting of the file is written back as it
        /// was read. Without rows the variable leaves the file.
        /// </summary>
        private void Save()
        {
            StoreSettings();

            List<InteractItem> interactList = new List<InteractItem>();
            foreach (InteractItem item in items)
            {
                interactList.Add(item.Clone());
            }
            dshSettingsFile.InteractList = interactList;

            if (interactList.Count > 0)
            {
                dshSettingsFile.Add("InteractList");
            }
            else
            {
                dshSettingsFile.Remove("InteractList");
            }
            dshSettingsFile.Save();
        }
        #endregion

        #region Events
        private void listViewInteract_SelectedIndexChanged(object sender, EventArgs e)
        {
            StoreSettings();
            if (listViewInteract.SelectedIndices.Count > 0)
            {
                ShowRow(listViewInteract.SelectedIndices[0]);
            }
            else
            {
                RemoveSettingsPage();
                editedRow = -1;
                EnableEditing(false);
            }
        }

        /// <summary>
        /// The settings are kept; the page is built again, because its variables and the repeat
        /// interval depend on the event.
        /// </summary>
        private void comboBoxEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading && editedRow > -1 && comboBoxEvent.SelectedIndex > -1)
            {
                StoreSettings();
                items[editedRow].Event = eventList.Items[comboBoxEvent.SelectedIndex].Event;
                RefreshRow(editedRow);
                ShowSettingsPage();
            }
        }

        /// <summary>
        /// Settings of one action do not fit another, so a new action starts with empty settings.
        /// </summary>
        private void comboBoxAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading && editedRow > -1 && comboBoxAction.SelectedIndex > -1
                && items[editedRow].Action != comboActions[comboBoxAction.SelectedIndex])
            {
                items[editedRow].Action = comboActions[comboBoxAction.SelectedIndex];
                items[editedRow].Settings = string.Empty;
                RefreshRow(editedRow);
                ShowSettingsPage();
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            StoreSettings();
            InteractItem item = new InteractItem();
            items.Add(item);
            listViewInteract.Items.Add(new ListViewItem(new string[] { GetEventCaption(item.Event), GetActionCaption(item.Action) }));
            listViewInteract.SelectedItems.Clear();
            listViewInteract.Items[items.Count - 1].Selected = true;
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (editedRow > -1)
            {
                int row = editedRow;
                RemoveSettingsPage();
                editedRow = -1;
                items.RemoveAt(row);
                listViewInteract.Items.RemoveAt(row);
                if (items.Count > 0)
                {
                    listViewInteract.SelectedItems.Clear();
                    listViewInteract.Items[Math.Min(row, items.Count - 1)].Selected = true;
                }
                else
                {
                    EnableEditing(false);
                }
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            UnloadPage();
            OnUserControlClosed?.Invoke();
        }
        #endregion
    }
}
