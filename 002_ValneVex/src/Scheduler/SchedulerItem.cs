using System;
using System.Collections.Generic;
using System.Linq;
using ValneVex.Common;

namespace ValneVex.Scheduler
{
    /// <summary>
    /// One scheduler task: its actions, its triggers and its log. All times are UTC;
    /// DefaultVariables.Datetime means "none".
    /// </summary>
    public class SchedulerItem
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public DateTime LastStart { get; set; }
        public DateTime NextStart { get; set; }
        public List<SchedulerActionItem> Actions { get; set; }
        public List<SchedulerTriggerItem> Trigger { get; set; }
        public List<SchedulerLogItem> Log { get; set; }

        private readonly SchedulerCommonFunctions schedulerFunctions = SchedulerCommonFunctions.Instance;

        public SchedulerItem()
        {
            Id = -1;
            Description = string.Empty;
            Active = false;
            LastStart = DefaultVariables.Datetime;
            NextStart = DefaultVariables.Datetime;
            Actions = new List<SchedulerActionItem>();
            Trigger = new List<SchedulerTriggerItem>();
            Log = new List<SchedulerLogItem>();
        }

        /// <summary>
        /// Sets LastStart to the newest start in the log.
        /// </summary>
        public void GetLastStart()
        {
            DateTime lastStart = DefaultVariables.Datetime;
            for (int i = 0; i < Log.Count; i++)
            {
                if (Log[i].Logtype == SchedulerLogItem.LogType.Start && (lastStart == DefaultVariables.Datetime || Log[i].Time > lastStart))
                {
                    lastStart = Log[i].Time;
                }
            }
            LastStart = lastStart;
        }

        /// <summary>
        /// Sets NextStart to the earliest start of the active triggers that still lies in the
        /// future. A task that is not active, or whose triggers have all expired, gets
        /// DefaultVariables.Datetime.
        /// </summary>
        public void SetNextStart()
        {
            DateTime nextStart = DefaultVariables.Datetime;
            DateTime now = DateTime.UtcNow;
            if (Active)
            {
                for (int i = 0; i < Trigger.Count; i++)
                {
                    if (Trigger[i].Active)
                    {
                        DateTime start = Trigger[i].GetNextStart();
                        if (start > now && (nextStart == DefaultVariables.Datetime || start < nextStart))
                        {
                            nextStart = start;
                        }
                    }
                }
            }
            NextStart = nextStart;
        }

        /// <summary>
        /// A copy with the same description, actions and triggers, but no id and no log.
        /// </summary>
        public SchedulerItem Duplicate()
        {
            return new SchedulerItem
            {
                Description = Description,
                Active = Active,
                NextStart = NextStart,
                Actions = Actions.Select(o => o.Clone()).ToList(),
                Trigger = Trigger.Select(o => o.Clone()).ToList()
            };
        }

        /// <summary>
        /// Sorts by a column of the actions list: 0 action, 1 details, 2 status.
        /// </summary>
        public void SortActions(int column)
        {
            switch (column)
            {
                case 0:
                    Actions = Actions.OrderBy(o => schedulerFunctions.GetActionText(o.Action)).ToList();
                    break;
                case 1:
                    Actions = Actions.OrderBy(o => o.GetDetailText()).ToList();
                    break;
                case 2:
                    Actions = Actions.OrderBy(o => schedulerFunctions.GetActiveText(o.Active)).ToList();
                    break;
            }
        }

        /// <summary>
        /// Sorts by a column of the trigger list: 0 trigger, 1 details, 2 status.
        /// </summary>
        public void SortTriggers(int column)
        {
            switch (column)
            {
                case 0:
                    Trigger = Trigger.OrderBy(o => schedulerFunctions.GetTriggerText(o.Trigger)).ToList();
                    break;
                case 1:
                    Trigger = Trigger.OrderBy(o => o.GetDetailText()).ToList();
                    break;
                case 2:
                    Trigger = Trigger.OrderBy(o => schedulerFunctions.GetActiveText(o.Active)).ToList();
                    break;
            }
        }
    }
}
