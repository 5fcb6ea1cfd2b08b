/*
 * Keeps an ordered list of flight plan task items and tracks which one is active and running,
 * raising events for adds, removes, moves, starts and stops. A removed entry is first flagged
 * PendingDelete and hidden from display indexes, and CleanTask drops it from the list at the start
 * of later operations. Callers' display indexes therefore differ from list indexes, and
 * GetDisplayIndex and GetInternalIndex convert between them. LoadListBox syncs the list with a
 * name list and adds missing tasks as CDS entries; LoadFlightplan and LoadSFL add local files as
 * ValneVex entries, and only CDS entries are dropped by the delete-check pass.
 * PrepareActiveTaskfile writes a copy of the active task beside the task list file and lists that
 * copy first, and RemoveDSHTask later deletes the copy through lastActiveTaskIndex.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using ValneVex.Common;
using ValneVex.Database;
using Logging;
using Programsettings;

namespace ValneVex.CDS
{
    public class ServerTasklist
    {
        /// <summary>
        /// Extension used for the virtual-store search in FindTaskFilename; the fallback search
        /// there writes ".fpl" literally.
        /// </summary>
        const string TASKFILE_EXTENTION = "fpl";
        public const string DSH_TASKLIST = "ValneVex.sfl";

        public event OnTaskStartedHandler OnTaskStarted;
        public event OnTaskStoppedHandler OnTaskStopped;
        public event OnTaskAddedHandler OnTaskAdded;
        public event OnTaskRemovedHandler OnTaskRemoved;
        public event OnTaskMovedHandler OnTaskMoved;
        public event OnAllTasksRemovedHandler OnAllTasksRemoved;
        public event OnTaskfileNotFoundHandler OnTaskfileNotFound;

        /// <summary>
        /// Set to the item that was last activated; StopActiveTask and RemoveAllFlightplans do not
        /// clear it.
        /// </summary>
        public TaskItem BackupItem;
        /// <summary>
        /// Replaced on every activation with settings built from the task's filename, and reset by
        /// RemoveAllFlightplans and ResetDSHSettings.
        /// </summary>
        public DSHTaskSettingsFile DSHSettings;

        private readonly List<TaskItem> items;
        /// <summary>
        /// Snapshot made by BackupTasks; it stays null until then and is set back to null after
        /// RestoreTasks.
        /// </summary>
        private List<TaskItem> backupItems;
        /// <summary>
        /// List index (not display index) of the active task, or -1 when none is active.
        /// </summary>
        private int activeTaskIndex;

        private readonly Control parentControl;

        /// <summary>
        /// Unlike activeTaskIndex, this keeps its value after StopActiveTask, so RemoveDSHTask can
        /// still find the copy written for the last started task.
        /// </summary>
        private int lastActiveTaskIndex;

        private readonly Settings settings = Settings.Instance;
        private readonly Log log = Log.Instance;

        /// <summary>
        /// Counts only entries that are not flagged PendingDelete.
        /// </summary>
        public int Count { get { return GetCount(); } }

        /// <summary>
        /// Gives -1 when no task is active, because GetDisplayIndex(-1) runs no loop step.
        /// </summary>
        public int ActiveDisplayIndex { get { return GetDisplayIndex(activeTaskIndex); } }

        public bool DSHSettingsLoaded
        {
            get
            {
                if (DSHSettings == null || !DSHSettings.IsLoaded()) return false;
                return true;
            }
        }

        /// <summary>
        /// Starts with no active task and a settings object built from an empty name, which
        /// DSHSettingsLoaded checks through IsLoaded.
        /// </summary>
        public ServerTasklist(Control parentControl)
        {
            log.Write("Start", ".ctor");

            items = new List<TaskItem>();
            this.parentControl = parentControl;

            DSHSettings = new DSHTaskSettingsFile(string.Empty);
            activeTaskIndex = -1;
            lastActiveTaskIndex = -1;
            BackupItem = null;

            log.Write("End", ".ctor");
        }

        public TaskItem GetCurrentTaskItem()
        {
            log.Write("Start->End", "GetCurrentTaskItem");

            // Resets an index that points past the end, for example after entries were removed, so
            // no out-of-range read happens.
            if (activeTaskIndex > -1 && activeTaskIndex > items.Count - 1) activeTaskIndex = -1;

            if (activeTaskIndex < 0) return null;

            return items[activeTaskIndex];
        }

        /// <summary>
        /// Swaps the entry at this display index with the list entry before it, then moves the
        /// active index along so it still points at the same task. Example: active at 2 and the
        /// entry at 3 moves up, so active becomes 3.
        /// </summary>
        public void MoveUp(int displayIndex)
        {
            int index = GetInternalIndex(displayIndex, false);

            // Index 0 cannot move up; -1 from GetInternalIndex fails both tests.
            if (index > 0 && index < items.Count)
            {
                TaskItem moveTask = items[index];
                items.RemoveAt(index);

                items.Insert(index - 1, moveTask);

                if (activeTaskIndex > -1)
                {
                    if (activeTaskIndex == index - 1) activeTaskIndex++;
                    else if (activeTaskIndex == index) activeTaskIndex--;
                }
                // The last active task keeps its index too, so RemoveDSHTask finds its file.
                if (lastActiveTaskIndex == index - 1) lastActiveTaskIndex++;
                else if (lastActiveTaskIndex == index) lastActiveTaskIndex--;

                // Reports the move in display indexes, not list indexes.
                DoOnTaskMoved(displayIndex, displayIndex - 1);
            }
        }

        /// <summary>
        /// Mirror of MoveUp: the entry swaps with the list entry after it, and the last entry
        /// cannot move down.
        /// </summary>
        public void MoveDown(int displayIndex)
        {
            int index = GetInternalIndex(displayIndex, false);

            if (index > -1 && index < items.Count - 1)
            {
                TaskItem moveTask = items[index];
                items.RemoveAt(index);

                items.Insert(index + 1, moveTask);

                if (activeTaskIndex > -1)
                {
                    if (activeTaskIndex == index + 1) activeTaskIndex--;
                    else if (activeTaskIndex == index) activeTaskIndex++;
                }
                if (lastActiveTaskIndex == index + 1) lastActiveTaskIndex--;
                else if (lastActiveTaskIndex == index) lastActiveTaskIndex++;

                DoOnTaskMoved(displayIndex, displayIndex + 1);
            }
        }

        /// <summary>
        /// Syncs the list with the given names, where an entry starting with '*' is the running
        /// task. Each name is expected at the same display position; if it is not there, a task
        /// file of that name is searched for and appended. CDS entries that no name matched are
        /// then flagged for removal.
        /// </summary>
        public void LoadListBox(List<string> content)
        {
            log.Write("Start", "LoadListBox");
            CleanTask();
            // Marks every entry, so that any entry still marked after the loop was not in the
            // content.
            SetDeleteCheck();
            bool wasActive = false;
            for (int i = 0; i < content.Count; i++)
            {
                // Only a '*' at the very first position marks the active entry.
                bool isActive = content[i].IndexOf('*') == 0;
                if (!wasActive & isActive) wasActive = true;
                // Active lines drop the marker and the character after it before the directory and
                // extension are stripped.
                string displayname = Path.GetFileNameWithoutExtension(isActive ? content[i].Substring(2) : content[i]);
                // The running copy is listed under its prefixed name.
                if (displayname.StartsWith(TaskItem.DSH_CURRENT_TASK, StringComparison.CurrentCultureIgnoreCase)) displayname = displayname.Substring(TaskItem.DSH_CURRENT_TASK.Length);
                // FindTask with position i gives either i or -1, so a name that appears elsewhere
                // in the list still counts as missing here.
                int pos = FindTask(displayname, true, i);
                if (pos != i)
                {
                    List<string> filenames = FindTaskFilename(displayname);
                    if (filenames.Count > 0)
                    {
                        // Only the first match across the search paths is used.
                        items.Add(new TaskItem(filenames[0], TaskItem.ADDTYPE.CDS));
                        pos = items.Count - 1;
                        DoOnTaskAdded(pos, GetDisplayIndex(pos));
                    }
                    else DoOnTaskfileNotFound(displayname);
                }
                // Clearing the mark keeps this entry from being flagged by DeleteCheck below.
                if (pos > -1) items[pos].DeleteCheck = false;
                if (pos > -1 && isActive)
                {
                    // Activation is skipped if the entry is already running, so a repeated sync
                    // does not restart it.
                    SetActiveTaskWithIndex(pos);
                    SetActiveTaskRunning();
                }
            }
            // No '*' line means no task runs, so the active task is stopped and cleared.
            if (!wasActive) StopActiveTask();
            DeleteCheck();
            log.Write("End", "LoadListBox");
        }

        /// <summary>
        /// Adds the file only when its stored version fits the main version: below 2000 is v1 and
        /// 2000 or above is v2, and a version of 0 or less fits only v1. Example: version 2100 with
        /// v2 gives a match and the file is added. Returns false when the file does not exist.
        /// </summary>
        public bool LoadFlightplan(string filename, CondorVersion.CondorMainVersion condorMainVersion)
        {
            bool condorVersionMatch = false;

            log.Write("Start", "LoadFlightplan");

            if (File.Exists(filename))
            {
                // This item only reads the version; a second item is built for the list.
                TaskItem item = new TaskItem(filename, TaskItem.ADDTYPE.ValneVex);
                if (item.CondorVersion > 0)
                {
                    if (condorMainVersion == CondorVersion.CondorMainVersion.v1)
                        condorVersionMatch = item.CondorVersion < 2000;
                    else if (condorMainVersion == CondorVersion.CondorMainVersion.v2)
                        condorVersionMatch = !(item.CondorVersion < 2000);
                }
                else
                {
                    condorVersionMatch = condorMainVersion == CondorVersion.CondorMainVersion.v1;
                }

                if (condorVersionMatch)
                {
                    // Flagged entries are dropped before the new entry, so its list index is
                    // items.Count - 1 when reported.
                    CleanTask();
                    items.Add(new TaskItem(filename, TaskItem.ADDTYPE.ValneVex));
                    DoOnTaskAdded(items.Count - 1, GetDisplayIndex(items.Count - 1));
                }
            }

            log.Write("End", "LoadFlightplan");

            return condorVersionMatch;
        }

        /// <summary>
        /// Flags the entry instead of removing it, so indexes already reported stay valid until the
        /// next CleanTask.
        /// </summary>
        public void RemoveFlightplan(int displayIndex)
        {
            log.Write("Start", "RemoveFlightplan");
            CleanTask();
            int index = GetInternalIndex(displayIndex, false);
            if (index > -1 && index < items.Count)
            {
                items[index].PendingDelete = true;
                DoOnTaskRemoved(index, displayIndex);
            }
            log.Write("End", "RemoveFlightplan");
        }

        /// <summary>
        /// The event is raised before the list is emptied. lastActiveTaskIndex is left as it is, so
        /// RemoveDSHTask checks the range against the now empty list.
        /// </summary>
        public void RemoveAllFlightplans()
        {
            log.Write("Start", "RemoveAllFlightplans");
            CleanTask();
            DoOnAllTasksRemoved();
            activeTaskIndex = -1;
            DSHSettings = new DSHTaskSettingsFile(string.Empty);
            while (items.Count > 0) items.RemoveAt(0);
            log.Write("End", "RemoveAllFlightplans");
        }

        /// <summary>
        /// False for a display index that matches no visible entry.
        /// </summary>
        public bool IsRunning(int displayIndex)
        {
            log.Write("Start", "IsRunning");
            bool running = false;
            int index = GetInternalIndex(displayIndex, false);

            if (index > -1 && index < items.Count)
            {
                running = items[index].Running;
            }

            log.Write("End", "IsRunning");
            return running;
        }

        /// <summary>
        /// Returns the visible entries in list order, the same order display indexes follow.
        /// </summary>
        public List<string> GetTasksAsFilename()
        {
            List<string> files = new List<string>();

            for (int i = 0; i < items.Count; i++)
            {
                if (!items[i].PendingDelete) files.Add(items[i].Filename);
            }

            return files;
        }

        /// <summary>
        /// Takes a list index. StopActiveTask runs first, so at most one task is marked Running at
        /// a time.
        /// </summary>
        private void SetActiveTaskWithIndex(int index)
        {
            log.Write("Start", "SetActiveTaskWithIndex");

            // A task that is already running is not activated again, which also keeps its settings
            // object unchanged.
            if (index > -1 && index < items.Count && !items[index].Running)
            {
                StopActiveTask();
                activeTaskIndex = index;
                lastActiveTaskIndex = index;
                // Settings are rebuilt from the newly active task's file.
                DSHSettings = new DSHTaskSettingsFile(items[index].Filename);
                BackupItem = items[index];
            }

            log.Write("End", "SetActiveTaskWithIndex");
        }

        public void SetActiveTask(int displayIndex)
        {
            log.Write("Start", "SetActiveTask");
            SetActiveTaskWithIndex(GetInternalIndex(displayIndex, false));
            log.Write("End", "SetActiveTask");
        }

        /// <summary>
        /// Marks the active task running once; a second call raises no further start event.
        /// </summary>
        public void SetActiveTaskRunning()
        {
            log.Write("Start", "SetActiveTaskRunning");

            if (activeTaskIndex > -1 && activeTaskIndex < items.Count && !items[activeTaskIndex].Running)
            {
                items[activeTaskIndex].Running = true;
                DoOnTaskStarted(activeTaskIndex, GetDisplayIndex(activeTaskIndex));
            }

            log.Write("End", "SetActiveTaskRunning");
        }

        /// <summary>
        /// Returns the display index after the active one and wraps to 0 at the end or when none is
        /// active. Example: three visible entries with display 2 active gives 0. It gives -1 when
        /// every entry is flagged PendingDelete.
        /// </summary>
        public int GetNextTask()
        {
            int nextTaskDisplayIndex = -1;

            if (items.Count > 0)
            {
                // The variable holds a list index here and is turned into a display index below.
                if (activeTaskIndex < 0 || GetDisplayIndex(activeTaskIndex) >= GetCount() - 1)
                    nextTaskDisplayIndex = GetInternalIndex(0, false);
                else
                    nextTaskDisplayIndex = GetInternalIndex(GetDisplayIndex(activeTaskIndex) + 1, false);

                nextTaskDisplayIndex = GetDisplayIndex(nextTaskDisplayIndex);
            }

            return nextTaskDisplayIndex;
        }

        /// <summary>
        /// Replaces every entry that is not running with the files listed in the given file, one
        /// path per line. Lines naming missing files are skipped, and no add event is raised for
        /// these entries.
        /// </summary>
        public void LoadSFL(string filename)
        {
            log.Write("Start", "LoadSFL");

            // Only CDS entries that are not running get flagged here, and CleanTask then removes
            // those it may delete.
            CleanEverythingButRunningTask();
            CleanTask();

            filename = filename.GetRightFilename();

            foreach (string s in File.ReadAllLines(filename))
            {
                if (File.Exists(s))
                    items.Add(new TaskItem(s.GetRightFilename(), TaskItem.ADDTYPE.ValneVex));
            }

            log.Write("End", "LoadSFL");
        }

        /// <summary>
        /// Writes the task list file starting with the active task, given as the path of its copy
        /// beside the list file, then the entries after it, then those before it. Example: four
        /// entries with index 2 active gives copy of 2, then 3, 0, 1.
        /// </summary>
        void SaveSFL(string filename)
        {
            log.Write("Start", "SaveSFL");

            CleanTask();

            List<string> tasks = new List<string>();

            // Needs an active task, because its entry is read before the range check on the next
            // line.
            string activeTask = Path.Combine(Path.GetDirectoryName(filename), items[activeTaskIndex].DSHFilename);

            int start = activeTaskIndex > -1 && activeTaskIndex < items.Count ? activeTaskIndex : 0;

            for (int i = start; i < items.Count; i++)
            {
                if (!items[i].PendingDelete)
                {
                    // A flagged active entry is left out, together with its copy path.
                    if (i == start) tasks.Add(activeTask);
                    else tasks.Add(items[i].Filename);
                }
            }

            if (start > 0)
            {
                for (int i = 0; i < start; i++)
                {
                    if (!items[i].PendingDelete) tasks.Add(items[i].Filename);
                }
            }

            // Without write access to the folder, the file goes to the virtual-store path instead.
            if (!Path.GetDirectoryName(filename).HasWriteAccessToFolder())
                filename = filename.GetVirtualStoreFilename();

            if (!Directory.Exists(Path.GetDirectoryName(filename))) Directory.CreateDirectory(Path.GetDirectoryName(filename));

            File.WriteAllLines(filename, tasks);
        }

        /// <summary>
        /// Uses the same virtual-store redirect as SaveSFL, so it deletes the file SaveSFL wrote.
        /// </summary>
        public void RemoveSFL(string filename)
        {
            log.Write("Start", "RemoveSFL");

            if (!Path.GetDirectoryName(filename).HasWriteAccessToFolder())
                filename = filename.GetVirtualStoreFilename();

            if (File.Exists(filename)) File.Delete(filename);
        }

        /// <summary>
        /// Needs an active task. Writes its copy next to the task list file, with overrides from
        /// DSHSettings, then saves the list naming that copy first. Returns the copy's path.
        /// </summary>
        public string PrepareActiveTaskfile(string sflFilename)
        {
            string activeFilename = Path.Combine(Path.GetDirectoryName(sflFilename), items[activeTaskIndex].DSHFilename);

            // An old copy with the same name is deleted before the new save.
            if (File.Exists(activeFilename)) File.Delete(activeFilename);

            // Stored so RemoveDSHTask can delete this copy after the task stops.
            items[activeTaskIndex].FullDSHFilename = activeFilename;

            if (DSHSettings.IsUsed("TaskDescription")) items[activeTaskIndex].Description = DSHSettings.TaskDescription;
            // Settings values are minutes, for example 10 becomes a 10-minute TimeSpan.
            if (DSHSettings.IsUsed("RaceStart")) items[activeTaskIndex].RaceStartDelay = new TimeSpan(0, DSHSettings.RaceStart, 0);
            if (DSHSettings.IsUsed("StartWindow")) items[activeTaskIndex].StartTimeWindow = new TimeSpan(0, DSHSettings.StartWindow, 0);

            items[activeTaskIndex].Save(activeFilename);
            // SaveSFL runs after the copy is saved, because the list names the copy as its first
            // line.
            SaveSFL(sflFilename);

            return activeFilename;
        }

        /// <summary>
        /// Uses lastActiveTaskIndex because StopActiveTask has usually cleared activeTaskIndex by
        /// now.
        /// </summary>
        public void RemoveDSHTask()
        {
            if (lastActiveTaskIndex > -1 && lastActiveTaskIndex < items.Count && File.Exists(items[lastActiveTaskIndex].FullDSHFilename))
            {
                File.Delete(items[lastActiveTaskIndex].FullDSHFilename);
            }
        }

        /// <summary>
        /// With withPendingDelete set, a display index is used as a list index as it stands.
        /// Nothing here checks the range, so callers pass a valid index.
        /// </summary>
        public TaskItem GetFlightplan(int index, bool isDisplayIndex, bool withPendingDelete)
        {
            log.Write("Start->End", "GetFlightplan");
            return items[isDisplayIndex ? GetInternalIndex(index, withPendingDelete) : index];
        }

        /// <summary>
        /// Clears the active index even when the task was not running, but the stop event fires
        /// only for a running task.
        /// </summary>
        public void StopActiveTask()
        {
            log.Write("Start", "StopActiveTask");

            if (activeTaskIndex > -1 && activeTaskIndex < items.Count && items[activeTaskIndex].Running)
            {
                items[activeTaskIndex].Running = false;
                DoOnTaskStopped(activeTaskIndex, GetDisplayIndex(activeTaskIndex));
            }

            activeTaskIndex = -1;

            log.Write("End", "StopActiveTask");
        }

        public void ResetDSHSettings()
        {
            DSHSettings = new DSHTaskSettingsFile(string.Empty);
        }

        /// <summary>
        /// Copies only the filenames into new items, so later changes to the live items are not
        /// carried into the snapshot.
        /// </summary>
        public void BackupTasks()
        {
            backupItems = new List<TaskItem>();
            for (int i = 0; i < items.Count; i++) backupItems.Add(new TaskItem(items[i].Filename, TaskItem.ADDTYPE.ValneVex));
        }

        /// <summary>
        /// Rebuilds the list from the snapshot. LoadFlightplan skips files that are gone or have a
        /// version that does not fit, so fewer tasks can come back.
        /// </summary>
        public void RestoreTasks(CondorVersion.CondorMainVersion condorMainVersion)
        {
            if (backupItems != null)
            {
                RemoveAllFlightplans();
                for (int i = 0; i < backupItems.Count; i++) LoadFlightplan(backupItems[i].Filename, condorMainVersion);
                backupItems = null;
            }
        }

        private int GetCount()
        {
            log.Write("Start", "GetCount");

            int count = 0;

            for (int i = 0; i < items.Count; i++)
            {
                if (!items[i].PendingDelete) count++;
            }

            log.Write("End", "GetCount");
            return count;
        }

        /// <summary>
        /// Subtracts the flagged entries before the index. Example: [A, B flagged, C] and index 2
        /// gives 1.
        /// </summary>
        private int GetDisplayIndex(int index)
        {
            log.Write("Start", "GetDisplayIndex");

            int displayIndex = index;

            for (int i = 0; i < index; i++)
            {
                if (items[i].PendingDelete) displayIndex--;
            }

            log.Write("End", "GetDisplayIndex");
            return displayIndex;
        }

        /// <summary>
        /// Inverse of GetDisplayIndex. Example: [A, B flagged, C] and display 1 gives 2. It returns
        /// -1 when no visible entry has that display index.
        /// </summary>
        private int GetInternalIndex(int displayIndex, bool withPendingDelete)
        {
            log.Write("Start", "GetInternalIndex");

            int internalIndex = -1;

            if (!withPendingDelete)
            {
                // Counts the visible entries; -1 is returned when none has the display index.
                int visibleIndex = -1;
                for (int i = 0; i < items.Count; i++)
                {
                    if (!items[i].PendingDelete) visibleIndex++;
                    if (!items[i].PendingDelete && visibleIndex == displayIndex)
                    {
                        internalIndex = i;
                        break;
                    }
                }
            }
            else internalIndex = displayIndex;

            log.Write("End", "GetInternalIndex");
            return internalIndex;
        }

        /// <summary>
        /// Only flags entries that are not running; DeleteCheck then acts only on CDS entries.
        /// </summary>
        private void CleanEverythingButRunningTask()
        {
            log.Write("Start", "CleanEverythingButRunningTask");

            for (int i = 0; i < items.Count; i++)
            {
                if (!items[i].Running) items[i].DeleteCheck = true;
            }

            DeleteCheck();

            log.Write("End", "CleanEverythingButRunningTask");
        }

        private void SetDeleteCheck()
        {
            log.Write("Start", "SetDeleteCheck");

            for (int i = 0; i < items.Count; i++) items[i].DeleteCheck = true;
        }

        /// <summary>
        /// ValneVex entries stay even when still marked, so only tasks added by LoadListBox are
        /// dropped this way.
        /// </summary>
        private void DeleteCheck()
        {
            log.Write("Start", "DeleteCheck");

            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].DeleteCheck && items[i].HowAdded == TaskItem.ADDTYPE.CDS)
                {
                    items[i].PendingDelete = true;
                    // The entry is already flagged, so GetDisplayIndex counts only earlier flagged
                    // entries and gives the position the entry had before this change.
                    DoOnTaskRemoved(i, GetDisplayIndex(i));
                }
            }

            log.Write("End", "DeleteCheck");
        }

        /// <summary>
        /// Removes flagged entries that CanBeDeleted allows and shifts both kept indexes that point
        /// past each removal.
        /// </summary>
        private void CleanTask()
        {
            log.Write("Start", "CleanTask");

            // The counter only grows when nothing is removed, because a removal moves the next
            // entry into slot i.
            for (int i = 0; i < items.Count;)
            {
                if (items[i].PendingDelete && items[i].CanBeDeleted)
                {
                    items.RemoveAt(i);
                    if (activeTaskIndex > i) activeTaskIndex--;
                    if (lastActiveTaskIndex > i) lastActiveTaskIndex--;
                }
                else i++;
            }

            log.Write("End", "CleanTask");
        }

        /// <summary>
        /// Searches each configured path that exists for displayname.fpl. For a virtualized path
        /// the virtual store is tried first, and the real folder is searched only if that gave no
        /// match. Matches from all paths are collected in path order.
        /// </summary>
        private List<string> FindTaskFilename(string displayname)
        {
            log.Write("Start", "FindTaskFilename");

            List<string> files = new List<string>();

            foreach (string path in settings.User.TaskSearchPaths)
            {
                if (Directory.Exists(path))
                {
                    bool found = false;
                    if (path.IsPathVirtualized())
                    {
                        string[] virtualFiles = Directory.GetFiles(path.GetVirtualStorePath(), displayname + "." + TASKFILE_EXTENTION);
                        if (virtualFiles.Length > 0)
                        {
                            files.AddRange(virtualFiles);
                            found = true;
                        }
                    }
                    if (!found) files.AddRange(Directory.GetFiles(path, displayname + ".fpl"));
                }
            }

            log.Write("End", "FindTaskFilename");
            return files;
        }

        /// <summary>
        /// Returns the index of the first visible entry whose Displayname equals the name exactly
        /// (case-sensitive). With givenPosition set, only a match at that index counts; -1 means
        /// any position.
        /// </summary>
        private int FindTask(string displayname, bool wantDisplayIndex, int givenPosition)
        {
            log.Write("Start", "FindTask");

            int pos = -1;
            int index = -1;

            for (int i = 0; i < items.Count; i++)
            {
                // A display index skips flagged entries; otherwise every entry is counted.
                if (wantDisplayIndex) { if (!items[i].PendingDelete) index++; }
                else index++;

                if (!items[i].PendingDelete && items[i].Displayname == displayname)
                {
                    if (givenPosition == -1 || givenPosition == index)
                    {
                        pos = index;
                        break;
                    }
                }
            }

            log.Write("End", "FindTask");
            return pos;
        }

        private void DoOnTaskStarted(int taskId, int displayIndex)
        {
            log.Write("Start", "DoOnTaskStarted");
            parentControl.MyInvoke(() => { OnTaskStarted?.Invoke(taskId, displayIndex); });
            log.Write("End", "DoOnTaskStarted");
        }

        private void DoOnTaskStopped(int taskId, int displayIndex)
        {
            log.Write("Start", "DoOnTaskStopped");
            parentControl.MyInvoke(() => { OnTaskStopped?.Invoke(taskId, displayIndex); });
            log.Write("End", "DoOnTaskStopped");
        }

        /// <summary>
        /// Records the new item in the database before the event is raised, so taskId must still be
        /// a valid list index when this is called.
        /// </summary>
        private void DoOnTaskAdded(int taskId, int displayIndex)
        {
            log.Write("Start", "DoOnTaskAdded");
            Database.Database.Instance.AddTask(items[taskId]);
            parentControl.MyInvoke(() => { OnTaskAdded?.Invoke(taskId, displayIndex); });
            log.Write("End", "DoOnTaskAdded");
        }

        private void DoOnTaskRemoved(int taskId, int displayIndex)
        {
            log.Write("Start", "DoOnTaskRemoved");
            parentControl.MyInvoke(() => { OnTaskRemoved?.Invoke(taskId, displayIndex); });
            log.Write("End", "DoOnTaskRemoved");
        }

        private void DoOnTaskMoved(int oldDisplayIndex, int newDisplayIndex)
        {
            log.Write("Start", "DoOnTaskMoved");
            parentControl.MyInvoke(() => { OnTaskMoved?.Invoke(oldDisplayIndex, newDisplayIndex); });
            log.Write("End", "DoOnTaskMoved");
        }

        private void DoOnAllTasksRemoved()
        {
            log.Write("Start", "DoOnAllTasksRemoved");
            parentControl.MyInvoke(() => { OnAllTasksRemoved?.Invoke(); });
            log.Write("End", "DoOnAllTasksRemoved");
        }

        private void DoOnTaskfileNotFound(string taskname)
        {
            log.Write("Start", "DoOnTaskfileNotFound");
            parentControl.MyInvoke(() => { OnTaskfileNotFound?.Invoke(taskname); });
            log.Write("End", "DoOnTaskfileNotFound");
        }
    }
}
