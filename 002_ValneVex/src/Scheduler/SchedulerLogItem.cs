/*
 * Holds one entry of a scheduler task's log; SchedulerItem.GetLastStart reads these entries and
 * uses only those of type Start.
 */
using System;
using ValneVex.Common;

namespace ValneVex.Scheduler
{
    /// <summary>
    /// One entry of a scheduler task's log. Time is kept in UTC.
    /// </summary>
    public class SchedulerLogItem
    {
        public DateTime Time { get; set; }
        public LogType Logtype { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to read the task list back from its
        /// file.
        /// </summary>
        public SchedulerLogItem() : this(DefaultVariables.Datetime, LogType.None, string.Empty)
        {
        }

        public SchedulerLogItem(DateTime time, LogType logtype, string message)
        {
            Time = time;
            Logtype = logtype;
            Message = message;
        }

        public enum LogType
        {
            None,
            /// <summary>
            /// SchedulerItem.GetLastStart takes the newest Time among entries of this type as the
            /// task's LastStart.
            /// </summary>
            Start,
            End,
            Error
        }
    }
}
