/*
 * Edits a daily trigger that repeats every N days. The text box holds N, IsOkay accepts only a
 * whole number above zero, and each edit raises OnCheckControls with that result. SetXMLAsSettings
 * loads the trigger and shows its value, while GetSettingsAsXML writes the box back into the
 * trigger before serializing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValneVex.Common;
using ValneVex.LanguageSupport;

namespace ValneVex.Scheduler.Pages
{
    public class TriggerDailyPage : MySchedulerControl
    {
        private readonly SchedulerDailyTrigger schedulerDailyTrigger;
        private readonly LanguageAPI language;

        private IContainer components;
        private Label labelRepeatEvery;
        private TextBox textBoxEveryXDays;
        private Label labelDays;

        public override event OnCheckControlsHandler OnCheckControls;

        public TriggerDailyPage()
        {
            InitializeComponent();

            language = LanguageAPI.Instance;
            schedulerDailyTrigger = new SchedulerDailyTrigger();

            LoadLanguage();
        }

        public override void UnloadPage()
        {
        }

        public override void ReloadSettings()
        {
            LoadLanguage();
        }

        public override string GetSettingsAsXML()
        {
            SaveSettings();
            return schedulerDailyTrigger.GetXMLData();
        }

        public override void SetXMLAsSettings(string xml)
        {
            schedulerDailyTrigger.SetXMLData(xml);
            DisplaySettings();
        }

        public override bool IsOkay()
        {
            // -1 is the fallback passed to StrToInt, so any entry that yields -1 or 0 fails: "3"
            // passes, "0" fails.
            return ConvertTools.StrToInt(textBoxEveryXDays.Text, -1) > 0;
        }

        private void LoadLanguage()
        {
            labelRepeatEvery.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogDailyEveryCaption");
            // Places the box 5 pixels after the auto-sized label, so captions of any length do not
            // overlap it: a label at Left 15 with Width 71 puts the box at 91.
            textBoxEveryXDays.Left = labelRepeatEvery.Left + labelRepeatEvery.Width + 5;

            labelDays.Text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogDailyDaysCaption");
            labelDays.Left = textBoxEveryXDays.Left + textBoxEveryXDays.Width + 5;
        }

        private void DisplaySettings()
        {
            textBoxEveryXDays.Text = schedulerDailyTrigger.RepeatEveryXDay.ToString();
        }

        private void SaveSettings()
        {
            int days = ConvertTools.StrToInt(textBoxEveryXDays.Text, -1);
            // A value of zero or less is stored as 1, so "0" saves as 1.
            schedulerDailyTrigger.RepeatEveryXDay = days > 0 ? days : 1;
        }

        /// <summary>
        /// The only change handler on this page, so the result is reported again after every
        /// keystroke.
        /// </summary>
        private void textBoxEveryXDays_TextChanged(object sender, EventArgs e)
        {
            OnCheckControls?.Invoke(IsOkay());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelRepeatEvery = new Label();
            this.textBoxEveryXDays = new TextBox();
            this.labelDays = new Label();
            this.SuspendLayout();
            // 
            // labelRepeatEvery
            // 
            this.labelRepeatEvery.AutoSize = true;
            this.labelRepeatEvery.Location = new Point(15, 29);
            this.labelRepeatEvery.Name = "labelRepeatEvery";
            this.labelRepeatEvery.Size = new Size(71, 13);
            this.labelRepeatEvery.TabIndex = 0;
            this.labelRepeatEvery.Text = "Repeat every";
            // 
            // textBoxEveryXDays
            // 
            this.textBoxEveryXDays.Location = new Point(102, 26);
            this.textBoxEveryXDays.Name = "textBoxEveryXDays";
            this.textBoxEveryXDays.Size = new Size(33, 20);
            this.textBoxEveryXDays.TabIndex = 1;
            this.textBoxEveryXDays.TextChanged += new EventHandler(this.textBoxEveryXDays_TextChanged);
            // 
            // labelDays
            // 
            this.labelDays.AutoSize = true;
            this.labelDays.Location = new Point(158, 29);
            this.labelDays.Name = "labelDays";
            this.labelDays.Size = new Size(29, 13);
            this.labelDays.TabIndex = 2;
            this.labelDays.Text = "days";
            // 
            // TriggerDailyPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelDays);
            this.Controls.Add(this.textBoxEveryXDays);
            this.Controls.Add(this.labelRepeatEvery);
            this.Name = "TriggerDailyPage";
            this.Size = new Size(645, 344);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
