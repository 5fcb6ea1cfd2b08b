using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValneVex.LanguageSupport;

namespace ValneVex.CDS
{
    /// <summary>
    /// The events of the running race of one server. They go to the serverlog table when the race
    /// is stored, and, per the server's log settings, to a log file: line by line as they come
    /// (LiveSave) or all at once when the race is stored.
    /// </summary>
    public class ServerHistory
    {
        private const string LOG_EXTENSION = ".log";
        private const string DSLOG_EXTENSION = ".dslog";
        private readonly ServerSettings serverSettings;
        private readonly object lockObject = new object();
        private LanguageAPI logLanguage;
        private string logFilename;

        public List<HistoryItem> Items { get; }

        /// <summary>
        /// Gives the texts of the events; set by the server once its event list exists.
        /// </summary>
        public EventList EventList { get; set; }

        public ServerHistory(ServerSettings serverSettings)
        {
            this.serverSettings = serverSettings;
            Items = new List<HistoryItem>();
        }

        public void Add(EventDeclaration.EventType eventType, List<DataResult> dataResult, bool liveSave)
        {
            HistoryItem item = new HistoryItem(DateTime.UtcNow, eventType, dataResult);
            lock (lockObject)
            {
                // A race's history begins when the server starts its plan.
                if (eventType == EventDeclaration.EventType.ServerStarted)
                {
                    Items.Clear();
                    logFilename = null;
                }
                Items.Add(item);
                if (serverSettings.SaveLogs && liveSave && IsLogged(item))
                {
                    File.AppendAllLines(GetLogFilename(), new[] { GetLogLine(item) });
                }
            }
        }

        /// <summary>
        /// Stores the events under the race id and writes what the log settings ask for. Returns
        /// the log files written for this race.
        /// </summary>
        public List<string> Save(long raceId, string dsLog)
        {
            List<string> files = new List<string>();
            lock (lockObject)
            {
                foreach (HistoryItem item in Items)
                {
                    Database.Database.Instance.AddServerLog(raceId, item.Time, (int)item.EventType,
                        string.Join("\r\n", item.Data.Select(d => string.Format("{0}|{1}", (int)d.DataType, d.Text))));
                }

                List<HistoryItem> logged = Items.Where(IsLogged).ToList();
                bool empty = !logged.Any(i => EventList?.GetEventDeclaration(i.EventType)?.UserEvent ?? false);
                if (serverSettings.SaveLogs && !(serverSettings.LogDontSaveEmptyLogs && empty))
                {
                    string filename = GetLogFilename();
                    if (!serverSettings.LiveSave)
                    {
                        File.AppendAllLines(filename, logged.Select(GetLogLine));
                    }
                    files.Add(filename);
                    if (serverSettings.SaveDSLog)
                    {
                        File.WriteAllText(Path.ChangeExtension(filename, DSLOG_EXTENSION), dsLog);
                        files.Add(Path.ChangeExtension(filename, DSLOG_EXTENSION));
                    }
                }
                Items.Clear();
                logFilename = null;
            }
            return files;
        }

        private bool IsLogged(HistoryItem item)
        {
            return !serverSettings.LogEventsOnly || (EventList?.GetEventDeclaration(item.EventType)?.UserEvent ?? false);
        }

        private string GetLogLine(HistoryItem item)
        {
            if (logLanguage == null)
            {
                logLanguage = new LanguageAPI(false);
                logLanguage.LoadLanguageFile(serverSettings.LogLanguageLCID);
            }
            DateTime time = serverSettings.LogUseUTC ? item.Time : item.Time.ToLocalTime();
            return string.Format("{0:yyyy-MM-dd HH:mm:ss}:> {1}", time, EventList?.GetEventText(item.EventType, item.Data, logLanguage, serverSettings.HideAdminPassword));
        }

        /// <summary>
        /// One file a race in the log directory (the server's Log folder when none is set), in a
        /// folder of the month when LogAutomaticallySubdirectories is set.
        /// </summary>
        private string GetLogFilename()
        {
            if (logFilename == null)
            {
                DateTime now = serverSettings.LogUseUTC ? DateTime.UtcNow : DateTime.Now;
                string directory = string.IsNullOrEmpty(serverSettings.LogDirectory) ?
                    Path.Combine(Path.GetDirectoryName(serverSettings.Filename), "Log") : serverSettings.LogDirectory;
                if (serverSettings.LogAutomaticallySubdirectories)
                {
                    directory = Path.Combine(directory, now.ToString("yyyy-MM"));
                }
                Directory.CreateDirectory(directory);
                logFilename = Path.Combine(directory, Common.HelperFunctions.ReplaceInvalidFilenameChars(
                    string.Format("{0}_{1:yyyyMMdd_HHmmss}", serverSettings.Displayname, now)) + LOG_EXTENSION);
            }
            return logFilename;
        }
    }
}
