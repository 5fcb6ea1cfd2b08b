using ValneVex.Common;

namespace ValneVex.Scheduler.Pages
{
    /// <summary>
    /// Trigger page for a one-time trigger. The trigger runs once at the start time chosen in
    /// TriggerForm, so it has no settings of its own and is always okay.
    /// </summary>
    public partial class TriggerOneTimePage : MySchedulerControl
    {
        private readonly SchedulerOneTimeTrigger schedulerOneTimeTrigger;

        public TriggerOneTimePage()
        {
            InitializeComponent();
            schedulerOneTimeTrigger = new SchedulerOneTimeTrigger();
        }

        public override void UnloadPage()
        {
        }

        public override void ReloadSettings()
        {
        }

        public override string GetSettingsAsXML()
        {
            return schedulerOneTimeTrigger.GetXMLData();
        }

        public override void SetXMLAsSettings(string xml)
        {
            schedulerOneTimeTrigger.SetXMLData(xml);
        }

        public override bool IsOkay()
        {
            return true;
        }
    }
}
