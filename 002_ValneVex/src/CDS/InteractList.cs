/*
 * Keeps the server's event-to-action rules and carries them out. Run takes an event and its data
 * and adds server variables to the data. It then performs each matching item's action: raise a say
 * or task-info event, start a local program, or queue a URL in the shared WebPool. Items bound to
 * the repeating event get a timer each from StartPeriodicalText. Their ticks use the data set by
 * AddExtraDataResult; for Say and Taskinfo they act only while UserCountChanged reports users.
 * Load and StopPeriodicalText tear those timers down.
 */
using ValneVex.ProcessAPI;
using ValneVex.Web;
using System;
using System.Collections.Generic;
using System.IO;
using System.Timers;
using Timer = System.Timers.Timer;
using ValneVex.Common;

namespace ValneVex.CDS
{
    public class InteractList
    {
        private readonly ServerVariables serverVariables;
        private readonly ProcessStartPool processStartPool;
        private readonly WebPool webPool;
        private readonly List<Timer> repeatingTextTimers;
        /// <summary>
        /// Data for timer-driven runs, replaced whole by AddExtraDataResult; each tick works on a
        /// copy.
        /// </summary>
        private readonly List<DataResult> extraDataResult;
        /// <summary>
        /// Remembers that timers should be running, so Load can rebuild them for the new items.
        /// </summary>
        private bool periodicalTextStarted;
        /// <summary>
        /// Gate for timer-driven Say and Taskinfo only; StopPeriodicalText clears it again.
        /// </summary>
        private bool usersOnServer;

        public event OnInteractListSayHandler OnInteractListSay;
        public event OnTaskinfoHandler OnTaskinfo;
        public List<InteractItem> Items { get; set; }

        public InteractList(ServerVariables serverVariables)
        {
            Items = new List<InteractItem>();
            this.serverVariables = serverVariables;
            processStartPool = new ProcessStartPool();
            repeatingTextTimers = new List<Timer>();
            extraDataResult = new List<DataResult>();
            webPool = WebPool.Instance;
            periodicalTextStarted = false;
            usersOnServer = false;
        }

        /// <summary>
        /// Appends a default item and returns its index. Running timers are not rebuilt, so a
        /// repeating item added here gets no timer until StartPeriodicalText runs again.
        /// </summary>
        public int Add()
        {
            Items.Add(new InteractItem());
            return Items.Count - 1;
        }

        /// <summary>
        /// An out-of-range index is ignored. Timers keep indexes, not items, so removing an item
        /// while they run changes which item a later tick reaches.
        /// </summary>
        public void Remove(int index)
        {
            if (index > -1 && index < Items.Count)
            {
                Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Timers are stopped before Items is cleared, so no tick runs against a half-filled list.
        /// A null list leaves Items empty.
        /// </summary>
        public void Load(List<InteractItem> items)
        {
            ClearRepeatingTextTimers();
            Items.Clear();
            if (items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    // Items are cloned, so later changes to the caller's list or items don't
                    // affect this one.
                    Items.Add(items[i].Clone());
                }
            }
            if (periodicalTextStarted)
            {
                // Rebuilds timers only if they were running, so the new repeating items take over.
                StartPeriodicalText();
            }
        }

        /// <summary>
        /// Replaces all existing timers with one for each RepeatingEvent item. Each timer keeps
        /// firing at its interval until cleared.
        /// </summary>
        public void StartPeriodicalText()
        {
            ClearRepeatingTextTimers();
            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Event == EventDeclaration.EventType.RepeatingEvent)
                {
                    Timer timer = new Timer();
                    // A for loop shares one variable across iterations, so without this copy every
                    // handler would see the final value of i.
                    int id = i;
                    timer.Elapsed += (sender, e) => RunWithId(id);
                    // Minutes to milliseconds: a RepeatEveryMinute of 5 gives 300000. A value of 0
                    // or less makes the Interval setter throw ArgumentException.
                    timer.Interval = GetInterval(i) * 60000;
                    timer.Start();
                    repeatingTextTimers.Add(timer);
                }
            }

            periodicalTextStarted = true;
        }

        public void StopPeriodicalText()
        {
            ClearRepeatingTextTimers();
            periodicalTextStarted = false;
            usersOnServer = false;
        }

        /// <summary>
        /// Only records whether anyone is on the server; timers are not started or stopped here.
        /// </summary>
        public void UserCountChanged(int userCount)
        {
            usersOnServer = userCount > 0;
        }

        /// <summary>
        /// Replaces rather than appends, so each call sets the full data used by later ticks.
        /// </summary>
        public void AddExtraDataResult(List<DataResult> dataResult)
        {
            extraDataResult.Clear();
            extraDataResult.AddRange(dataResult);
        }

        /// <summary>
        /// Matching items run in list order, and an event with no matching item does nothing.
        /// </summary>
        public void Run(EventDeclaration.EventType eventType, List<DataResult> dataResult, bool hideAdminPassword, bool ignoreServerlistCrawler, string crawlerName)
        {
            // Skips everything only when ignoring is requested and the player is the named
            // crawler; otherwise the event is handled.
            if (!ignoreServerlistCrawler || (ignoreServerlistCrawler && !IsServerlistCrawler(dataResult, crawlerName)))
            {
                // PrepareDataResult appends to the list it is given, so the caller's own list
                // gains the server entries too.
                dataResult = PrepareDataResult(dataResult);

                for (int i = 0; i < Items.Count; i++)
                {
                    if (Items[i].Event == eventType)
                    {
                        switch (Items[i].Action)
                        {
                            case EventActionItem.EventActionType.Say:
                                Say(Items[i], dataResult, hideAdminPassword);
                                break;
                            case EventActionItem.EventActionType.Taskinfo:
                                Taskinfo(Items[i]);
                                break;
                            case EventActionItem.EventActionType.StartFile:
                                StartFile(Items[i], dataResult, hideAdminPassword);
                                break;
                            case EventActionItem.EventActionType.StartUrl:
                                StartUrl(Items[i], dataResult, hideAdminPassword);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a timer thread, so it can overlap with Run or with other ticks.
        /// </summary>
        private void RunWithId(int id)
        {
            // A fresh copy is needed: PrepareDataResult appends to the list, and using
            // extraDataResult directly would make it grow by the server entries on every tick.
            List<DataResult> newDataResult = PrepareDataResult(new List<DataResult>(extraDataResult));

            switch (Items[id].Action)
            {
                case EventActionItem.EventActionType.Say:
                    // Say and Taskinfo are skipped on an empty server, while StartFile and
                    // StartUrl run on every tick.
                    if (usersOnServer)
                    {
                        // Timer runs always hide the admin password.
                        Say(Items[id], newDataResult, true);
                    }
                    break;
                case EventActionItem.EventActionType.Taskinfo:
                    if (usersOnServer)
                    {
                        Taskinfo(Items[id]);
                    }
                    break;
                case EventActionItem.EventActionType.StartFile:
                    StartFile(Items[id], newDataResult, true);
                    break;
                case EventActionItem.EventActionType.StartUrl:
                    StartUrl(Items[id], newDataResult, true);
                    break;
                default:
                    break;
            }
        }

        private void ClearRepeatingTextTimers()
        {
            for (int i = 0; i < repeatingTextTimers.Count; i++)
            {
                repeatingTextTimers[i].Stop();
            }
            repeatingTextTimers.Clear();
        }

        /// <summary>
        /// Only the first PlayerName entry decides, compared without regard to case, so "Crawler"
        /// matches "crawler". With no PlayerName entry the result is false.
        /// </summary>
        private bool IsServerlistCrawler(List<DataResult> dataResult, string crawlerName)
        {
            bool isServerlistCrawler = false;
            for (int i = 0; i < dataResult.Count; i++)
            {
                if (dataResult[i].DataType == DataDeclaration.TypeOfData.PlayerName)
                {
                    isServerlistCrawler = dataResult[i].Text.ToLower() == crawlerName.ToLower();
                    break;
                }
            }
            return isServerlistCrawler;
        }

        /// <summary>
        /// Adds flightplan name, flightplan path and server name. A local result is added only when
        /// LocalResultPilots has an entry for the User1 text of this data.
        /// </summary>
        private List<DataResult> PrepareDataResult(List<DataResult> dataResult)
        {
            dataResult.Add(new DataResult(DataDeclaration.TypeOfData.FlightplanName, serverVariables.FlightplanName));
            dataResult.Add(new DataResult(DataDeclaration.TypeOfData.FlightplanPath, serverVariables.FlightplanPath));
            dataResult.Add(new DataResult(DataDeclaration.TypeOfData.Servername, serverVariables.Servername));
            if (serverVariables.LocalResultPilots.TryGetValue(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.User1), out string localResult))
            {
                dataResult.Add(new DataResult(DataDeclaration.TypeOfData.LocalResultPilot, localResult));
            }

            return dataResult;
        }

        /// <summary>
        /// Reads RepeatEveryMinute from the settings type that matches the item's action.
        /// </summary>
        private int GetInterval(int id)
        {
            int repeatEveryMinute = 5; // default interval after 5 minutes, when variables not available in ActionSettings object
            switch (Items[id].Action)
            {
                case EventActionItem.EventActionType.Say:
                    ActionSaySettings actionSaySettings = Extentions.DeserializeObject<ActionSaySettings>(new ActionSaySettings(), Items[id].Settings);
                    repeatEveryMinute = actionSaySettings.RepeatEveryMinute;
                    break;
                case EventActionItem.EventActionType.StartFile:
                    ActionLocalFileSettings actionLocalFileSettings = Extentions.DeserializeObject<ActionLocalFileSettings>(new ActionLocalFileSettings(), Items[id].Settings);
                    repeatEveryMinute = actionLocalFileSettings.RepeatEveryMinute;
                    break;
                case EventActionItem.EventActionType.StartUrl:
                    ActionUrlSettings actionUrlSettings = Extentions.DeserializeObject<ActionUrlSettings>(new ActionUrlSettings(), Items[id].Settings);
                    repeatEveryMinute = actionUrlSettings.RepeatEveryMinute;
                    break;
                case EventActionItem.EventActionType.Taskinfo:
                    ActionSayTaskinfoSettings actionSayTaskinfoSettings = Extentions.DeserializeObject<ActionSayTaskinfoSettings>(new ActionSayTaskinfoSettings(), Items[id].Settings);
                    repeatEveryMinute = actionSayTaskinfoSettings.RepeatEveryMinute;
                    break;
            }

            return repeatEveryMinute;
        }

        /// <summary>
        /// Replaces the variables in the configured text and raises OnInteractListSay with the
        /// result; with no subscriber the text is dropped.
        /// </summary>
        private void Say(InteractItem item, List<DataResult> dataResult, bool hideAdminPassword)
        {
            ActionSaySettings actionSaySettings = Extentions.DeserializeObject<ActionSaySettings>(new ActionSaySettings(), item.Settings);
            if (actionSaySettings != null)
            {
                OnInteractListSay?.Invoke(UserVariables.ReplaceVariables(actionSaySettings.Text, dataResult, hideAdminPassword));
            }
        }

        /// <summary>
        /// Passes only the configured language id to OnTaskinfo; the task text itself is produced
        /// by the subscriber.
        /// </summary>
        private void Taskinfo(InteractItem item)
        {
            ActionSayTaskinfoSettings actionSayTaskinfoSettings = Extentions.DeserializeObject<ActionSayTaskinfoSettings>(new ActionSayTaskinfoSettings(), item.Settings);
            if (actionSayTaskinfoSettings != null)
            {
                OnTaskinfo?.Invoke(actionSayTaskinfoSettings.LanguageLCID);
            }
        }

        private void StartFile(InteractItem item, List<DataResult> dataResult, bool hideAdminPassword)
        {
            ActionLocalFileSettings actionLocalFileSettings = Extentions.DeserializeObject<ActionLocalFileSettings>(new ActionLocalFileSettings(), item.Settings);
            if (actionLocalFileSettings != null)
            {
                // The existence check uses the filename as stored, before variables are replaced;
                // a missing file starts nothing.
                if (File.Exists(actionLocalFileSettings.Filename))
                {
                    string workingDirectory = UserVariables.ReplaceVariables(actionLocalFileSettings.WorkingDirectory, dataResult, hideAdminPassword);
                    // A working directory that doesn't exist after variable replacement falls back
                    // to the program's own folder.
                    if (!Directory.Exists(workingDirectory))
                    {
                        workingDirectory = Path.GetDirectoryName(actionLocalFileSettings.Filename);
                    }
                    processStartPool.Start(UserVariables.ReplaceVariables(actionLocalFileSettings.Filename, dataResult, hideAdminPassword),
                        UserVariables.ReplaceVariables(actionLocalFileSettings.Arguments, dataResult, hideAdminPassword),
                         workingDirectory,
                         actionLocalFileSettings.WindowStyle);
                }
            }
        }

        /// <summary>
        /// Replaces the variables in the URL and hands it to the shared WebPool instead of calling
        /// it here.
        /// </summary>
        private void StartUrl(InteractItem item, List<DataResult> dataResult, bool hideAdminPassword)
        {
            ActionUrlSettings actionUrlSettings = Extentions.DeserializeObject<ActionUrlSettings>(new ActionUrlSettings(), item.Settings);
            if (actionUrlSettings != null)
            {
                webPool.Add(UserVariables.ReplaceVariables(actionUrlSettings.Url, dataResult, hideAdminPassword));
            }
        }
    }
}
