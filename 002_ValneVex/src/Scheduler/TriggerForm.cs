/*
 * Edits one scheduler trigger in a modal dialog. The user picks one of four trigger kinds, a
 * matching settings page is hosted in panelHost, and a start date, a start time and an active flag
 * are collected. xmlSettings keeps one XML string per kind, so switching kinds back and forth
 * keeps each page's edits. The constructor must run InitXMLSettings before DisplaySettings,
 * because setting the combo box index raises SelectedIndexChanged, which reads xmlSettings to fill
 * the new page. On Save, and only when the current page reports IsOkay, the values are written
 * back into the SchedulerTriggerItem given to the constructor.
 */
using ValneVex.Common;
using ValneVex.LanguageSupport;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValneVex.Scheduler
{
    public partial class TriggerForm : Form
    {
        private readonly LanguageAPI language;
        private SchedulerTriggerItem schedulerTriggerItem;
        private MySchedulerControl currentTriggerSetting;
        /// <summary>
        /// One XML string per combo index, in the order 0 one-time, 1 daily, 2 weekly, 3 monthly;
        /// the same order LoadLanguage adds the combo items in.
        /// </summary>
        private string[] xmlSettings;
        /// <summary>
        /// Index of the page currently shown, so its XML can be stored back before switching; -1
        /// means no page has been loaded yet.
        /// </summary>
        private int lastComboboxIndex;

        public SchedulerTriggerItem SchedulerTriggerItem { get => schedulerTriggerItem; set => schedulerTriggerItem = value; }

        /// <summary>
        /// addTrigger selects the dialog caption and decides whether the item's existing Options
        /// replace the default for its kind.
        /// </summary>
        public TriggerForm(SchedulerTriggerItem schedulerTriggerItem, bool addTrigger)
        {
            InitializeComponent();
            language = LanguageAPI.Instance;
            SchedulerTriggerItem = schedulerTriggerItem;
            currentTriggerSetting = null;
            lastComboboxIndex = -1;

            InitXMLSettings(addTrigger);
            LoadLanguage(addTrigger);
            DisplaySettings();
        }

        private void LoadLanguage(bool newTrigger)
        {
            Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, newTrigger ? "TriggerDialogCaptionNewTrigger" : "TriggerDialogCaptionEditTrigger");
            labelTrigger.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogTriggerCaption");
            labelStart.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogStartCaption");
            checkBoxActive.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogActiveCaption");
            buttonSave.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogButtonSave");
            buttonCancel.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogButtonCancel");
            // Items must be added in the index order used by the switches in InitXMLSettings,
            // DisplaySettings and LoadExtraTriggerPage, and by the cast in SaveSettings.
            comboBoxTrigger.Items.Clear();
            comboBoxTrigger.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogOntimeCaption"));
            comboBoxTrigger.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogDailyCaption"));
            comboBoxTrigger.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogWeeklyCaption"));
            comboBoxTrigger.Items.Add(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyCaption"));

            // The UTC hint is shown only when the user setting UseUTC is on; otherwise the label
            // stays empty.
            labelUTC.Text = Programsettings.Settings.Instance.User.UseUTC ? language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "SchedulerUsingUTC") : string.Empty;
        }

        /// <summary>
        /// Builds default XML for all four kinds from the item's StartTime. For example, a start on
        /// 14 March gives a monthly default with Months[2] and Days[13] set, and a weekly default
        /// with that start's weekday set.
        /// </summary>
        private void InitXMLSettings(bool newTrigger)
        {
            xmlSettings = new string[4];

            SchedulerOneTimeTrigger oneTimeTrigger = new SchedulerOneTimeTrigger();
            xmlSettings[0] = oneTimeTrigger.GetXMLData();

            SchedulerDailyTrigger dailyTrigger = new SchedulerDailyTrigger
            {
                RepeatEveryXDay = 1
            };
            xmlSettings[1] = dailyTrigger.GetXMLData();

            SchedulerWeeklyTrigger weeklyTrigger = new SchedulerWeeklyTrigger
            {
                RepeatEveryXWeek = 1
            };
            weeklyTrigger.WeekDays[ConvertTools.ConvertWeekday(schedulerTriggerItem.StartTime.DayOfWeek)] = true;
            xmlSettings[2] = weeklyTrigger.GetXMLData();

            SchedulerMonthlyTrigger monthlyTrigger = new SchedulerMonthlyTrigger();
            monthlyTrigger.Months[schedulerTriggerItem.StartTime.Month - 1] = true;
            monthlyTrigger.UseEvery = false;
            monthlyTrigger.Days[schedulerTriggerItem.StartTime.Day - 1] = true;
            xmlSettings[3] = monthlyTrigger.GetXMLData();

            // When editing, only the slot of the item's current kind takes its saved Options; the
            // other three keep the defaults.
            if (!newTrigger)
            {
                // Starts at 0, so a Trigger value not matched below overwrites the one-time slot.
                int index = 0;
                switch (schedulerTriggerItem.Trigger)
                {
                    case TriggerType.OneTime:
                        index = 0;
                        break;
                    case TriggerType.Daily:
                        index = 1;
                        break;
                    case TriggerType.Weekly:
                        index = 2;
                        break;
                    case TriggerType.Monthly:
                        index = 3;
                        break;
                }
                xmlSettings[index] = schedulerTriggerItem.Options;
            }
        }

        private void DisplaySettings()
        {
            // Stays -1 for an unmatched Trigger, which leaves the combo without a selection, so no
            // page is created.
            int index = -1;

            switch (SchedulerTriggerItem.Trigger)
            {
                case TriggerType.OneTime:
                    index = 0;
                    break;
                case TriggerType.Daily:
                    index = 1;
                    break;
                case TriggerType.Weekly:
                    index = 2;
                    break;
                case TriggerType.Monthly:
                    index = 3;
                    break;
            }
            // Raises SelectedIndexChanged, which builds and hosts the page through
            // LoadExtraTriggerPage.
            comboBoxTrigger.SelectedIndex = index;

            // StartTime is stored in UTC and shown as local time unless UseUTC is set;
            // SaveSettings applies the reverse conversion.
            DateTime startTime = Programsettings.Settings.Instance.User.UseUTC ? SchedulerTriggerItem.StartTime : HelperFunctions.DateTimeToLocal(SchedulerTriggerItem.StartTime);
            // Both pickers receive the same value: one shows its date part, the other its time
            // part.
            dateTimePickerStartdate.Value = startTime;
            dateTimePickerStarttime.Value = startTime;
            checkBoxActive.Checked = SchedulerTriggerItem.Active;
        }

        /// <summary>
        /// Saves the outgoing page's XML into its slot, disposes that page, then creates the page
        /// for the new index and fills it from that index's slot.
        /// </summary>
        private void LoadExtraTriggerPage()
        {
            if (lastComboboxIndex > -1 && currentTriggerSetting != null)
            {
                xmlSettings[lastComboboxIndex] = currentTriggerSetting.GetSettingsAsXML();
            }
            RemoveTriggerSettingsPage();
            lastComboboxIndex = comboBoxTrigger.SelectedIndex;
            switch (comboBoxTrigger.SelectedIndex)
            {
                case 0:
                    currentTriggerSetting = new Pages.TriggerOneTimePage();
                    break;
                case 1:
                    currentTriggerSetting = new Pages.TriggerDailyPage();
                    break;
                case 2:
                    currentTriggerSetting = new Pages.TriggerWeeklyPage();
                    break;
                case 3:
                    currentTriggerSetting = new Pages.TriggerMonthlyPage();
                    break;
            }
            if (currentTriggerSetting != null)
            {
                SchedulerTriggerItem.Options = xmlSettings[comboBoxTrigger.SelectedIndex];
                currentTriggerSetting.SetXMLAsSettings(SchedulerTriggerItem.Options);
                // The Save button state is set from the new page once, before subscribing to its
                // later OnCheckControls changes.
                CurrentTriggerSetting_OnCheckControls(currentTriggerSetting.IsOkay());
                currentTriggerSetting.OnCheckControls += CurrentTriggerSetting_OnCheckControls;
                LoadTriggerSettingsPage(currentTriggerSetting);
            }
        }

        private void CurrentTriggerSetting_OnCheckControls(bool okay)
        {
            buttonSave.Enabled = okay;
        }

        private void LoadTriggerSettingsPage(MySchedulerControl page)
        {
            // The page fills panelHost's display area and is anchored on all sides, so it resizes
            // with the panel.
            page.Location = new Point(panelHost.DisplayRectangle.Left, panelHost.DisplayRectangle.Top);
            page.Width = panelHost.DisplayRectangle.Width;
            page.Height = panelHost.DisplayRectangle.Height;
            page.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelHost.Controls.Add(page);
        }

        /// <summary>
        /// The field is set to null here, so LoadExtraTriggerPage will not read XML from a disposed
        /// page.
        /// </summary>
        private void RemoveTriggerSettingsPage()
        {
            if (currentTriggerSetting != null)
            {
                currentTriggerSetting.UnloadPage();
                panelHost.Controls.Remove(currentTriggerSetting);
                currentTriggerSetting.Dispose();
                currentTriggerSetting = null;
            }
        }

        /// <summary>
        /// Needs currentTriggerSetting to be non-null; ButtonSave_Click checks this before calling.
        /// </summary>
        private void SaveSettings()
        {
            DateTime date = dateTimePickerStartdate.Value;
            DateTime time = dateTimePickerStarttime.Value;
            // The year, month and day come from the date picker, and the hour, minute and second
            // from the time picker. Milliseconds are dropped. Both are combined before the start
            // is converted to UTC.
            DateTime start = new DateTime(date.Year, date.Month, date.Day, time.Hour, time.Minute, time.Second);
            // With UseUTC on, the entered value is already UTC; for example, a time picker showing
            // 08:30:15.250 is stored as 08:30:15.
            SchedulerTriggerItem.StartTime = Programsettings.Settings.Instance.User.UseUTC ? start : HelperFunctions.DateTimeToUTC(start);
            SchedulerTriggerItem.Active = checkBoxActive.Checked;
            SchedulerTriggerItem.Options = currentTriggerSetting.GetSettingsAsXML();
            // A direct cast, so the combo index order must match TriggerType's numeric values,
            // unlike DisplaySettings, which maps them through a switch.
            SchedulerTriggerItem.Trigger = (TriggerType)comboBoxTrigger.SelectedIndex;
        }

        private void ComboBoxTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadExtraTriggerPage();
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it.
            DialogResult = DialogResult.Cancel;
        }

        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Does nothing while the page is not okay; OnCheckControls normally keeps the button
            // disabled in that case.
            if(currentTriggerSetting != null && currentTriggerSetting.IsOkay())
            {
                SaveSettings();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
