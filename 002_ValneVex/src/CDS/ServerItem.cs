/*
 * A one-second timer runs Refresh through the parent control: the first tick decides whether a
 * server is already running and attaches to it, and later ticks read the window's log control,
 * status labels and lists and pass them to the output, status and user list objects. Those objects
 * raise events that drive State: server started, flight started, restart and status changes each
 * call SetState, and a restart ends the race by storing it in the database and uploading files.
 * FullStart prepares the flightplan list and host file with a backup and launches the program.
 * ServerStopped, reached from StopServer, a start timeout or a vanished window, undoes that and
 * resets every part. The host file, server address and firstLoad flag are shared between start,
 * attach and the event handlers.
 */
using Programsettings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;
using ValneVex.Common;
using ValneVex.Database;
using ValneVex.Email;
using ValneVex.FTP;
using ValneVex.LanguageSupport;
using ValneVex.ProcessAPI;
using ValneVex.Web;

namespace ValneVex.CDS
{
    /// <summary>
    /// One dedicated server: its flightplan list, the server program it starts and stops, and the
    /// watch of the server's window, whose log, status labels and lists feed the engine classes.
    /// Their events reach the page on the thread of the parent control.
    /// </summary>
    public class ServerItem
    {
        /// <summary>
        /// Milliseconds between timer ticks; each tick runs Refresh once, or skips it while an
        /// earlier one is still running.
        /// </summary>
        private const int REFRESH_INTERVAL = 1000;
        /// <summary>
        /// A start whose window has not been found after this many seconds, counted from startTime,
        /// ends in ServerStartTimeout.
        /// </summary>
        private const int START_TIMEOUT_SECONDS = 30;
        /// <summary>
        /// Milliseconds StopServer waits for the program to exit after closing its window;
        /// ServerStopped follows whether or not it exited.
        /// </summary>
        private const int CLOSE_TIMEOUT = 10000;
        private const string DS_LANGUAGE = "English";
        private const string CONTROL_LOG = "Log";
        private const string CONTROL_FLIGHTPLANS = "Flightplans";
        private const string CONTROL_INPUT = "Input";
        private const string CONTROL_PILOTS = "Pilots";
        /// <summary>
        /// Window class of the labels whose texts, in window order, are passed to ServerStatus on
        /// each Watch.
        /// </summary>
        private const string CLASS_LABEL = "TLabel";
        /// <summary>
        /// Folder next to the server program where StoreRace looks for the newest csv file of the
        /// race.
        /// </summary>
        private const string RACE_RESULT_FOLDER = "Log";
        private const string RACE_RESULT_PATTERN = "*.csv";

        private readonly Control parentControl;
        private readonly Settings settings;
        private readonly ServerTasklist tasklist;
        private readonly ServerOutput serverOutput;
        private readonly ServerHistory serverHistory;
        private readonly ServerStatus serverStatus;
        private readonly ServerUserList userList;
        private readonly ServerVariables serverVariables;
        private readonly InteractList interactList;
        private readonly ProcessStartPool processStartPool;
        private readonly System.Threading.Timer refreshTimer;
        private readonly SearchItem searchItem;
        private readonly ServerRaceResults raceResults;
        private readonly Serverlist serverlist;
        /// <summary>
        /// The results site's state of the task started last; each start gets its own.
        /// </summary>
        private CTDB.CTDB ctdb;
        /// <summary>
        /// address:port of the running server, set in FullStart and FirstStart; every server list
        /// event sends it, so the DeleteFlight of ServerStopped names the flight created with it.
        /// </summary>
        private string serverAddress = string.Empty;
        /// <summary>
        /// UTC time of the last flight start; StoreRace stores it as the race start and takes only
        /// result files written from one second before it.
        /// </summary>
        private DateTime raceStart;
        /// <summary>
        /// The host settings of the running start: those of the server, or a start's own name and
        /// password; the server's settings stay as they are.
        /// </summary>
        private HostFile hostFile;
        /// <summary>
        /// Local time of the last FullStart, read by Refresh for the start timeout while State is
        /// ServerExecuting.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// True only from an attach in FirstStart until the first Watch ends; while it is set, the
        /// log already in the window is read without starting a results-site task or storing a
        /// race.
        /// </summary>
        private bool firstLoad;
        /// <summary>
        /// Guards against nested Refresh calls; it is reset in a finally block so an exception does
        /// not block later ticks.
        /// </summary>
        private bool refreshing;

        public ServerSettings ServerSettings { get; }
        public int Id => ServerSettings.Id;
        /// <summary>
        /// The flightplan list file sits next to the server program; FullStart prepares it and
        /// writes its path as LastSFL, and ServerStopped removes it.
        /// </summary>
        public string SFLFilename => Path.Combine(Path.GetDirectoryName(ServerSettings.Filename), ServerTasklist.DSH_TASKLIST);

        public bool StateAfterFirstStartFinished { get; private set; }
        public bool RunningAfterFirstStart { get; private set; }
        public ServerState State { get; private set; }
        /// <summary>
        /// The start's own host file while one is set, else the one from the settings;
        /// ServerStopped clears it, so the fallback applies between runs.
        /// </summary>
        private HostFile ActiveHostfile => hostFile ?? ServerSettings.Hostfile;
        public ServerStatus.CDSStatus Status => serverStatus.Status;
        public CondorVersion.CondorMainVersion MainVersion => ServerSettings.GetCondorVersion().MainVersion;
        /// <summary>
        /// Every state except ServerNotRunning and ServerStartTimeout counts as running,
        /// ServerExecuting and ServerClosing included.
        /// </summary>
        public bool IsRunning => State != ServerState.ServerNotRunning && State != ServerState.ServerStartTimeout;
        public bool CanStartTask => !IsRunning && tasklist.Count > 0;
        public bool CanStopTask => IsRunning;
        public int CurrentTaskDisplayIndex => tasklist.ActiveDisplayIndex;
        public TaskItem CurrentTask => tasklist.GetCurrentTaskItem();
        public bool HideAdminPassword => ServerSettings.HideAdminPassword;
        public List<UserItem> Users => userList.Items;
        public int FlightplanCount => tasklist.Count;

        public event OnServerStateChangedWithIdHandler OnServerStateChanged;
        public event OnRefreshHandler OnRefresh;
        public event OnPortInUseChangedHandler OnPortInUseChanged;
        public event OnWebErrorHandler OnWebError;
        public event OnErrorHandler OnError;
        public event OnDisplayMessageHandler OnDisplayMessage;
        public event OnProgramStateAfterFirstRunHandler OnProgramStateAfterFirstRun;
        public event OnServerListCrawlerConnectedHandler OnServerListCrawlerConnected;
        public event OnServerListCrawlerDisconnectedHandler OnServerListCrawlerDisconnected;
        public event OnShowTaskHistoryHandler OnShowTaskHistory;
        public event OnShowTaskEditorHandler OnShowTaskEditor;
        /// <summary>
        /// These events add and remove the handler directly on the inner object, so it is called
        /// when that object raises the event; this class neither wraps nor forwards the call.
        /// </summary>
        public event OnServerStatusChangedHandler OnServerStatusChanged { add { serverStatus.OnServerStatusChanged += value; } remove { serverStatus.OnServerStatusChanged -= value; } }
        public event OnLeaderChangedHandler OnLeaderChanged { add { serverStatus.OnLeaderChanged += value; } remove { serverStatus.OnLeaderChanged -= value; } }
        public event OnIngameTimeChangedHandler OnIngameTimeChanged { add { serverStatus.OnIngameTimeChanged += value; } remove { serverStatus.OnIngameTimeChanged -= value; } }
        public event OnRestTimeChangedHandler OnRestTimeChanged { add { serverStatus.OnRestTimeChanged += value; } remove { serverStatus.OnRestTimeChanged -= value; } }
        public event OnDistanceFlownChangedHandler OnDistanceFlownChanged { add { serverStatus.OnDistanceFlownChanged += value; } remove { serverStatus.OnDistanceFlownChanged -= value; } }
        public event OnTaskAddedHandler OnTaskAdded { add { tasklist.OnTaskAdded += value; } remove { tasklist.OnTaskAdded -= value; } }
        public event OnTaskRemovedHandler OnTaskRemoved { add { tasklist.OnTaskRemoved += value; } remove { tasklist.OnTaskRemoved -= value; } }
        public event OnTaskStartedHandler OnTaskStarted { add { tasklist.OnTaskStarted += value; } remove { tasklist.OnTaskStarted -= value; } }
        public event OnTaskStoppedHandler OnTaskStopped { add { tasklist.OnTaskStopped += value; } remove { tasklist.OnTaskStopped -= value; } }
        public event OnTaskMovedHandler OnTaskMoved { add { tasklist.OnTaskMoved += value; } remove { tasklist.OnTaskMoved -= value; } }
        public event OnAllTasksRemovedHandler OnAllTasksRemoved { add { tasklist.OnAllTasksRemoved += value; } remove { tasklist.OnAllTasksRemoved -= value; } }
        public event OnServerOutputAddedHandler OnServerOutputAdded { add { serverOutput.OnServerOutputAdded += value; } remove { serverOutput.OnServerOutputAdded -= value; } }
        public event OnServerOutputClearedHandler OnServerOutputCleared { add { serverOutput.OnServerOutputCleared += value; } remove { serverOutput.OnServerOutputCleared -= value; } }
        public event OnUserTalkedHandler OnUserTalked { add { serverOutput.OnUserTalked += value; } remove { serverOutput.OnUserTalked -= value; } }
        public event OnServerStartedHandler OnServerStarted { add { serverOutput.OnServerStarted += value; } remove { serverOutput.OnServerStarted -= value; } }
        public event OnServerRestartedHandler OnServerRestarted { add { serverOutput.OnServerRestarted += value; } remove { serverOutput.OnServerRestarted -= value; } }
        public event OnAerotowStartedHandler OnAerotowStarted { add { serverOutput.OnAerotowStarted += value; } remove { serverOutput.OnAerotowStarted -= value; } }
        public event OnFlightStartedHandler OnFlightStarted { add { serverOutput.OnFlightStarted += value; } remove { serverOutput.OnFlightStarted -= value; } }
        public event OnUnknownAdminCommandHandler OnUnknownAdminCommand { add { serverOutput.OnUnknownAdminCommand += value; } remove { serverOutput.OnUnknownAdminCommand -= value; } }
        public event OnJoinTimeChangedHandler OnJoinTimeChanged { add { serverOutput.OnJoinTimeChanged += value; } remove { serverOutput.OnJoinTimeChanged -= value; } }
        public event OnInfiniteJoinTimeHandler OnInfiniteJoinTime { add { serverOutput.OnInfiniteJoinTime += value; } remove { serverOutput.OnInfiniteJoinTime -= value; } }
        public event OnUserCrashedHandler OnUserCrashed { add { serverOutput.OnUserCrashed += value; } remove { serverOutput.OnUserCrashed -= value; } }
        public event OnUserCompletedTaskHandler OnUserCompletedTask { add { serverOutput.OnUserCompletedTask += value; } remove { serverOutput.OnUserCompletedTask -= value; } }
        public event OnUserTurnedHandler OnUserTurned { add { serverOutput.OnUserTurned += value; } remove { serverOutput.OnUserTurned -= value; } }
        public event OnUserEnteredCloudHandler OnUserEnteredCloud { add { serverOutput.OnUserEnteredCloud += value; } remove { serverOutput.OnUserEnteredCloud -= value; } }
        public event OnUserLeftCloudHandler OnUserLeftCloud { add { serverOutput.OnUserLeftCloud += value; } remove { serverOutput.OnUserLeftCloud -= value; } }
        public event OnUserTestedFlutterHandler OnUserTestedFlutter { add { serverOutput.OnUserTestedFlutter += value; } remove { serverOutput.OnUserTestedFlutter -= value; } }
        public event OnUserReleasedHandler OnUserReleased { add { serverOutput.OnUserReleased += value; } remove { serverOutput.OnUserReleased -= value; } }
        public event OnUserEnteredPenaltyHandler OnUserEnteredPenalty { add { serverOutput.OnUserEnteredPenalty += value; } remove { serverOutput.OnUserEnteredPenalty -= value; } }
        public event OnUserLeftPenaltyHandler OnUserLeftPenalty { add { serverOutput.OnUserLeftPenalty += value; } remove { serverOutput.OnUserLeftPenalty -= value; } }
        public event OnUserFoundOutstandingLiftHandler OnUserFoundOutstandingLift { add { serverOutput.OnUserFoundOutstandingLift += value; } remove { serverOutput.OnUserFoundOutstandingLift -= value; } }
        public event OnUserBrokeTowRopeHandler OnUserBrokeTowRope { add { serverOutput.OnUserBrokeTowRope += value; } remove { serverOutput.OnUserBrokeTowRope -= value; } }
        public event OnUserGotTroubleWithTowPlaneHandler OnUserGotTroubleWithTowPlane { add { serverOutput.OnUserGotTroubleWithTowPlane += value; } remove { serverOutput.OnUserGotTroubleWithTowPlane -= value; } }
        public event OnUserRepairedOnTheFlyHandler OnUserRepairedOnTheFly { add { serverOutput.OnUserRepairedOnTheFly += value; } remove { serverOutput.OnUserRepairedOnTheFly -= value; } }
        public event OnUserConnectedHandler OnUserConnected { add { serverOutput.OnUserConnected += value; } remove { serverOutput.OnUserConnected -= value; } }
        public event OnUserDisconnectedHandler OnUserDisconnected { add { serverOutput.OnUserDisconnected += value; } remove { serverOutput.OnUserDisconnected -= value; } }
        public event OnUserLandedHandler OnUserLanded { add { serverOutput.OnUserLanded += value; } remove { serverOutput.OnUserLanded -= value; } }
        public event OnUserRockWingsHandler OnUserRockWings { add { serverOutput.OnUserRockWings += value; } remove { serverOutput.OnUserRockWings -= value; } }
        public event OnUserRestartedTaskHandler OnUserRestartedTask { add { serverOutput.OnUserRestartedTask += value; } remove { serverOutput.OnUserRestartedTask -= value; } }
        public event OnUserRestartedFlightHandler OnUserRestartedFlight { add { serverOutput.OnUserRestartedFlight += value; } remove { serverOutput.OnUserRestartedFlight -= value; } }
        public event OnUserStartedTaskHandler OnUserStartedTask { add { serverOutput.OnUserStartedTask += value; } remove { serverOutput.OnUserStartedTask -= value; } }
        public event OnUserJoinedHandler OnUserJoined { add { serverOutput.OnUserJoined += value; } remove { serverOutput.OnUserJoined -= value; } }
        public event OnUserPenaltyWrongWindowEntranceHandler OnUserPenaltyWrongWindowEntrance { add { serverOutput.OnUserPenaltyWrongWindowEntrance += value; } remove { serverOutput.OnUserPenaltyWrongWindowEntrance -= value; } }
        public event OnUserPenaltyTouchingWindowHandler OnUserPenaltyTouchingWindow { add { serverOutput.OnUserPenaltyTouchingWindow += value; } remove { serverOutput.OnUserPenaltyTouchingWindow -= value; } }
        public event OnUserLikesGForcesHandler OnUserLikesGForces { add { serverOutput.OnUserLikesGForces += value; } remove { serverOutput.OnUserLikesGForces -= value; } }
        public event OnUserRippedWingHandler OnUserRippedWing { add { serverOutput.OnUserRippedWing += value; } remove { serverOutput.OnUserRippedWing -= value; } }
        public event OnUserGotTroubleWithWinchHandler OnUserGotTroubleWithWinch { add { serverOutput.OnUserGotTroubleWithWinch += value; } remove { serverOutput.OnUserGotTroubleWithWinch -= value; } }
        public event OnUserEatingTailKnuckleHandler OnUserEatingTailKnuckle { add { serverOutput.OnUserEatingTailKnuckle += value; } remove { serverOutput.OnUserEatingTailKnuckle -= value; } }
        public event OnUserCollidedWithHandler OnUserCollidedWith { add { serverOutput.OnUserCollidedWith += value; } remove { serverOutput.OnUserCollidedWith -= value; } }
        public event OnUserCollidedWithTreesHandler OnUserCollidedWithTrees { add { serverOutput.OnUserCollidedWithTrees += value; } remove { serverOutput.OnUserCollidedWithTrees -= value; } }
        public event OnUserAskTaskInfoHandler OnUserAskTaskInfo { add { serverOutput.OnUserAskTaskInfo += value; } remove { serverOutput.OnUserAskTaskInfo -= value; } }
        public event OnUserAskServerInfoHandler OnUserAskServerInfo { add { serverOutput.OnUserAskServerInfo += value; } remove { serverOutput.OnUserAskServerInfo -= value; } }
        public event OnUserAskRulesHandler OnUserAskRules { add { serverOutput.OnUserAskRules += value; } remove { serverOutput.OnUserAskRules -= value; } }
        public event OnUserRowBreakHandler OnUserRowBreak { add { serverOutput.OnUserRowBreak += value; } remove { serverOutput.OnUserRowBreak -= value; } }
        public event OnUserStartedMotorHandler OnUserStartedMotor { add { serverOutput.OnUserStartedMotor += value; } remove { serverOutput.OnUserStartedMotor -= value; } }
        public event OnUnknownEventHandler OnUnknownEvent { add { serverOutput.OnUnknownEvent += value; } remove { serverOutput.OnUnknownEvent -= value; } }
        public event OnAdminPasswordSetToHandler OnAdminPasswordSetTo { add { serverOutput.OnAdminPasswordSetTo += value; } remove { serverOutput.OnAdminPasswordSetTo -= value; } }
        public event OnPlayerDoesNotExistHandler OnPlayerDoesNotExist { add { serverOutput.OnPlayerDoesNotExist += value; } remove { serverOutput.OnPlayerDoesNotExist -= value; } }
        public event OnCompetitionStartedHandler OnCompetitionStarted { add { serverOutput.OnCompetitionStarted += value; } remove { serverOutput.OnCompetitionStarted -= value; } }
        public event OnModifiedLandscapeDetectedHandler OnModifiedLandscapeDetected { add { serverOutput.OnModifiedLandscapeDetected += value; } remove { serverOutput.OnModifiedLandscapeDetected -= value; } }
        public event OnModifiedPlaneDetectedHandler OnModifiedPlaneDetected { add { serverOutput.OnModifiedPlaneDetected += value; } remove { serverOutput.OnModifiedPlaneDetected -= value; } }
        public event OnModifiedCondorExeDetectedHandler OnModifiedCondorExeDetected { add { serverOutput.OnModifiedCondorExeDetected += value; } remove { serverOutput.OnModifiedCondorExeDetected -= value; } }
        public event OnDSCouldNotStartHandler OnDSCouldNotStart { add { serverOutput.OnDSCouldNotStart += value; } remove { serverOutput.OnDSCouldNotStart -= value; } }
        public event OnSwitchedThermalHelpersHandler OnSwitchedThermalHelpers { add { serverOutput.OnSwitchedThermalHelpers += value; } remove { serverOutput.OnSwitchedThermalHelpers -= value; } }
        public event OnCantLoadFlightplanHandler OnCantLoadFlightplan { add { serverOutput.OnCantLoadFlightplan += value; } remove { serverOutput.OnCantLoadFlightplan -= value; } }
        public event OnTooLateToChangeStopJoinHandler OnTooLateToChangeStopJoin { add { serverOutput.OnTooLateToChangeStopJoin += value; } remove { serverOutput.OnTooLateToChangeStopJoin -= value; } }
        public event OnUserAddedHandler OnUserAdded { add { userList.OnUserAdded += value; } remove { userList.OnUserAdded -= value; } }
        public event OnUserRemovedHandler OnUserRemoved { add { userList.OnUserRemoved += value; } remove { userList.OnUserRemoved -= value; } }
        public event OnTaskfileNotFoundHandler OnTaskfileNotFound { add { tasklist.OnTaskfileNotFound += value; } remove { tasklist.OnTaskfileNotFound -= value; } }

        public ServerItem(ServerSettings serverSettings, Control parentControl)
        {
            ServerSettings = serverSettings;
            // The host file read from the settings file gets the version of the server program.
            ServerSettings.RefreshCondorVersion();
            this.parentControl = parentControl;
            settings = Settings.Instance;
            processStartPool = new ProcessStartPool();
            serverVariables = new ServerVariables();
            interactList = new InteractList(serverVariables);
            tasklist = new ServerTasklist(parentControl);
            serverHistory = new ServerHistory(serverSettings);
            serverOutput = new ServerOutput(parentControl, interactList, serverHistory);
            serverStatus = new ServerStatus(parentControl, new Translation(MainVersion, DS_LANGUAGE));
            userList = new ServerUserList(parentControl);
            searchItem = new SearchItem(serverSettings.Filename);
            raceResults = new ServerRaceResults();
            serverlist = new Serverlist();
            // The history needs the output's event list to tell user events apart and to write
            // their texts; without it, a log limited to events would keep nothing and log lines
            // would have no text.
            serverHistory.EventList = serverOutput.EventList;
            State = ServerState.ServerNotRunning;

            // Each change to the list saves its file names to the settings, so LoadLastFlightplans
            // can rebuild the list later.
            tasklist.OnTaskAdded += (taskId, displayIndex) => SaveLastFlightplans();
            tasklist.OnTaskRemoved += (taskId, displayIndex) => SaveLastFlightplans();
            tasklist.OnTaskMoved += (oldDisplayIndex, newDisplayIndex) => SaveLastFlightplans();
            serverOutput.OnServerStarted += DoOnServerStarted;
            serverOutput.OnServerRestarted += DoOnServerRestarted;
            serverOutput.OnAerotowStarted += text => SetState(ServerState.FlightStarting);
            serverOutput.OnFlightStarted += DoOnFlightStarted;
            serverOutput.OnEvent += DoOnEvent;
            serverOutput.OnUserConnected += DoOnUserConnected;
            serverOutput.OnUserDisconnected += DoOnUserDisconnected;
            serverStatus.OnServerStatusChanged += DoOnServerStatusChanged;
            // Texts from the event actions are typed into the server's input box; when no window
            // is found they are dropped.
            interactList.OnInteractListSay += text => SendText(text);
            interactList.OnTaskinfo += DoOnTaskinfo;
            serverlist.OnWebError += (groupId, status, url) => OnWebError?.Invoke(groupId, status, url);

            // A due time of 0 makes the first tick fire at once; the callback runs on a
            // thread-pool thread and hands Refresh to the parent control through MyInvoke.
            refreshTimer = new System.Threading.Timer(state => parentControl.MyInvoke(Refresh), null, 0, REFRESH_INTERVAL);
        }

        public void LoadLastFlightplans()
        {
            // ToList takes a copy first, because each load raises OnTaskAdded, whose handler
            // assigns a new LastFlightplans while the loop is still running.
            foreach (string filename in ServerSettings.LastFlightplans.ToList())
            {
                tasklist.LoadFlightplan(filename, MainVersion);
            }
        }

        public bool AddFlightplan(string filename)
        {
            return tasklist.LoadFlightplan(filename, MainVersion);
        }

        public void RemoveFlightplan(int displayIndex)
        {
            tasklist.RemoveFlightplan(displayIndex);
        }

        public bool FlightplanIsRunning(int displayIndex)
        {
            return tasklist.IsRunning(displayIndex);
        }

        public TaskItem GetFlightplan(int index, bool isDisplayIndex, bool withPendingDelete)
        {
            return tasklist.GetFlightplan(index, isDisplayIndex, withPendingDelete);
        }

        public void TaskMoveUp(int displayIndex)
        {
            tasklist.MoveUp(displayIndex);
        }

        public void TaskMoveDown(int displayIndex)
        {
            tasklist.MoveDown(displayIndex);
        }

        public void LoadTaskHistory(int displayIndex)
        {
            OnShowTaskHistory?.Invoke(GetFlightplan(displayIndex, true, false));
        }

        public void LoadTaskEditor(int displayIndex)
        {
            OnShowTaskEditor?.Invoke(GetFlightplan(displayIndex, true, false));
        }

        /// <summary>
        /// Starts the server with the flightplan at displayIndex; a running server is closed first.
        /// A server name or password given here is used for this start instead of the settings'.
        /// </summary>
        public void FullStart(int displayIndex, string serverName = null, string password = null)
        {
            // A running server is stopped and its host file restored before the new start backs up
            // the file again.
            if (IsRunning)
            {
                StopServer();
            }
            // The port comes from the settings' host file; when a UDP listener or a listening TCP
            // socket holds it, OnPortInUseChanged(true) is raised and the start ends here, with
            // nothing changed beyond the stop above.
            if (IsPortInUse(ServerSettings.Hostfile.Port))
            {
                DoOnPortInUseChanged(true);
                return;
            }
            // Raised with false on each start that passes the check, so listeners always get the
            // current port state.
            DoOnPortInUseChanged(false);

            tasklist.SetActiveTask(displayIndex);
            tasklist.PrepareActiveTaskfile(SFLFilename);

            // A fresh host file for the server's folder and version; Backup runs before any change
            // so that ServerStopped can Restore the file as it was.
            hostFile = new HostFile(ServerSettings.GetCondorVersion(), Path.GetDirectoryName(ServerSettings.Filename));
            hostFile.Backup();
            hostFile.LoadValuesFromServerSettings(ServerSettings);
            // A null argument keeps the value loaded from the settings, while an empty string
            // replaces it.
            hostFile.ServerName = serverName ?? hostFile.ServerName;
            hostFile.Password = password ?? hostFile.Password;
            // Points the server at the list file prepared above.
            hostFile.LastSFL = SFLFilename;
            hostFile.Save();

            if (ServerSettings.UpdateServer)
            {
                // Only a non-empty text is shown.
                string message = UpdateCDSServer.Update(ServerSettings);
                if (message.Length > 0)
                {
                    DoOnDisplayMessage(message);
                }
            }

            // The address is computed before the server list event, which sends it.
            serverAddress = GetServerAddress();
            serverlist.DoEvent(serverAddress, ServerSettings.Filename, EventDeclaration.EventType.ServerAddressComplete, new List<DataResult>());
            userList.PrepareStart();
            serverStatus.Reset();
            serverOutput.Reset();
            // Cleared so that the server-started event of this run starts a results-site task and
            // a restart stores the race.
            firstLoad = false;
            // A start made before the check for an already running server replaces that check.
            StateAfterFirstStartFinished = true;
            // Refresh measures the start timeout from this moment; the state is set before the
            // launch, so the first ticks already see ServerExecuting.
            startTime = DateTime.Now;
            SetState(ServerState.ServerExecuting);
            // The program is started with no arguments, and its working folder is the server
            // program's own folder.
            processStartPool.Start(ServerSettings.Filename, string.Empty, Path.GetDirectoryName(ServerSettings.Filename),
                ServerSettings.HideCDSWindow ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal);
        }

        /// <summary>
        /// Starts the next flightplan of the list.
        /// </summary>
        public void StartServer()
        {
            // GetNextTask gives -1 when there is nothing to start, and then nothing happens.
            int next = tasklist.GetNextTask();
            if (next > -1)
            {
                FullStart(next);
            }
        }

        /// <summary>
        /// Closes the server's window, waits for the program to end and puts back what the start
        /// changed.
        /// </summary>
        public void StopServer()
        {
            if (IsRunning)
            {
                // ServerClosing is set first; the last branch of Refresh skips this state, so the
                // clean-up is left to this method.
                SetState(ServerState.ServerClosing);
                // Only a window that is found gets closed and waited for; otherwise the clean-up
                // runs at once.
                if (searchItem.Refresh())
                {
                    searchItem.ProcessItem.Windows[0].Close();
                    // Waits at most CLOSE_TIMEOUT milliseconds; ServerStopped runs afterwards even
                    // if the program is still running.
                    searchItem.ProcessItem.WaitForExit(CLOSE_TIMEOUT);
                }
                ServerStopped();
            }
        }

        public void UnloadServer()
        {
            // Disposing the timer first stops further ticks before the server is stopped.
            refreshTimer.Dispose();
            StopServer();
        }

        /// <summary>
        /// Types the text into the server's input box; false when no server window is there.
        /// </summary>
        public bool SendText(string text)
        {
            // Windows[0] is the first window of the found process, and the input box is looked up
            // again on every call.
            ControlItem input = IsRunning && searchItem.Refresh() ? searchItem.ProcessItem.Windows[0].FindControl(CONTROL_INPUT) : null;
            input?.SendText(text);
            return input != null;
        }

        public void KickUser(string username)
        {
            // The id is sent when the user list knows one, else the name, since an empty id counts
            // as unknown; /ban below works the same way.
            SendText(string.Format("/kick {0}", GetUserIdOrName(username)));
        }

        public void BanUser(string username)
        {
            SendText(string.Format("/ban {0}", GetUserIdOrName(username)));
        }

        private string GetUserIdOrName(string username)
        {
            string userId = userList.GetUserId(username);
            return userId.Length > 0 ? userId : username;
        }

        private void Refresh()
        {
            // A call that arrives while another Refresh is in progress returns at once and leaves
            // the work to the next tick.
            if (refreshing)
            {
                return;
            }
            refreshing = true;
            try
            {
                // searchItem.Refresh looks for the server's window; the branches below are checked
                // in order and at most one of them runs.
                bool found = searchItem.Refresh();
                // Only the first tick, unless FullStart came first, decides whether to attach to a
                // server that was already running.
                if (!StateAfterFirstStartFinished)
                {
                    FirstStart(found);
                }
                else if (found && IsRunning)
                {
                    Watch();
                }
                else if (State == ServerState.ServerExecuting && (DateTime.Now - startTime).TotalSeconds > START_TIMEOUT_SECONDS)
                {
                    // With no window, for example 31 seconds after FullStart, while still in
                    // ServerExecuting, the start is given up: ServerNotRunning is set first and
                    // then replaced by ServerStartTimeout, so both changes are raised.
                    ServerStopped();
                    SetState(ServerState.ServerStartTimeout);
                }
                else if (IsRunning && State != ServerState.ServerExecuting && State != ServerState.ServerClosing)
                {
                    // A running server whose window is gone, outside starting and closing, has
                    // ended on its own and is cleaned up.
                    ServerStopped();
                }
            }
            catch (Exception ex)
            {
                // The error is reported under the name Refresh, and the next tick tries again.
                DoOnError("Refresh", ex.Message);
            }
            finally
            {
                refreshing = false;
            }
        }

        /// <summary>
        /// A server that already runs when the program starts is watched from here on, with its
        /// flightplan list taken from its window.
        /// </summary>
        private void FirstStart(bool running)
        {
            // Recorded once, found or not; the first-tick branch of Refresh never runs again after
            // this.
            RunningAfterFirstStart = running;
            StateAfterFirstStartFinished = true;
            if (running)
            {
                // Set before the first Watch so the log already in the window is read without
                // starting a results-site task or storing a race; Watch clears it again.
                firstLoad = true;
                SetState(ServerState.ServerExecuted);
                // The running server's list is taken from its Flightplans control, not from the
                // saved list.
                tasklist.LoadListBox(GetControlLines(CONTROL_FLIGHTPLANS));
                // What the start wrote is put back at stop as for a server started here.
                hostFile = new HostFile(ServerSettings.GetCondorVersion(), Path.GetDirectoryName(ServerSettings.Filename));
                // Each task's FullDSHFilename is placed in the list file's folder and joined with
                // its DSH file name.
                for (int i = 0; i < tasklist.Count; i++)
                {
                    TaskItem task = GetFlightplan(i, true, false);
                    task.FullDSHFilename = Path.Combine(Path.GetDirectoryName(SFLFilename), task.DSHFilename);
                }
                // The address and the ServerAddressComplete event come before Watch, so the events
                // read there reach the server lists with this address.
                serverAddress = GetServerAddress();
                serverlist.DoEvent(serverAddress, ServerSettings.Filename, EventDeclaration.EventType.ServerAddressComplete, new List<DataResult>());
                Watch();
                // The task that runs now is registered on the results site as at its start.
                StartCTDBTask();
                // The pilots list is filled from the window's Pilots control.
                userList.LoadListBox(GetControlLines(CONTROL_PILOTS));
            }
            // Raised whether or not a server was found.
            parentControl.MyInvoke(() => OnProgramStateAfterFirstRun?.Invoke(running));
        }

        private void Watch()
        {
            // The first tick that finds the window of a FullStart moves through ServerExecuted to
            // TaskStarting and raises both changes.
            if (State == ServerState.ServerExecuting)
            {
                SetState(ServerState.ServerExecuted);
                SetState(ServerState.TaskStarting);
            }
            // The log first: a new flight is created on the server lists before its status.
            WindowItem window = searchItem.ProcessItem.Windows[0];
            // The whole log text goes to the output on each tick, with a missing control counting
            // as empty; firstLoad, LiveSave and the crawler settings are passed along with it.
            serverOutput.Load(window.FindControl(CONTROL_LOG)?.Text ?? string.Empty, firstLoad, HideAdminPassword, ServerSettings.LiveSave,
                ServerSettings.IgnoreServerlistCrawler, settings.User.ServerlistCrawlerName);
            // The status is built from the texts of every TLabel in the window, in the order of
            // the window's controls.
            serverStatus.Load(window.Controls.Where(c => c.Classname == CLASS_LABEL).Select(c => c.Text).ToList());
            // After one read the attach flag is off, so later server starts and restarts take the
            // normal path.
            firstLoad = false;
            // Handlers receive the searchItem that was just refreshed.
            parentControl.MyInvoke(() => OnRefresh?.Invoke(searchItem));
        }

        private List<string> GetControlLines(string name)
        {
            // A missing control gives an empty list rather than null.
            return searchItem.ProcessItem.Windows[0].FindControl(name)?.Lines ?? new List<string>();
        }

        private void ServerStopped()
        {
            // The clean-up runs in this order: periodic texts stop; the flight is deleted from the
            // server lists under the last address; the active task is stopped and RemoveDSHTask
            // and RemoveSFL run; the host file, if a start made one, is restored and dropped so
            // ActiveHostfile falls back to the settings; then status, output and users are reset
            // and ServerNotRunning is raised last.
            interactList.StopPeriodicalText();
            serverlist.DoEvent(serverAddress, ServerSettings.Filename, EventDeclaration.EventType.DeleteFlight, new List<DataResult>());
            tasklist.StopActiveTask();
            tasklist.RemoveDSHTask();
            tasklist.RemoveSFL(SFLFilename);
            hostFile?.Restore();
            hostFile = null;
            serverStatus.Reset();
            serverOutput.Reset();
            userList.Clear();
            SetState(ServerState.ServerNotRunning);
        }

        /// <summary>
        /// The server names the copy of the active plan, or, after a restart, the next plan of its
        /// list.
        /// </summary>
        private void DoOnServerStarted(string flightplan, string text)
        {
            TaskItem current = CurrentTask;
            // When the named file is not the DSH copy of the active task, the copy is removed and
            // the first task whose file name or DSH name matches, ignoring case, becomes active;
            // with no match no task is chosen here.
            if (current == null || !string.Equals(current.DSHFilename, flightplan, StringComparison.OrdinalIgnoreCase))
            {
                tasklist.RemoveDSHTask();
                for (int i = 0; i < tasklist.Count; i++)
                {
                    TaskItem task = GetFlightplan(i, true, false);
                    if (string.Equals(Path.GetFileName(task.Filename), flightplan, StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(task.DSHFilename, flightplan, StringComparison.OrdinalIgnoreCase))
                    {
                        tasklist.SetActiveTask(i);
                        break;
                    }
                }
            }
            // From here on the current task, whichever was chosen, gets the run state, fresh race
            // results and its variables for the event actions.
            tasklist.SetActiveTaskRunning();
            raceResults.Reset();
            current = CurrentTask;
            serverVariables.Servername = ActiveHostfile.ServerName;
            serverVariables.FlightplanPath = current?.Filename ?? string.Empty;
            serverVariables.FlightplanName = current?.Displayname ?? string.Empty;
            // The event actions come from the tasklist's DSH settings, and the periodic texts
            // start with them.
            interactList.Load(tasklist.DSHSettings.InteractList);
            interactList.StartPeriodicalText();
            // At attach, FirstStart starts the results-site task itself after its first Watch.
            if (!firstLoad)
            {
                StartCTDBTask();
            }
            // SetTaskData runs after StartCTDBTask, so its data is read from the ctdb just
            // created; DoOnIsTaskCTDB runs it again when that ctdb raises OnIsTaskCTDB.
            SetTaskData();
            SetState(ServerState.TaskRunning);
        }

        private void StartCTDBTask()
        {
            // Needs a current task and the user setting; each call replaces ctdb with a new
            // instance wired to this item's handlers.
            if (CurrentTask != null && settings.User.UseCondorClub)
            {
                ctdb = new CTDB.CTDB();
                ctdb.OnCTDBMessage += DoOnDisplayMessage;
                ctdb.OnCTDBError += message => DoOnError(CreateDefaultLanguage.CTDB, message);
                ctdb.OnIsTaskCTDB += DoOnIsTaskCTDB;
                // The server name is taken from the active host file, so a name given to FullStart
                // is used.
                ctdb.StartTask(CurrentTask, ActiveHostfile.ServerName, serverAddress);
            }
        }

        private void DoOnFlightStarted(string text)
        {
            // The race results begin a new race, and raceStart is taken in UTC, the same time base
            // StoreRace compares with file write times.
            raceResults.RaceStarted();
            raceStart = DateTime.UtcNow;
            SetState(ServerState.FlightRunning);
        }

        /// <summary>
        /// The server restarts when the race is over: the race is stored before the next task.
        /// </summary>
        private void DoOnServerRestarted(string text)
        {
            // TaskStopping is raised whether or not a race is stored.
            SetState(ServerState.TaskStopping);
            // The races of a log that was there before the attach are stored already.
            if (raceResults.CompetitionStarted() && !firstLoad)
            {
                StoreRace();
            }
        }

        /// <summary>
        /// Every parsed event: the race standing follows it, and the server lists get it, the
        /// start of a task with the server's data.
        /// </summary>
        private void DoOnEvent(EventDeclaration.EventType eventType, List<DataResult> dataResult, string text)
        {
            // Every event goes to the race results, to the user list under its User1 value, and to
            // the server lists.
            raceResults.AddEvent(eventType, dataResult);
            userList.AddEvent(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.User1), eventType);
            // For ServerStarted the server lists get the server and task data built by
            // GetServerData instead of the event's own values.
            serverlist.DoEvent(serverAddress, ServerSettings.Filename, eventType,
                eventType == EventDeclaration.EventType.ServerStarted ? GetServerData() : dataResult);
        }

        private List<DataResult> GetServerData()
        {
            TaskItem task = CurrentTask;
            // Values come from the active host file, so a name or password given to FullStart is
            // the one sent.
            HostFile host = ActiveHostfile;
            // TaskLength is the task's Distance times 1000 without decimals (312.5 gives 312500,
            // no task gives 0); ServerUsesPassword is true or false in lower case; the landscape
            // version is read from the Landscapes folder joined with the task's landscape name.
            return new List<DataResult>
            {
                new DataResult(DataDeclaration.TypeOfData.Servername, host.ServerName),
                new DataResult(DataDeclaration.TypeOfData.LandscapeName, task?.Landscape ?? string.Empty),
                new DataResult(DataDeclaration.TypeOfData.LandscapeVersion, new LandscapeItem(Path.Combine(CondorDirectories.Instance.GetLandscapes(MainVersion), task?.Landscape ?? string.Empty), MainVersion).Version),
                new DataResult(DataDeclaration.TypeOfData.TaskLength, ((task?.Distance ?? 0) * 1000).ToString("0")),
                new DataResult(DataDeclaration.TypeOfData.ServerUsesPassword, (!string.IsNullOrEmpty(host.Password)).ToString().ToLower()),
                new DataResult(DataDeclaration.TypeOfData.Jointime, host.JoinTimeLimit.ToString()),
                // The flight is created as its plan is loaded, before its status is read: the whole join time is left.
                new DataResult(DataDeclaration.TypeOfData.JointimeLeft, (host.JoinTimeLimit * 60).ToString()),
                new DataResult(DataDeclaration.TypeOfData.MaxUsers, host.MaxPlayers.ToString()),
                new DataResult(DataDeclaration.TypeOfData.CondorVersion, ServerSettings.GetVersionsText())
            };
        }

        /// <summary>
        /// Stores the race and its results from the server's race result file, copies and uploads
        /// the file and the logs as the settings ask.
        /// </summary>
        private void StoreRace()
        {
            Database.Database database = Database.Database.Instance;
            TaskItem task = CurrentTask;
            DirectoryInfo resultFolder = new DirectoryInfo(Path.Combine(Path.GetDirectoryName(ServerSettings.Filename), RACE_RESULT_FOLDER));
            // Picks the newest csv file in the Log folder that was written no earlier than one
            // second before raceStart: a file written half a second before the start counts, one
            // written two seconds before does not, and no match gives null.
            string resultFile = resultFolder.Exists ? resultFolder.GetFiles(RACE_RESULT_PATTERN)
                .Where(f => f.LastWriteTimeUtc >= raceStart.AddSeconds(-1)).OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault()?.FullName : null;
            try
            {
                // The task is added first so the race row gets its id from GetTaskId; the race's
                // count is the number of race result items.
                database.AddTask(task);
                long raceId = database.AddRace(database.GetTaskId(task), raceStart, DateTime.UtcNow, raceResults.Items.Count);
                if (resultFile != null)
                {
                    // The first line is skipped and blank lines are dropped; every other line is
                    // split on commas and read by position, 14 fields from c[0] to c[13]. A
                    // shorter line or a time that TimeSpan.Parse rejects throws and ends in the
                    // catch below.
                    foreach (string line in File.ReadAllLines(resultFile).Skip(1).Where(l => l.Trim().Length > 0))
                    {
                        string[] c = line.Split(',');
                        database.AddRaceResult(raceId, ConvertTools.StrToInt(c[0], 0), c[1], c[2], c[3], c[4], c[5], c[6],
                            c[7].ConvertRaceResultValue(-1), (long)TimeSpan.Parse(c[8]).TotalSeconds, c[9].ConvertRaceResultValue(0),
                            ConvertTools.StrToDouble(c[10], 0), ConvertTools.StrToDouble(c[11], 0), ConvertTools.StrToDouble(c[12], 0), ConvertTools.StrToInt(c[13], 0));
                    }
                    if (ServerSettings.CopyRaceResult)
                    {
                        // The copy's name comes from the settings' pattern; its folder is created
                        // and an existing file is overwritten.
                        string copy = RaceResultVariables.GetFilename(ServerSettings.RaceResultCopyFilename, resultFile, ServerSettings);
                        Directory.CreateDirectory(Path.GetDirectoryName(copy));
                        File.Copy(resultFile, copy, true);
                    }
                }
                // The history is stored under the race id; the DS log passed is the text of the
                // window's Log control, or empty when no window is there.
                List<string> logs = serverHistory.Save(raceId, searchItem.ProcessItem?.Windows.FirstOrDefault()?.FindControl(CONTROL_LOG)?.Text ?? string.Empty);
                // Upload receives resultFile even when it is null and then leaves the result file
                // out.
                Upload(task, resultFile, logs);
                if (settings.User.UseCondorClub)
                {
                    // Without a result file the ticket is closed with no results.
                    ctdb?.UploadResults(resultFile, raceId.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure in storing, copying or uploading is reported under RaceResult, and
                // the steps after it are skipped.
                DoOnError("RaceResult", ex.Message);
            }
            // The reset runs after the catch, so the race results are cleared even when storing
            // failed.
            raceResults.Reset();
        }

        private void Upload(TaskItem task, string resultFile, List<string> logs)
        {
            List<string> files = new List<string>();
            // The result file is sent only when one was found and UploadRaceResults is set; the
            // logs are added when UploadLogs is set.
            if (ServerSettings.UploadRaceResults && resultFile != null)
            {
                files.Add(resultFile);
            }
            if (ServerSettings.UploadLogs)
            {
                files.AddRange(logs);
            }
            // With nothing to send, the method ends here, before email or FTP.
            if (files.Count == 0)
            {
                return;
            }
            if (ServerSettings.UploadToEmail)
            {
                SendEmail sendEmail = new SendEmail();
                sendEmail.OnEmailError += DoOnError;
                // The subject is the server's display name and the task name joined by a dash.
                sendEmail.Send(string.Format("{0} - {1}", ServerSettings.Displayname, task?.Displayname), ServerSettings.UploadEmailItem, files);
            }
            // The FTP target is the user's FTP server whose Id matches the setting; if none is
            // found, nothing is sent by FTP.
            FTPServerItem ftpServer = settings.User.FTPServers.FirstOrDefault(f => f.Id == ServerSettings.UploadFTPServerId);
            if (ServerSettings.UploadToFTP && ftpServer != null)
            {
                FTPServer ftp = new FTPServer();
                ftp.OnFTPError += DoOnError;
                ftp.Upload(ftpServer, ServerSettings.UploadFTPServerDirectory, files);
            }
        }

        /// <summary>
        /// The running task's data for the variables of the event actions: the values that task
        /// info reads from the task, its best local results and its results-site scores.
        /// </summary>
        private void SetTaskData()
        {
            TaskItem task = CurrentTask;
            // The results-site scores come first; they are the same two values GetCTDBData gives
            // to task info.
            List<DataResult> data = GetCTDBData();
            serverVariables.LocalResultPilots.Clear();
            // Without a current task, or when its file is missing, only those two values are set
            // and the pilot results stay empty.
            if (task != null && File.Exists(task.Filename))
            {
                data.AddRange(TaskInfo.GetValues(task, LanguageAPI.Instance));
                DataDeclaration.TypeOfData[] places = { DataDeclaration.TypeOfData.LocalResult1, DataDeclaration.TypeOfData.LocalResult2, DataDeclaration.TypeOfData.LocalResult3 };
                List<DBRaceResultItem> records = Database.Database.Instance.GetBestResultsWithTaskId(Database.Database.Instance.GetTaskId(task));
                // Every record is stored by player with the text GetLocalResult makes from i + 1
                // (1 for the first record); the first three also become LocalResult1 to
                // LocalResult3. A player without a name is keyed by an empty string, and a later
                // record with the same key replaces the earlier one.
                for (int i = 0; i < records.Count; i++)
                {
                    string result = TaskInfo.GetLocalResult(LanguageAPI.Instance, records[i], i + 1);
                    serverVariables.LocalResultPilots[records[i].Player ?? string.Empty] = result;
                    if (i < places.Length)
                    {
                        data.Add(new DataResult(places[i], result));
                    }
                }
            }
            // The output's extra data is cleared and then replaced, so a second call, as from
            // DoOnIsTaskCTDB, does not add the values there twice.
            serverOutput.ClearExtraDataResult();
            serverOutput.AddExtraDataResult(data);
            interactList.AddExtraDataResult(data);
        }

        private List<DataResult> GetCTDBData()
        {
            return new List<DataResult>
            {
                new DataResult(DataDeclaration.TypeOfData.CTDBOfflineResults, ctdb?.TaskBestScore ?? string.Empty),
                new DataResult(DataDeclaration.TypeOfData.CTDBOnlineResults, ctdb?.TaskBestOnlineScore ?? string.Empty)
            };
        }

        private void DoOnIsTaskCTDB(bool isCTDBTask)
        {
            // Only a task known to the results site gets the message with its name; the task data
            // is refreshed in every case so that ctdb's scores are taken up.
            if (isCTDBTask)
            {
                DoOnDisplayMessage(UserVariables.ReplaceVariables(LanguageAPI.Instance.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, CreateDefaultLanguage.TASKINFO_CTDB_TASKNAME),
                    new List<DataResult> { new DataResult(DataDeclaration.TypeOfData.Taskname, CurrentTask?.Displayname) }, false));
            }
            SetTaskData();
        }

        /// <summary>
        /// The task info in the asked language, said line by line.
        /// </summary>
        private void DoOnTaskinfo(int languageLCID)
        {
            // A language object is built and loaded for each request, so each request can use a
            // different language from the program's own.
            LanguageAPI taskinfoLanguage = new LanguageAPI(false);
            taskinfoLanguage.LoadLanguageFile(languageLCID);
            List<DataResult> values = GetCTDBData();
            // The join time left is the rest time in whole minutes, rounded by Math.Round: 4 min
            // 31 s gives 5, while 4 min 30 s gives 4 because halves round to even.
            values.Add(new DataResult(DataDeclaration.TypeOfData.JointimeLeft, Math.Round(serverStatus.RestTime.TotalMinutes).ToString()));
            foreach (string line in TaskInfo.GetLines(CurrentTask, taskinfoLanguage, values, ctdb?.IsCTDBTask ?? false))
            {
                // Each line is typed separately; with no window SendText returns false and the
                // line is dropped.
                SendText(line);
            }
        }

        /// <summary>
        /// The address players join: the advertised address of host.ini, else this machine's.
        /// </summary>
        private string GetServerAddress()
        {
            // Both the advertised address and the port come from the settings' host file, not from
            // a start's own host file.
            string address = ServerSettings.Hostfile.AdvertiseManualIP;
            if (string.IsNullOrEmpty(address))
            {
                // Otherwise the first IPv4 address of this machine that is not loopback is used,
                // or the loopback address when there is none; the result reads address:port.
                address = (Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                    ?? IPAddress.Loopback).ToString();
            }
            return string.Format("{0}:{1}", address, ServerSettings.Hostfile.Port);
        }

        private void DoOnServerStatusChanged(ServerStatus.CDSStatus previousStatus, ServerStatus.CDSStatus currentStatus)
        {
            // Each status change updates the flight on the server lists with the status as its
            // number, the distance with one decimal and a decimal point in every culture (12.34
            // gives 12.3), and the leader.
            serverlist.DoEvent(serverAddress, ServerSettings.Filename, EventDeclaration.EventType.UpdateFlight, new List<DataResult>
            {
                new DataResult(DataDeclaration.TypeOfData.ServerStatus, ((int)currentStatus).ToString()),
                new DataResult(DataDeclaration.TypeOfData.Flown, serverStatus.DistanceFlown.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)),
                new DataResult(DataDeclaration.TypeOfData.Leader, serverStatus.Leader)
            });
            // Only these two statuses change State; any other status leaves it as it is.
            if (currentStatus == ServerStatus.CDSStatus.WaitingForRaceStart)
            {
                SetState(ServerState.WaitingForRaceStart);
            }
            else if (currentStatus == ServerStatus.CDSStatus.RaceInProgress)
            {
                SetState(ServerState.RaceRunning);
            }
        }

        private void DoOnUserConnected(string username, string userId, string text)
        {
            // The count of connected users is taken after the user is added and then passed to the
            // event actions.
            userList.AddUser(username, userId);
            interactList.UserCountChanged(userList.CountConnectedUser());
            if (IsServerlistCrawler(username))
            {
                OnServerListCrawlerConnected?.Invoke();
            }
        }

        private void DoOnUserDisconnected(string username, string text)
        {
            userList.RemoveUser(username);
            interactList.UserCountChanged(userList.CountConnectedUser());
            if (IsServerlistCrawler(username))
            {
                OnServerListCrawlerDisconnected?.Invoke();
            }
        }

        private bool IsServerlistCrawler(string username)
        {
            // A user counts as the crawler only when the server ignores crawlers and a crawler
            // name is set; the name is compared ignoring case.
            return ServerSettings.IgnoreServerlistCrawler && settings.User.ServerlistCrawlerName.Length > 0 &&
                string.Equals(username, settings.User.ServerlistCrawlerName, StringComparison.OrdinalIgnoreCase);
        }

        private void SaveLastFlightplans()
        {
            // The whole settings file is saved on every list change.
            ServerSettings.LastFlightplans = tasklist.GetTasksAsFilename();
            settings.Save();
        }

        private static bool IsPortInUse(int port)
        {
            // Any UDP listener on the port counts as the port being in use.
            IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
            // Mono lists the local end of every TCP connection among the listeners, so a TCP port
            // counts as used only where a socket listens on it.
            return properties.GetActiveUdpListeners().Any(e => e.Port == port) ||
                properties.GetActiveTcpConnections().Any(c => c.State == TcpState.Listen && c.LocalEndPoint.Port == port);
        }

        private void SetState(ServerState state)
        {
            // Only a real change is raised; the handler gets the captured state, so it sees this
            // value even if State has moved on before the invoke runs.
            if (State != state)
            {
                State = state;
                parentControl.MyInvoke(() => OnServerStateChanged?.Invoke(Id, state));
            }
        }

        private void DoOnPortInUseChanged(bool portInUse)
        {
            parentControl.MyInvoke(() => OnPortInUseChanged?.Invoke(portInUse));
        }

        private void DoOnDisplayMessage(string message)
        {
            parentControl.MyInvoke(() => OnDisplayMessage?.Invoke(ServerSettings.Filename, message));
        }

        private void DoOnError(string part, string message)
        {
            // Errors carry the part name together with the server's file name and display name.
            parentControl.MyInvoke(() => OnError?.Invoke(part, message, ServerSettings.Filename, ServerSettings.Displayname));
        }
    }
}
