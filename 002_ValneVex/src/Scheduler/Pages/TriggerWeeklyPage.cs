/*
 * Edits a weekly trigger: a repeat interval in weeks typed into a text box, and seven weekday
 * check boxes from Monday to Sunday. SetXMLAsSettings loads XML into a SchedulerWeeklyTrigger and
 * shows it, GetSettingsAsXML writes the controls back before serialising, and each text or check
 * change reports IsOkay through OnCheckControls. LoadLanguage sets the captions and then places
 * the text box and the trailing label after the translated leading label, so the layout follows
 * caption widths.
 */
using System;
using System.Windows.Forms;
using ValneVex.Common;
using ValneVex.LanguageSupport;

namespace ValneVex.Scheduler.Pages
{
    public partial class TriggerWeeklyPage : MySchedulerControl
    {
        private LanguageAPI language;
        private SchedulerWeeklyTrigger schedulerWeeklyTrigger;

        public TriggerWeeklyPage()
        {
            InitializeComponent();
            this.language = LanguageSupport.LanguageAPI.Instance;
            this.schedulerWeeklyTrigger = new SchedulerWeeklyTrigger();
            this.LoadLanguage();
        }

        public override event OnCheckControlsHandler OnCheckControls;

        public override void UnloadPage()
        {
        }

        public override void ReloadSettings()
        {
            this.LoadLanguage();
        }

        public override string GetSettingsAsXML()
        {
            // Controls are copied into the trigger first so the XML reflects what is shown now.
            this.SaveSettings();
            return this.schedulerWeeklyTrigger.GetXMLData();
        }

        public override void SetXMLAsSettings(string xml)
        {
            this.schedulerWeeklyTrigger.SetXMLData(xml);
            this.DisplaySettings();
        }

        /// <summary>
        /// Requires an interval above zero and at least one checked day; "2" with Monday checked
        /// passes, while "0" fails whatever days are checked.
        /// </summary>
        public override bool IsOkay()
        {
            return (ConvertTools.StrToInt(this.textBoxEverXWeeks.Text, -1) > 0) &&
                   (this.checkBoxMonday.Checked ||
                    this.checkBoxThuesday.Checked ||
                    this.checkBoxWednesday.Checked ||
                    this.checkBoxThursday.Checked ||
                    this.checkBoxFriday.Checked ||
                    this.checkBoxSaturday.Checked ||
                    this.checkBoxSunday.Checked);
        }

        private void LoadLanguage()
        {
            this.labelEveryXWeek.Text = this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogWeeklyEveryCaption");
            this.labelWeekRepeatOn.Text = this.language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogWeeklyWeeksRepeatOnCaption");
            this.checkBoxMonday.Text = this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonMondayCaption");
            this.checkBoxThuesday.Text = this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonThuesdayCaption");
            this.checkBoxWednesday.Text = this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonWednesdayCaption");
            this.checkBoxThursday.Text = this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonThursdayCaption");
            this.checkBoxFriday.Text = this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonFridayCaption");
            this.checkBoxSaturday.Text = this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonSaturdayCaption");
            this.checkBoxSunday.Text = this.language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonSundayCaption");

            // Uses the leading label's width after its new text is set, with a 5-pixel gap. With
            // the designer values (Left 17, width 34), the box moves to 56 and, at width 40, the
            // trailing label moves to 101.
            this.textBoxEverXWeeks.Left = this.labelEveryXWeek.Left + this.labelEveryXWeek.Width + 5;
            this.labelWeekRepeatOn.Left = this.textBoxEverXWeeks.Left + this.textBoxEverXWeeks.Width + 5;
        }

        private void DisplaySettings()
        {
            this.textBoxEverXWeeks.Text = this.schedulerWeeklyTrigger.RepeatEveryXWeek.ToString();
            // Only an array of exactly seven entries is shown; otherwise the check boxes keep
            // their previous states.
            if (this.schedulerWeeklyTrigger.WeekDays.Length == 7)
            {
                this.checkBoxMonday.Checked = this.schedulerWeeklyTrigger.WeekDays[0];
                this.checkBoxThuesday.Checked = this.schedulerWeeklyTrigger.WeekDays[1];
                this.checkBoxWednesday.Checked = this.schedulerWeeklyTrigger.WeekDays[2];
                this.checkBoxThursday.Checked = this.schedulerWeeklyTrigger.WeekDays[3];
                this.checkBoxFriday.Checked = this.schedulerWeeklyTrigger.WeekDays[4];
                this.checkBoxSaturday.Checked = this.schedulerWeeklyTrigger.WeekDays[5];
                this.checkBoxSunday.Checked = this.schedulerWeeklyTrigger.WeekDays[6];
            }
        }

        private void SaveSettings()
        {
            // An interval that is not above zero is saved as 1, e.g. "0" becomes 1 and "3" stays
            // 3.
            int repeat = ConvertTools.StrToInt(this.textBoxEverXWeeks.Text, -1);
            this.schedulerWeeklyTrigger.RepeatEveryXWeek = (repeat > 0) ? repeat : 1;
            // The same length guard applies; without seven entries, the weekday choices are not
            // stored.
            if (this.schedulerWeeklyTrigger.WeekDays.Length == 7)
            {
                this.schedulerWeeklyTrigger.WeekDays[0] = this.checkBoxMonday.Checked;
                this.schedulerWeeklyTrigger.WeekDays[1] = this.checkBoxThuesday.Checked;
                this.schedulerWeeklyTrigger.WeekDays[2] = this.checkBoxWednesday.Checked;
                this.schedulerWeeklyTrigger.WeekDays[3] = this.checkBoxThursday.Checked;
                this.schedulerWeeklyTrigger.WeekDays[4] = this.checkBoxFriday.Checked;
                this.schedulerWeeklyTrigger.WeekDays[5] = this.checkBoxSaturday.Checked;
                this.schedulerWeeklyTrigger.WeekDays[6] = this.checkBoxSunday.Checked;
            }
        }

        /// <summary>
        /// Unlike the monthly page, no controls are enabled or disabled here; it only reports
        /// validity when a handler is attached.
        /// </summary>
        private void CheckControls()
        {
            if (this.OnCheckControls != null)
            {
                this.OnCheckControls(this.IsOkay());
            }
        }

        /// <summary>
        /// Shared by all seven weekday check boxes.
        /// </summary>
        private void checkBoxWeekday_CheckedChanged(object sender, EventArgs e)
        {
            this.CheckControls();
        }

        /// <summary>
        /// Raised on every edit, so validity is reported after each keystroke.
        /// </summary>
        private void textBoxEverXWeeks_TextChanged(object sender, EventArgs e)
        {
            this.CheckControls();
        }
    }
}
