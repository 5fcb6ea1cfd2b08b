/*
 * Builds a per-day weekday map for one Gregorian month and defines the scheduler's close-server
 * action, the stored action record and the fixed list of action kinds. A SchedulerActionItem keeps
 * its action kind plus an Options string; on demand it creates a matching ISchedulerAction and
 * loads Options into it through SetXMLData, which then produces the detail text.
 * SchedulerActionCloseServer round-trips its three settings through XML and falls back to defaults
 * when the data cannot be read. SchedulerActionList keeps one shared instance per action kind,
 * looked up by enum.
 */
using System.Collections.Generic;
using ValneVex.Common;
using ValneVex.LanguageSupport;
using Programsettings;

namespace ValneVex.Scheduler {
    /// <summary>
    /// Items holds one entry per day of the month in day order, so Items[d - 1] describes day d.
    /// </summary>
    public class MonthCalendarHelper {
        public List<MonthCalendarItem> Items { get; set; } = new List<MonthCalendarItem>();
        public int Month { get; private set; }
        public int Year { get; private set; }

        /// <summary>
        /// The constructor fills Items immediately; a month outside 1 to 12 makes GetDaysInMonth
        /// throw.
        /// </summary>
        public MonthCalendarHelper(int month, int year) {
            Month = month;
            Year = year;
            Fill();
        }
        private void Fill() {
            Items.Clear();
            // Each slot counts occurrences of one weekday, starting at -1 so the first occurrence
            // gets index 0.
            var count = new int[7];
            for(var i = 0; i < count.Length; i++) {
                count[i] = -1;
            }
            System.Globalization.Calendar c = new System.Globalization.GregorianCalendar();
            int daysInMonth = c.GetDaysInMonth(Year, Month);
            for(int i = 1; i <= daysInMonth; i++) {
                // DayOfWeek numbers Sunday as 0, so subtracting 1 and mapping -1 to 6 gives Monday
                // 0 through Sunday 6.
                var weekday = (int)c.GetDayOfWeek(new System.DateTime(Year, Month, i)) - 1;
                if(weekday == -1) {
                    weekday = 6;
                }
                count[weekday]++;
                // Every is the zero-based occurrence of this weekday in the month: in a 31-day
                // month starting on a Monday, the Mondays 1, 8, 15, 22 and 29 get Every 0, 1, 2, 3
                // and 4.
                Items.Add(new MonthCalendarItem(count[weekday], weekday));
            }
            // After the day loop each count slot holds the index of that weekday's final
            // occurrence, so the first item matching it is the last such weekday of the month and
            // gets Last set; in the example above that is day 29.
            for(int i = 0; i < count.Length; i++) {
                for(int j = 0; j < Items.Count; j++) {
                    if((Items[j].Weekday == i) && (Items[j].Every == count[i])) {
                        if(Items[j].Every > 3) {
                            Items[j].Every = 4;
                        }
                        Items[j].Last = true;
                        break;
                    }
                }
            }
        }
        public class MonthCalendarItem {
            public int Every { get; set; }
            public int Weekday { get; set; }
            public bool Last { get; set; }

            public MonthCalendarItem(int every, int weekday){
                Every = every;
                Weekday = weekday;
                Last = false;
            }
        }
    }
    public partial class SchedulerActionCloseServer : ISchedulerAction {
        public string ServerPath { get; set; }
        public CloseModeType CloseMode { get; set; }
        public string ForceCloseWarning { get; set; }

        /// <summary>
        /// Captions and detail text are fetched from the shared language instance at call time.
        /// </summary>
        private readonly LanguageAPI language = LanguageAPI.Instance;
        public SchedulerActionCloseServer() {
            SetDefaultValues();
        }
        public SchedulerActionList.ActionType GetActionType() {
            return SchedulerActionList.ActionType.CloseServer;
        }
        public string GetCaption() {
            return language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "CloseServer");
        }
        public string GetDetailsText() {
            // The localized template receives the display name found for ServerPath, or an empty
            // string when no configured server matches.
            return string.Format(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerCloseServerTextCaption"), GetServerName());
        }
        public string GetXMLData() {
            return this.SerializeObject();
        }
        public string GetActionText() {
            return SchedulerCommonFunctions.Instance.GetActionText(GetActionType());
        }
        /// <summary>
        /// Unreadable data yields null from DeserializeObject, and all three settings then return
        /// to their defaults rather than keeping earlier values.
        /// </summary>
        public void SetXMLData(string data) {
            var tmp = this.DeserializeObject<SchedulerActionCloseServer>(data);
            if(tmp != null) {
                ServerPath = tmp.ServerPath;
                CloseMode = tmp.CloseMode;
                ForceCloseWarning = tmp.ForceCloseWarning;
            }
            else {
                SetDefaultValues();
            }
        }
        /// <summary>
        /// Looks up ServerPath among the user's configured servers by filename, ignoring case
        /// through ToLower, and returns the first match's display name.
        /// </summary>
        private string GetServerName() {
            string result = string.Empty;
            var settings = Settings.Instance;
            for(int i = 0; i < settings.User.Servers.Count; i++) {
                if(settings.User.Servers[i].Filename.ToLower() == ServerPath.ToLower()) {
                    result = settings.User.Servers[i].Displayname;
                    break;
                }
            }
            return result;
        }
        private void SetDefaultValues() {
            ServerPath = string.Empty;
            CloseMode = CloseModeType.TryToClose;
            ForceCloseWarning = string.Empty;
        }

        public enum CloseModeType {
            TryToClose,
            ForceClose
        }
    }
    public class SchedulerActionItem {
        public int Id { get; set; }
        public bool Active { get; set; }
        public SchedulerActionList.ActionType Action { get; set; }
        /// <summary>
        /// Options stores the serialized settings of the action named by Action, which
        /// GetActionItem loads into a fresh action object.
        /// </summary>
        public string Options { get; set; }

        /// <summary>
        /// A default item has Id -1, is inactive and is a StartServer action with empty options.
        /// </summary>
        public SchedulerActionItem() : this(-1, false, SchedulerActionList.ActionType.StartServer, string.Empty) {
        }
        public SchedulerActionItem(int id, bool active, SchedulerActionList.ActionType action, string options) {
            Id = id;
            Active = active;
            Action = action;
            Options = options;
        }
        public string GetDetailText() {
            // A null action, from an unhandled Action value, gives empty detail text.
            var action = GetActionItem();
            if(action == null) {
                return string.Empty;
            }
            return action.GetDetailsText();
        }
        public string GetActionText() {
            return SchedulerCommonFunctions.Instance.GetActionText(Action);
        }
        public string GetActiveText() {
            return SchedulerCommonFunctions.Instance.GetActiveText(Active);
        }
        public SchedulerActionItem Clone() {
            return new SchedulerActionItem {
                Id = Id,
                Active = Active,
                Action = Action,
                Options = Options
            };
        }
        /// <summary>
        /// Each call builds a new action object and loads Options into it, so edits to that object
        /// do not flow back into Options.
        /// </summary>
        private ISchedulerAction GetActionItem() {
            ISchedulerAction item = null;
            switch(Action) {
                case SchedulerActionList.ActionType.StartServer:
                    item = new SchedulerActionStartServer();
                    break;
                case SchedulerActionList.ActionType.CloseServer:
                    item = new SchedulerActionCloseServer();
                    break;
            }
            if(item != null) {
                item.SetXMLData(Options);
            }
            return item;
        }
    }
    public class SchedulerActionList {
        public List<ISchedulerAction> Actions { get; set; }

        public SchedulerActionList() {
            CreateActionList();
        }
        /// <summary>
        /// The indexes must match the order in CreateActionList; any value without a case returns
        /// null. The returned objects are the list's shared instances.
        /// </summary>
        public ISchedulerAction GetAction(ActionType actionType) {
            ISchedulerAction result = null;
            switch(actionType) {
                case ActionType.StartServer:
                    result = Actions[0];
                    break;
                case ActionType.CloseServer:
                    result = Actions[1];
                    break;
            }
            return result;
        }
        private void CreateActionList() {
            Actions = new List<ISchedulerAction> {
                new SchedulerActionStartServer(),
                new SchedulerActionCloseServer()
            };
        }
        public enum ActionType {
            StartServer,
            CloseServer
        }
    }
}
