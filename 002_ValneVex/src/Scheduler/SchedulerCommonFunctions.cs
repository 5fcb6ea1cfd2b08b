/*
 * Maps scheduler enum values to localized display texts, taken from the shared LanguageAPI
 * instance, for the action, trigger and active columns of the scheduler lists. ActionForm fills
 * its combo box from GetActionText, and SchedulerItem sorts its lists by these same texts. One
 * lazily created instance is shared through Instance.
 */
using ValneVex.LanguageSupport;

namespace ValneVex.Scheduler
{
    /// <summary>
    /// Texts the scheduler lists show for action types, trigger types and the active state.
    /// </summary>
    public class SchedulerCommonFunctions
    {
        private static SchedulerCommonFunctions instance;

        /// <summary>
        /// Created on the first access to Instance and reused after that.
        /// </summary>
        public static SchedulerCommonFunctions Instance => instance ?? (instance = new SchedulerCommonFunctions());

        private readonly LanguageAPI language = LanguageAPI.Instance;

        /// <summary>
        /// An action type without a case returns an empty string, so it shows as a blank entry
        /// instead of throwing.
        /// </summary>
        public string GetActionText(SchedulerActionList.ActionType actionType)
        {
            string text = string.Empty;
            switch (actionType)
            {
                case SchedulerActionList.ActionType.StartServer:
                    text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_STARTSERVER);
                    break;
                case SchedulerActionList.ActionType.CloseServer:
                    text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_CLOSESERVER);
                    break;
            }
            return text;
        }

        public string GetActiveText(bool active)
        {
            // True gives the enabled caption and false gives the disabled caption. Sorting the
            // status column orders by these texts, not by the flag.
            return language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, active ? CreateDefaultLanguage.SCHEDULER_ENABLED_CAPTION : CreateDefaultLanguage.SCHEDULER_DISABLED_CAPTION);
        }

        /// <summary>
        /// Covers the four trigger types; any other value returns an empty string.
        /// </summary>
        public string GetTriggerText(TriggerType triggerType)
        {
            string text = string.Empty;
            switch (triggerType)
            {
                case TriggerType.OneTime:
                    text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_TRIGGERDIALOG_ONETIME_CAPTION);
                    break;
                case TriggerType.Daily:
                    text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_TRIGGERDIALOG_DAILY_CAPTION);
                    break;
                case TriggerType.Weekly:
                    text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_TRIGGERDIALOG_WEEKLY_CAPTION);
                    break;
                case TriggerType.Monthly:
                    text = language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_TRIGGERDIALOG_MONTHLY_CAPTION);
                    break;
            }
            return text;
        }
    }
}
