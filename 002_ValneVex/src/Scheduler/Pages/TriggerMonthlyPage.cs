/*
 * Edits a monthly trigger. Months are always chosen, plus either days of the month (1 to 31 and a
 * last-day entry) or occurrences (first to fourth and last) combined with weekdays.
 * SetXMLAsSettings loads XML into the SchedulerMonthlyTrigger and copies its arrays into the check
 * lists, while GetSettingsAsXML copies the controls back into the trigger before serialising it.
 * Each radio or list change runs CheckControls, which enables the lists of the chosen mode and
 * reports IsOkay through OnCheckControls. Both copies address list items by position, so
 * LoadLanguage must have filled the lists first.
 */
using System;
using System.Windows.Forms;
using ValneVex.Common;
using ValneVex.LanguageSupport;

namespace ValneVex.Scheduler.Pages
{
    public partial class TriggerMonthlyPage : MySchedulerControl
    {
        /// <summary>
        /// Array positions match list item positions: Months 0..11, Days 0..31, Every 0..4 and
        /// WeekDays 0..6, as the copy loops below index them.
        /// </summary>
        private SchedulerMonthlyTrigger schedulerMonthlyTrigger;
        private LanguageAPI language;

        public TriggerMonthlyPage()
        {
            InitializeComponent();
            this.language = LanguageSupport.LanguageAPI.Instance;
            // A fresh trigger lets GetSettingsAsXML work even if SetXMLAsSettings is never called.
            this.schedulerMonthlyTrigger = new SchedulerMonthlyTrigger();
            this.LoadLanguage();
            // No handler can be attached yet, so this call only sets enable states; the designer
            // checks neither radio button, so all three lists start disabled.
            this.CheckControls();
        }

        public override event OnCheckControlsHandler OnCheckControls;

        public override void UnloadPage()
        {
        }

        /// <summary>
        /// LoadLanguage clears and refills every list, so the check marks on screen are lost, while
        /// the trigger keeps its last loaded or saved values.
        /// </summary>
        public override void ReloadSettings()
        {
            this.LoadLanguage();
        }

        public override string GetSettingsAsXML()
        {
            // Controls are copied into the trigger first so the XML reflects what is shown now.
            this.SaveSettings();
            return this.schedulerMonthlyTrigger.GetXMLData();
        }

        public override void SetXMLAsSettings(string xml)
        {
            this.schedulerMonthlyTrigger.SetXMLData(xml);
            // Setting the radio buttons in DisplaySettings raises CheckedChanged, which refreshes
            // enable states and validity.
            this.DisplaySettings();
        }

        /// <summary>
        /// Validity is read from the controls, not the trigger. For example, "On" with Second and
        /// Friday checked but no month checked returns false.
        /// </summary>
        public override bool IsOkay()
        {
            bool okay = false;
            // At least one month is needed. In "On" mode at least one occurrence and one weekday
            // are needed too, otherwise at least one day.
            if (this.radioButtonOn.Checked)
            {
                // In "On" mode, any checked days are ignored.
                okay = this.IsAtLeastOneChecked(this.checkedListBoxEvery) && this.IsAtLeastOneChecked(this.checkedListBoxWeekdays);
            }
            else
            {
                okay = this.IsAtLeastOneChecked(this.checkedListBoxDays);
            }
            return okay && this.IsAtLeastOneChecked(this.checkedListBoxMonths);
        }

        /// <summary>
        /// Stops at the first checked item; an empty list or one with nothing checked returns
        /// false.
        /// </summary>
        private bool IsAtLeastOneChecked(CheckedListBox checkedListBox)
        {
            bool okay = false;
            for (int index = 0; index < checkedListBox.Items.Count; index++)
            {
                if (checkedListBox.GetItemChecked(index) == true)
                {
                    okay = true;
                    break;
                }
            }
            return okay;
        }

        private void LoadLanguage()
        {
            this.labelMonths.Text = this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyMonthsCaption");
            this.radioButtonDays.Text = this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyDaysCaption");
            this.radioButtonOn.Text = this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyOnCaption");

            this.checkedListBoxMonths.Items.Clear();
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonJanuaryCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonFebruaryCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonMarchCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonAprilCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonMayCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonJuneCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonJulyCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonAugustCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonSeptemberCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonOctoberCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonNovemberCaption"));
            this.checkedListBoxMonths.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonDecemberCaption"));

            this.checkedListBoxDays.Items.Clear();
            // Numbers 1 to 31 fill indexes 0 to 30, and the last-day entry below becomes index 31,
            // giving the 32 items the Days loops expect.
            for (int index = 1; index < 32; index++)
            {
                this.checkedListBoxDays.Items.Add(index.ToString());
            }
            this.checkedListBoxDays.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyLastDayCaption"));

            this.checkedListBoxEvery.Items.Clear();
            // Index order is first, second, third, fourth, last (0 to 4), matching Every.
            this.checkedListBoxEvery.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyFirstCaption"));
            this.checkedListBoxEvery.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlySecondCaption"));
            this.checkedListBoxEvery.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyThirdCaption"));
            this.checkedListBoxEvery.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyFourthCaption"));
            this.checkedListBoxEvery.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyLastCaption"));

            this.checkedListBoxWeekdays.Items.Clear();
            // Index 0 is Monday and index 6 is Sunday, matching WeekDays.
            this.checkedListBoxWeekdays.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonMondayCaption"));
            this.checkedListBoxWeekdays.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonThuesdayCaption"));
            this.checkedListBoxWeekdays.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonWednesdayCaption"));
            this.checkedListBoxWeekdays.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonThursdayCaption"));
            this.checkedListBoxWeekdays.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonFridayCaption"));
            this.checkedListBoxWeekdays.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonSaturdayCaption"));
            this.checkedListBoxWeekdays.Items.Add(this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonSundayCaption"));
        }

        private void DisplaySettings()
        {
            for (int index = 0; index < 12; index++)
            {
                this.checkedListBoxMonths.SetItemChecked(index, this.schedulerMonthlyTrigger.Months[index]);
            }

            // Exactly one radio button is set, so the page always shows one mode after loading.
            this.radioButtonDays.Checked = !this.schedulerMonthlyTrigger.UseEvery;
            this.radioButtonOn.Checked = this.schedulerMonthlyTrigger.UseEvery;

            // Index 31 is the last-day entry.
            for (int index = 0; index < 32; index++)
            {
                this.checkedListBoxDays.SetItemChecked(index, this.schedulerMonthlyTrigger.Days[index]);
            }

            for (int index = 0; index < 5; index++)
            {
                this.checkedListBoxEvery.SetItemChecked(index, this.schedulerMonthlyTrigger.Every[index]);
            }

            for (int index = 0; index < 7; index++)
            {
                this.checkedListBoxWeekdays.SetItemChecked(index, this.schedulerMonthlyTrigger.WeekDays[index]);
            }
        }

        private void SaveSettings()
        {
            for (int index = 0; index < 12; index++)
            {
                this.schedulerMonthlyTrigger.Months[index] = this.checkedListBoxMonths.GetItemChecked(index);
            }

            // If neither radio button is checked, as on a fresh page, UseEvery becomes false and
            // the days mode is stored.
            this.schedulerMonthlyTrigger.UseEvery = this.radioButtonOn.Checked;

            for (int index = 0; index < 32; index++)
            {
                // The arrays of the inactive mode are stored as all false, so only the chosen
                // mode's selection reaches the XML; in "On" mode with day 5 still checked, Days[4]
                // is saved as false.
                this.schedulerMonthlyTrigger.Days[index] = this.schedulerMonthlyTrigger.UseEvery ? false : this.checkedListBoxDays.GetItemChecked(index);
            }

            for (int index = 0; index < 5; index++)
            {
                this.schedulerMonthlyTrigger.Every[index] = this.schedulerMonthlyTrigger.UseEvery ? this.checkedListBoxEvery.GetItemChecked(index) : false;
            }

            for (int index = 0; index < 7; index++)
            {
                this.schedulerMonthlyTrigger.WeekDays[index] = this.schedulerMonthlyTrigger.UseEvery ? this.checkedListBoxWeekdays.GetItemChecked(index) : false;
            }
        }

        /// <summary>
        /// Only the lists of the active mode accept input; the months list stays enabled in both
        /// modes.
        /// </summary>
        private void CheckControls()
        {
            this.checkedListBoxDays.Enabled = this.radioButtonDays.Checked;
            this.checkedListBoxEvery.Enabled = this.radioButtonOn.Checked;
            this.checkedListBoxWeekdays.Enabled = this.radioButtonOn.Checked;
            // The event is null while nothing has subscribed.
            if (this.OnCheckControls != null)
            {
                this.OnCheckControls(this.IsOkay());
            }
        }

        /// <summary>
        /// Switching mode raises CheckedChanged on both radio buttons, so CheckControls runs twice
        /// per switch.
        /// </summary>
        private void radioButtonOn_CheckedChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void radioButtonDays_CheckedChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        /// <summary>
        /// With CheckOnClick, a click both selects and toggles an item, so selection changes serve
        /// as the trigger for re-validation.
        /// </summary>
        private void checkedListBoxMonths_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void checkedListBoxDays_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void checkedListBoxEvery_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckControls();
        }

        private void checkedListBoxWeekdays_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckControls();
        }
    }
}
