/*
 * A Windows Forms page that shows one dedicated-server item and drives it. In the constructor it
 * subscribes its handlers to the item's events; those handlers fill two timestamped logs, a user
 * list, a flightplan list and a row of status fields. Menu, button and key handlers send user
 * actions back to the item: sending text, adding, removing, moving, editing or starting
 * flightplans, and kicking or banning users. State, distance, leader, time and rest-time handlers
 * store values in cached fields and then call DisplayFlightParameter, which shows those values
 * only while Server.CanStopTask is true. CalcResttime runs on each in-game time change and turns
 * the same cached fields into an end-of-race estimate. DOOnServerStateChanged is the only handler
 * that marshals to the UI thread through Invoke; the other handlers write to controls directly.
 */
namespace ValneVex.Pages
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using ValneVex.Database;
    using ValneVex.CDS;
    using ValneVex.Web;
    using ValneVex.LanguageSupport;
    using ValneVex.Common;
    using ProcessAPI;
    using Programsettings;

    /// <summary>
    /// Page control for one server item. It overrides the MyUserControl hooks UnloadPage,
    /// ReloadSettings, StartLoading and StopLoading, and keeps all display state in the private
    /// fields below.
    /// </summary>
    public class ServerPage : MyUserControl
    {
        #region Private - Members
        /// <summary>
        /// Copied into showControlInfoDEBUG each time the server reaches ServerExecuted. It decides
        /// whether the next refresh dumps the process window details into the server log.
        /// </summary>
        private readonly bool showControlInfoOptionDEBUG;
        /// <summary>
        /// One-shot flag read by DOOnRefresh. That method clears it before dumping, so the dump
        /// happens at most once per ServerExecuted transition.
        /// </summary>
        private bool showControlInfoDEBUG;
        private readonly LanguageAPI language;
        private readonly Settings settings;
        private readonly CondorDirectories condorDirectories;
        /// <summary>
        /// Distance flown, as reported by OnDistanceFlownChanged. It is shown as the first number
        /// of "flown / total" and is reset to 0 on NotRunning, Executed, StartTimeout, TaskStarting
        /// and TaskStopping.
        /// </summary>
        private double currentDistanceFlown;
        /// <summary>
        /// Task distance, taken from Server.CurrentTask.Distance while a flight or task is running
        /// or starting. A value of 0 makes DisplayFlightParameter show the translated "NoTask"
        /// text.
        /// </summary>
        private double currentDistance;
        /// <summary>
        /// In-game clock from OnIngameTimeChanged, shown with ToLongTimeString while a task can be
        /// stopped.
        /// </summary>
        private DateTime currentTime;
        /// <summary>
        /// Leader name from OnLeaderChanged. It is cleared whenever the distance counters are
        /// reset, except on StartTimeout.
        /// </summary>
        private string currentLeader;
        /// <summary>
        /// Remaining stop-join or race-start time from OnRestTimeChanged. CalcResttime also uses it
        /// as the base of the end-of-race estimate.
        /// </summary>
        private TimeSpan currentRestTime;
        /// <summary>
        /// True when the server reports an unlimited join time. Both the stop-join field and the
        /// estimate then show the translated "Never" text instead of a time.
        /// </summary>
        private bool currentRestTimeInf;
        /// <summary>
        /// Translated text of currentCDSStatus, built in DoOnServerStatusChanged and shown in the
        /// status field.
        /// </summary>
        private string currentStatusStr;
        /// <summary>
        /// Average speed for the current task, loaded from the database when a task starts.
        /// CalcResttime uses it as the divisor for the distance still to go, and falls back to 80
        /// when it is not positive.
        /// </summary>
        private double currentAverageSpeed;
        /// <summary>
        /// Last status seen by DoOnServerStatusChanged. It selects which formula CalcResttime
        /// applies.
        /// </summary>
        private ServerStatus.CDSStatus currentCDSStatus;
        /// <summary>
        /// Set once in the constructor and read only by Server_OnProgramStateAfterFirstRun.
        /// </summary>
        private readonly bool restoreFlightplans;

        /// <summary>
        /// Designer container that owns the two context menus; it is disposed in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Server log, written only through DisplayMsg.
        /// </summary>
        private TextBox textBoxServerOutput;
        private Label labelServerLog;
        private Label labelUsers;
        private Label labelFlightplans;
        private Label labelLine1;
        private Label label4;
        private Label labelIngameTime;
        private TextBox textBoxIngameTime;
        private TextBox textBoxStopJoinIn;
        private Label labelStopjoinIn;
        private TextBox textBoxStatus;
        private Label labelStatus;
        private TextBox textBoxLeader;
        private Label labelLeader;
        private TextBox textBoxDistance;
        private Label labelDistance;
        private TextBox textBoxEndOfRace;
        private Label labelEndOfRace;
        private Label labelMessages;
        /// <summary>
        /// Flight message log, written only through Output and cleared by DoOnServerOutputCleared.
        /// </summary>
        private TextBox textBoxMessages;
        private TextBox textBoxInput;
        private Button buttonSend;
        private ContextMenuStrip contextMenuStripFlightplans;
        private ToolStripMenuItem toolStripMenuItemAddFlightplan;
        private ToolStripMenuItem toolStripMenuItemRemoveFlightplan;
        /// <summary>
        /// Red warning label that DOOnPortInUseChanged shows or hides.
        /// </summary>
        private Label labelCanStart;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private ContextMenuStrip contextMenuStripUsers;
        private ToolStripMenuItem infoToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem kickToolStripMenuItem;
        private ToolStripMenuItem banToolStripMenuItem;
        /// <summary>
        /// Row index equals the server's display index. The add, remove and move handlers, and
        /// every call that passes SelectedIndices[0] to Server, rely on this match.
        /// </summary>
        private ListView listViewFlightplans;
        private ColumnHeader columnHeaderName;
        /// <summary>
        /// One row per user name. DoOnUserRemoved finds the row by its text, and KickUser and
        /// BanUser read the name from the selected row.
        /// </summary>
        private ListView listViewUsers;
        private ColumnHeader columnHeaderUsername;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem moveUpToolStripMenuItem;
        private ToolStripMenuItem moveDownToolStripMenuItem;
        private ToolStripMenuItem startTaskToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemEditFlightplan;
        #endregion
        #region Public - Properties
        /// <summary>
        /// Set once in the constructor; every handler and action goes through this item.
        /// </summary>
        public CDS.ServerItem Server { get; private set; }
        #endregion
        #region Public - Members
        /// <summary>
        /// InitializeComponent must run first, because every later step reads or writes designer
        /// controls. SetEvents runs after the first display, so the fields start blank before any
        /// event arrives.
        /// </summary>
        public ServerPage(CDS.ServerItem server)
        {
            InitializeComponent();
            Server = server;
            // Shared singletons: settings are read and saved by the open-file dialog, and language
            // supplies every visible text.
            settings = Settings.Instance;
            language = LanguageAPI.Instance;
            condorDirectories = CondorDirectories.Instance;
            restoreFlightplans = false;
            // LoadTranslation also calls ArrangeText, which lays out the labels by their
            // translated widths.
            LoadTranslation();
            HideStartWarning();
            // All cached values are still at their defaults here, so the fields stay empty unless
            // Server.CanStopTask is already true.
            DisplayFlightParameter();
            // Enables or disables the send controls from the server state at the moment the page
            // is built.
            CheckEnableControls();
            SetEvents();
            // Flightplans are restored here only when the first-start check has already finished
            // and the server is not running. If the check is still pending, restoreFlightplans
            // defers the decision to Server_OnProgramStateAfterFirstRun.
            if (Server.StateAfterFirstStartFinished)
            {
                if (!Server.RunningAfterFirstStart)
                {
                    // Uses the constructor parameter, which is the same object just stored in
                    // Server.
                    server.LoadLastFlightplans();
                }
            }
            else
            {
                restoreFlightplans = true;
            }
        }
        /// <summary>
        /// Hands teardown to the server item; the page itself releases nothing here.
        /// </summary>
        public override void UnloadPage()
        {            
            Server.UnloadServer();            
        }
        /// <summary>
        /// Nothing is cached from the settings; the Settings instance is read each time the
        /// open-file dialog is shown.
        /// </summary>
        public override void ReloadSettings()
        {

        }
        public override void StartLoading()
        {
        }
        public override void StopLoading()
        {
        }
        /// <summary>
        /// The text is looked up again on each call before the label is shown.
        /// </summary>
        public void ShowStartWarning()
        {
            labelCanStart.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "CantStart");
            labelCanStart.Show();
        }
        public void HideStartWarning()
        {
            labelCanStart.Hide();
        }
        /// <summary>
        /// Returns -1 when nothing is selected. The list has MultiSelect off, so SelectedIndices[0]
        /// is the only possible selection.
        /// </summary>
        public int GetTaskSelectedIndex()
        {
            int index = -1;
            if (listViewFlightplans.SelectedIndices.Count > 0)
            {
                index = listViewFlightplans.SelectedIndices[0];
            }
            return index;
        }
        #endregion
        #region Private - Members
        /// <summary>
        /// Subscribes every handler to the server item. It is called once from the constructor; a
        /// second call would subscribe each handler twice and duplicate every log line.
        /// </summary>
        private void SetEvents()
        {
            if (Server != null)
            {
                Server.OnServerStateChanged += DOOnServerStateChanged;
                Server.OnRefresh += DOOnRefresh;
                Server.OnServerStatusChanged += DoOnServerStatusChanged;
                Server.OnLeaderChanged += DoOnLeaderChanged;
                Server.OnIngameTimeChanged += DoOnIngameTimeChanged;
                Server.OnRestTimeChanged += DoOnRestTimeChanged;
                Server.OnDistanceFlownChanged += DoOnDistanceFlownChanged;
                Server.OnTaskAdded += DoOnTaskAdded;
                Server.OnTaskRemoved += DoOnTaskRemoved;
                Server.OnTaskStarted += DoOnTaskStarted;
                Server.OnTaskStopped += DoOnTaskStopped;
                Server.OnTaskMoved += DoOnTaskMoved;
                Server.OnTaskfileNotFound += DoOnTaskfileNotFound;
                Server.OnAllTasksRemoved += DoOnAllTasksRemoved;
                Server.OnServerOutputAdded += DoOnServerOutputAdded;
                Server.OnServerOutputCleared += DoOnServerOutputCleared;
                Server.OnUserTalked += DoOnUSerTalked;
                Server.OnServerStarted += DoOnServerStarted;
                Server.OnServerRestarted += DoOnServerRestarted;
                Server.OnAerotowStarted += DoOnAerotowStarted;
                Server.OnFlightStarted += DoOnFlightStarted;
                Server.OnUnknownAdminCommand += DoOnUnknownAdminCommand;
                Server.OnJoinTimeChanged += DoOnJoinTimeChanged;
                Server.OnInfiniteJoinTime += DoOnInfiniteJoinTime;
                Server.OnUserCrashed += DoOnUserCrashed;
                Server.OnUserCompletedTask += DoOnUserCompletedTask;
                Server.OnUserTurned += DoOnUserTurned;
                Server.OnUserEnteredCloud += DoOnUserEnteredCloud;
                Server.OnUserLeftCloud += DoOnUserLeftCloud;
                Server.OnUserTestedFlutter += DoOnUserTestedFlutter;
                Server.OnUserReleased += DoOnUserReleased;
                Server.OnUserEnteredPenalty += DoOnUserEnteredPenalty;
                Server.OnUserLeftPenalty += DoOnUserLeftPenalty;
                Server.OnUserFoundOutstandingLift += DoOnUserFoundOutstandingLift;
                Server.OnUserBrokeTowRope += DoOnUserBrokeTowRope;
                Server.OnUserGotTroubleWithTowPlane += DoOnUserGotTroubleWithTowPlane;
                Server.OnUserRepairedOnTheFly += DoOnUserRepairedOnTheFly;
                Server.OnUserConnected += DoOnUserConnected;
                Server.OnUserDisconnected += DoOnUserDisconnected;
                Server.OnUserLanded += DoOnUserLanded;
                Server.OnUserRockWings += DoOnUserRockWings;
                Server.OnUserRestartedTask += DoOnUserRestartedTask;
                Server.OnUserRestartedFlight += DoOnUserRestartedFlight;
                Server.OnUserStartedTask += DoOnUserStartedTask;
                Server.OnUserJoined += DoOnUserJoined;
                Server.OnUserPenaltyWrongWindowEntrance += DoOnUserPenaltyWrongWindowEntrance;
                Server.OnUserPenaltyTouchingWindow += DoOnUserPenaltyTouchingWindow;
                Server.OnUserLikesGForces += DoOnUserLikesGForces;
                Server.OnUserRippedWing += DoOnUserRippedWing;
                Server.OnUserGotTroubleWithWinch += DoOnUserGotTroubleWithWinch;
                Server.OnUserEatingTailKnuckle += DoOnUserEatingTailKnuckle;
                Server.OnUserCollidedWith += DoOnUserCollidedWith;
                Server.OnUserCollidedWithTrees += DoOnUserCollidedWithTrees;
                Server.OnUserAskTaskInfo += DoOnUserAskTaskInfo;
                Server.OnUserAskServerInfo += DoOnUserAskServerInfo;
                Server.OnUserAskRules += DoOnUserAskRules;
                Server.OnUserRowBreak += DoOnUserRowBreak;
                Server.OnUserStartedMotor += DoOnUserStartedMotor;
                Server.OnUnknownEvent += DoOnUnknownEvent;
                Server.OnAdminPasswordSetTo += DoOnAdminPasswordSetTo;
                Server.OnPlayerDoesNotExist += DoOnPlayerDoesNotExist;
                Server.OnCompetitionStarted += DoOnCompetitionStarted;
                Server.OnModifiedLandscapeDetected += DoOnModifiedLandscapeDetected;
                Server.OnModifiedPlaneDetected += DoOnModifiedPlaneDetected;
                Server.OnModifiedCondorExeDetected += DoOnModifiedCondorExeDetected;
                Server.OnDSCouldNotStart += DoOnDSCouldNotStart;
                Server.OnSwitchedThermalHelpers += DoOnSwitchedThermalHelpers;
                Server.OnCantLoadFlightplan += DoOnCantLoadFlightplan;
                Server.OnTooLateToChangeStopJoin += DoOnTooLateToChangeStopJoin;
                Server.OnPortInUseChanged += DOOnPortInUseChanged;
                Server.OnUserAdded += DoOnUserAdded;
                Server.OnUserRemoved += DoOnUserRemoved;
                Server.OnWebError += DOOnWebError;
                Server.OnError += DoOnError;
                Server.OnDisplayMessage += Server_OnDisplayMessage;
                Server.OnProgramStateAfterFirstRun += Server_OnProgramStateAfterFirstRun;
                Server.OnServerListCrawlerConnected += Server_OnServerListCrawlerConnected;
                Server.OnServerListCrawlerDisconnected += Server_OnServerListCrawlerDisconnected;
            }
        }

        /// <summary>
        /// Logs a translated notice when a server-list crawler connects; the event carries no data.
        /// </summary>
        private void Server_OnServerListCrawlerConnected()
        {
            DisplayMsg(language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, CreateDefaultLanguage.SERVERLISTCRAWLERCONNECT));
        }

        private void Server_OnServerListCrawlerDisconnected()
        {
            DisplayMsg(language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, CreateDefaultLanguage.SERVERLISTCRAWLERDISCONNECT));
        }

        /// <summary>
        /// Acts only when the constructor deferred the restore. The flag is not reset here, so any
        /// later raise with running false while it is set calls LoadLastFlightplans again.
        /// </summary>
        private void Server_OnProgramStateAfterFirstRun(bool running)
        {
            if(restoreFlightplans && !running)
            {
                Server.LoadLastFlightplans();
            }
        }

        /// <summary>
        /// serverPath is not used; the message goes straight to the server log.
        /// </summary>
        private void Server_OnDisplayMessage(string serverPath, string message)
        {
            DisplayMsg(message);
        }

        /// <summary>
        /// Writes "part - message" to the server log, for example part "Start" with message
        /// "failed" gives "Start - failed". serverPath and serverDisplayname are not used.
        /// </summary>
        private void DoOnError(string part, string errormessage, string serverPath, string serverDisplayname)
        {
            DisplayMsg(string.Format("{0} - {1}", part, errormessage));                        
        }
        /// <summary>
        /// Sending is allowed in every state except the five listed. For example, FlightRunning or
        /// TaskStarting enable it, while ServerNotRunning or ServerClosing disable it. The input
        /// box always follows the button.
        /// </summary>
        private void CheckEnableControls()
        {            
            buttonSend.Enabled =
                    (Server != null) &&
                    ((Server.State != ServerState.ServerClosing) &&
                    (Server.State != ServerState.ServerExecuted) &&
                    (Server.State != ServerState.ServerExecuting) &&
                    (Server.State != ServerState.ServerNotRunning) &&
                    (Server.State != ServerState.ServerStartTimeout));
            textBoxInput.Enabled = buttonSend.Enabled;
        }

        /// <summary>
        /// Input that is blank after trimming is never sent. The box is cleared only when
        /// Server.SendText returns true, so text that fails to send stays there for another try.
        /// </summary>
        private void SendText()
        {
            string text = textBoxInput.Text.Trim();
            if ((text.Length > 0) && Server.SendText(text))
            {
                textBoxInput.Clear();
            }
        }
        /// <summary>
        /// Shows the start warning while the port is in use and hides it otherwise.
        /// </summary>
        private void DOOnPortInUseChanged(bool portInUse)
        {
            if (portInUse)
            {
                ShowStartWarning();
            }
            else
            {
                HideStartWarning();
            }
        }

        /// <summary>
        /// Chooses the starting folder, lets the user pick a file, and hands the file to the
        /// server. The folder the file came from is then stored in the version-specific setting and
        /// saved at once.
        /// </summary>
        private void OpenFlightplanOpenDialog()
        {            
            OpenFileDialog dlg = new OpenFileDialog();
            // Main version v2 uses LastFlightplanDirectory; every other main version uses the V1
            // slot.
            string lastDirectory = (Server.MainVersion == CondorVersion.CondorMainVersion.v2) ? settings.User.LastFlightplanDirectory : settings.User.LastFlightplanDirectoryV1;
            if (Directory.Exists(lastDirectory))
            {
                dlg.InitialDirectory = lastDirectory;
            }
            else
            {
                // Fallback when the remembered folder no longer exists: the user flightplan
                // folder, replaced by the first entry of TaskSearchPaths that exists on disk.
                dlg.InitialDirectory = condorDirectories.GetUserFlightplans(Server.MainVersion);
                foreach(string searchPath in settings.User.TaskSearchPaths)
                {
                    if(Directory.Exists(searchPath))
                    {
                        dlg.InitialDirectory = searchPath;
                        break;
                    }
                }
            }
            // The *.fpl filter comes first, so it is preselected; the second entry lists all
            // files.
            dlg.Filter = string.Format("{0} (*.fpl)|*.fpl|{1} (*.*)|*.*", language.GetText(CreateDefaultLanguage.SECTION_COMMON, "Flightplans"), language.GetText(CreateDefaultLanguage.SECTION_COMMON, "AllFiles"));
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // A false result is reported as a version mismatch. A successful add shows up in
                // the list through OnTaskAdded, not here.
                if (!Server.AddFlightplan(dlg.FileName))
                {
                    MyMessageBox.Show(language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "WrongVersion"), language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonErrorCaption"), MyMessageBoxButtons.OK, MyMessageBoxIcon.Error, "OpenFlightplanOpenDialog");
                }
                // The folder is remembered even when the add failed, because this runs after any
                // OK result.
                if (Server.MainVersion == CondorVersion.CondorMainVersion.v2)
                {
                    settings.User.LastFlightplanDirectory = Path.GetDirectoryName(dlg.FileName);
                }
                else
                {
                    settings.User.LastFlightplanDirectoryV1 = Path.GetDirectoryName(dlg.FileName);
                }
                settings.Save();
            }
        }

        /// <summary>
        /// Removes only a single, non-running selection. The row itself disappears when the server
        /// raises OnTaskRemoved.
        /// </summary>
        private void RemoveSelectedFlightplan()
        {
            if ((listViewFlightplans.SelectedIndices.Count == 1) && !Server.FlightplanIsRunning(listViewFlightplans.SelectedIndices[0]))
            {
                Server.RemoveFlightplan(listViewFlightplans.SelectedIndices[0]);
            }
        }

        /// <summary>
        /// Runs each time the flightplan menu opens. Move up is disabled at index 0 and move down
        /// at the last row: with 3 rows and row 2 selected, 2 &lt; 2 is false. Start needs a row
        /// other than the current task, and the server must be able to start or stop a task. Add
        /// and Edit are never changed here.
        /// </summary>
        private void CheckFlightplanConditions()
        {
            toolStripMenuItemRemoveFlightplan.Enabled = (listViewFlightplans.SelectedIndices.Count == 1) && !Server.FlightplanIsRunning(listViewFlightplans.SelectedIndices[0]);
            moveUpToolStripMenuItem.Enabled = (listViewFlightplans.SelectedIndices.Count == 1) && (listViewFlightplans.SelectedIndices[0] > 0);
            moveDownToolStripMenuItem.Enabled = (listViewFlightplans.SelectedIndices.Count == 1) && (listViewFlightplans.SelectedIndices[0] < listViewFlightplans.Items.Count - 1);
            startTaskToolStripMenuItem.Enabled = (listViewFlightplans.SelectedIndices.Count == 1) && (Server.CurrentTaskDisplayIndex != listViewFlightplans.SelectedIndices[0]) && (Server.CanStartTask || Server.CanStopTask);
            historyToolStripMenuItem.Enabled = (listViewFlightplans.SelectedIndices.Count == 1);
        }

        /// <summary>
        /// Asks for confirmation only when a task can be stopped, which means one is already
        /// active. Otherwise it returns true without a dialog.
        /// </summary>
        private bool CheckStart()
        {
            bool result = true;
            if (Server.CanStopTask)
            {
                result = (MyMessageBox.Show(language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "ServerAlreadyRuns"), language.GetText(CreateDefaultLanguage.SECTION_COMMON, "CommonWarningCaption"), MyMessageBoxButtons.YesNo, MyMessageBoxIcon.Warning, "CheckStart") == DialogResult.Yes);
            }
            return result;
        }

        /// <summary>
        /// -1 means no selection and does nothing. The User1 variable in the translated text is
        /// replaced by the selected name, and the result is written to the message log before the
        /// kick command goes to the server.
        /// </summary>
        private void KickUser(int userIndex)
        {
            if (userIndex > -1)
            {
                string name = listViewUsers.Items[userIndex].Text;
                List<DataResult> parameter = new List<DataResult>() { new DataResult(DataDeclaration.TypeOfData.User1, name) };
                Output(UserVariables.ReplaceVariables(language.GetText(CreateDefaultLanguage.SECTION_SERVER_MESSAGES, "UserKicked"), parameter, Server.HideAdminPassword));
                Server.KickUser(name);
                parameter.Clear();
            }
        }

        /// <summary>
        /// Same flow as KickUser, but with the ban text and Server.BanUser.
        /// </summary>
        private void BanUser(int userIndex)
        {
            if (userIndex > -1)
            {
                List<DataResult> parameter = new List<DataResult>() { new DataResult(DataDeclaration.TypeOfData.User1, listViewUsers.Items[userIndex].Text) };
                Output(UserVariables.ReplaceVariables(language.GetText(CreateDefaultLanguage.SECTION_SERVER_MESSAGES, "UserBanned"), parameter, Server.HideAdminPassword));
                Server.BanUser(listViewUsers.Items[userIndex].Text);
                parameter.Clear();
            }
        }

        private void ShowUserInfo(int userIndex)
        {

        }

        /// <summary>
        /// Appends "&lt;short date&gt; &lt;long time&gt;:&gt; text" plus CRLF to the server log.
        /// AppendText also scrolls the box to the new line.
        /// </summary>
        private void DisplayMsg(string text)
        {
            textBoxServerOutput.AppendText(string.Format("{0} {1}:> {2}\r\n", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), text));
        }

        /// <summary>
        /// Same timestamped format as DisplayMsg, but written to the flight message log.
        /// </summary>
        private void Output(string text)
        {
            textBoxMessages.AppendText(string.Format("{0} {1}:> {2}\r\n", DateTime.Now.ToShortDateString(), DateTime.Now.ToLongTimeString(), text));
        }

        /// <summary>
        /// Logs two lines: the translated error label with the status, then the URL label with the
        /// URL. groupId is not used.
        /// </summary>
        private void DOOnWebError(int groupId, string status, string url)
        {
            DisplayMsg(string.Format("{0}: {1}\r\n{2}: {3}", language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "ServerlistError"), status, language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "ServerlistErrorUrl"), url));
        }

        /// <summary>
        /// Signature used to re-enter DOOnServerStateChanged on the UI thread.
        /// </summary>
        private delegate void DoOnServerStateChangedDelegate(int serverId, CDS.ServerState serverState);

        /// <summary>
        /// When raised off the UI thread, it re-invokes itself through Invoke, which blocks the
        /// caller until the UI thread has run it. On the UI thread, each state resets its own
        /// subset of cached values, then the controls are refreshed and the translated status is
        /// logged.
        /// </summary>
        private void DOOnServerStateChanged(int serverId, CDS.ServerState serverState)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DoOnServerStateChangedDelegate(DOOnServerStateChanged), new object[] { serverId, serverState });
            }
            else
            {
                // An empty status means no log line; TaskRunning and any state not listed below
                // leave it empty.
                string status = string.Empty;
                switch (serverState)
                {
                    case CDS.ServerState.ServerNotRunning:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "CDSNotRunning");
                        listViewUsers.Items.Clear();
                        currentDistance = 0;
                        currentDistanceFlown = 0;
                        currentLeader = string.Empty;
                        break;
                    case CDS.ServerState.ServerExecuted:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "CDSIsExecuted");
                        currentDistance = 0;
                        currentDistanceFlown = 0;
                        currentLeader = string.Empty;
                        // Re-arms the window dump for the next refresh.
                        showControlInfoDEBUG = showControlInfoOptionDEBUG;
                        listViewUsers.Items.Clear();
                        break;
                    case CDS.ServerState.ServerStartTimeout:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "CDSTimeout");
                        currentDistance = 0;
                        currentDistanceFlown = 0;
                        break;
                    case CDS.ServerState.FlightRunning:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "FlightIsRunning");
                        // Without a current task the distance becomes 0, which the display shows
                        // as "NoTask".
                        currentDistance = (Server.CurrentTask != null) ? Server.CurrentTask.Distance : 0;
                        break;
                    case CDS.ServerState.TaskRunning:
                        currentDistance = (Server.CurrentTask != null) ? Server.CurrentTask.Distance : 0;
                        break;
                    case CDS.ServerState.FlightStarting:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "FlightIsStarting");
                        currentDistance = (Server.CurrentTask != null) ? Server.CurrentTask.Distance : 0;
                        break;
                    case CDS.ServerState.TaskStarting:
                        currentLeader = string.Empty;
                        currentDistance = 0;
                        currentDistanceFlown = 0;
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "TaskIsStarting");
                        break;
                    case CDS.ServerState.ServerExecuting:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "CDSIsStarting");
                        break;
                    case CDS.ServerState.TaskStopping:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "TaskIsStopping");
                        currentDistance = 0;
                        currentDistanceFlown = 0;
                        currentLeader = string.Empty;
                        break;
                    case CDS.ServerState.ServerClosing:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "CDSIsClosing");
                        listViewUsers.Items.Clear();
                        break;
                    case CDS.ServerState.RaceRunning:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "RaceIsRunning");
                        break;
                    case CDS.ServerState.WaitingForRaceStart:
                        status = language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "WaitingForRacestart");
                        break;
                }
                // Runs for every state, including those not handled above, so the send controls
                // and fields always match the latest state.
                CheckEnableControls();
                DisplayFlightParameter();
                if (status != string.Empty)
                {
                    DisplayMsg(status);
                }
            }
        }
        /// <summary>
        /// X position 15 px right of a text box, for example Left 76 and Width 82 give 173.
        /// </summary>
        private int CalcTextboxLeft(TextBox textBox)
        {
            return textBox.Left + textBox.Width + 15;
        }

        /// <summary>
        /// Right-aligns two labels in one column so their right edges meet, then puts both text
        /// boxes 5 px after the wider label. Example: left 3, widths 67 and 59 give label1 at 3,
        /// label2 at 11 (both ending at 70), and text boxes at 75. With equal widths both labels
        /// sit at left.
        /// </summary>
        private void SetLeft(int left, Label label1, Label label2, TextBox textBox1, TextBox textBox2)
        {
            if (label1.Width > label2.Width)
            {
                label1.Left = left;
                label2.Left = left + (label1.Width - label2.Width);
            }
            else
            {
                label1.Left = left + (label2.Width - label1.Width);
                label2.Left = left;
            }
            textBox1.Left = label1.Left + label1.Width + 5;
            textBox2.Left = textBox1.Left;
        }
        /// <summary>
        /// Three label columns. Each one starts 15 px past the top text box of the column before
        /// it, so the calls must run in this order.
        /// </summary>
        private void ArrangeText()
        {
            SetLeft(labelIngameTime.Left, labelIngameTime, labelStopjoinIn, textBoxIngameTime, textBoxStopJoinIn);
            SetLeft(CalcTextboxLeft(textBoxIngameTime), labelStatus, labelLeader, textBoxStatus, textBoxLeader);
            SetLeft(CalcTextboxLeft(textBoxStatus), labelEndOfRace, labelDistance, textBoxEndOfRace, textBoxDistance);
        }

        /// <summary>
        /// Replaces all designer texts with translations, then re-lays out the labels, whose
        /// AutoSize widths now depend on the language.
        /// </summary>
        private void LoadTranslation()
        {
            labelServerLog.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "ServerLog");
            labelUsers.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "User");
            labelFlightplans.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "Flightplans");
            labelIngameTime.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "IngameTime");
            labelStatus.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "Status");
            labelEndOfRace.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "RestTime");
            labelStopjoinIn.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "StopJoinIn");
            labelLeader.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "Leader");
            labelDistance.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "Distance");
            labelMessages.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "Messages");
            buttonSend.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "Send");
            startTaskToolStripMenuItem.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "StartTask");
            toolStripMenuItemAddFlightplan.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "AddFlightplan");
            toolStripMenuItemRemoveFlightplan.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "RemoveFLightplan");            
            toolStripMenuItemEditFlightplan.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "EditFLightplan");
            moveUpToolStripMenuItem.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "MoveUp");
            moveDownToolStripMenuItem.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "MoveDown");
            historyToolStripMenuItem.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "FlightplanHistory");
            infoToolStripMenuItem.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "UserInfo");
            kickToolStripMenuItem.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "UserKick");
            banToolStripMenuItem.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "UserBan");
            ArrangeText();
        }

        /// <summary>
        /// Every field is blank unless Server.CanStopTask is true. Distance example: flown 12.5 and
        /// total 300 give "12.5 / 300" followed by the translated km unit. Rest time shows hours,
        /// minutes and seconds with two digits each, so 1 h 5 min 9 s gives "01:05:09". The
        /// stop-join field is hidden during RaceInProgress. The end-of-race field is only cleared
        /// here; otherwise CalcResttime writes it.
        /// </summary>
        private void DisplayFlightParameter()
        {
            if (Server != null)
            {
                textBoxDistance.Text = (Server.CanStopTask) ? ((currentDistance == 0) ? language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "NoTask") : string.Format("{0} / {1} {2}", currentDistanceFlown, currentDistance, language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "km"))) : string.Empty;
                textBoxIngameTime.Text = (Server.CanStopTask) ? currentTime.ToLongTimeString() : string.Empty;
                string restTimeConverted = (currentRestTimeInf) ? string.Format("{0}", language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "Never")) : string.Format("{0:D2}:{1:D2}:{2:D2}", currentRestTime.Hours, currentRestTime.Minutes, currentRestTime.Seconds);
                textBoxStopJoinIn.Text = (Server.CanStopTask && (Server.Status != CDS.ServerStatus.CDSStatus.RaceInProgress)) ? restTimeConverted : string.Empty;
                textBoxLeader.Text = (Server.CanStopTask) ? currentLeader : string.Empty;
                textBoxStatus.Text = (Server.CanStopTask) ? currentStatusStr : string.Empty;
                if (!Server.CanStopTask)
                {
                    textBoxEndOfRace.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Only acts while the debug flag is set, and clears the flag first. For each window of the
        /// refreshed process it logs the title, class name and rectangle, then the class and text
        /// of each child control.
        /// </summary>
        private void DOOnRefresh(SearchItem searchItem)
        {
            if (showControlInfoDEBUG)
            {
                showControlInfoDEBUG = false;
                for (int windowIndex = 0; windowIndex < searchItem.ProcessItem.Windows.Count; windowIndex++)
                {
                    DisplayMsg("***********************************************");
                    DisplayMsg(string.Format("Titel: {0}", searchItem.ProcessItem.Windows[windowIndex].WindowTitle));
                    DisplayMsg(string.Format("Classname: {0}", searchItem.ProcessItem.Windows[windowIndex].Classname));
                    DisplayMsg(string.Format("x: {0} y: {1} width: {2} height {3}", searchItem.ProcessItem.Windows[windowIndex].Rectangle.X, searchItem.ProcessItem.Windows[windowIndex].Rectangle.Y, searchItem.ProcessItem.Windows[windowIndex].Rectangle.Width, searchItem.ProcessItem.Windows[windowIndex].Rectangle.Height));
                    DisplayMsg("***********************************************");
                    for (int controlIndex = 0; controlIndex < searchItem.ProcessItem.Windows[windowIndex].Controls.Count; controlIndex++)
                    {
                        DisplayMsg(string.Format("Control class: {0}", searchItem.ProcessItem.Windows[windowIndex].Controls[controlIndex].Classname));
                        DisplayMsg(string.Format("Control text: {0}", searchItem.ProcessItem.Windows[windowIndex].Controls[controlIndex].Text));
                    }
                    DisplayMsg("***********************************************");
                }
            }
        }

        /// <summary>
        /// Maps the status to a translation key; any status not listed, such as Unknown, keeps
        /// "StateNotSet". WaitingForRaceStart relabels the stop-join field as a race-start
        /// countdown, and every other status restores the stop-join label.
        /// </summary>
        private void DoOnServerStatusChanged(ServerStatus.CDSStatus previousStatus, ServerStatus.CDSStatus currentStatus)
        {
            bool waitingForRaceStart = false;
            string currentStatusKey = "StateNotSet";
            currentCDSStatus = currentStatus;
            switch (currentStatus)
            {
                case ServerStatus.CDSStatus.NotRunning:
                    currentStatusKey = "StateNotRunning";
                    break;
                case ServerStatus.CDSStatus.JoiningEnabled:
                    currentStatusKey = "StateJoiningEnabled";
                    break;
                case ServerStatus.CDSStatus.WaitingForRaceStart:
                    currentStatusKey = "StateWaitingForRaceSTart";
                    waitingForRaceStart = true;
                    break;
                case ServerStatus.CDSStatus.RaceInProgress:
                    currentStatusKey = "StateRaceInProgress";
                    break;
            }
            currentStatusStr = language.GetText(CreateDefaultLanguage.SECTION_COMMON, currentStatusKey);
            labelStopjoinIn.Text = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, (waitingForRaceStart) ? "RaceStartIn" : "StopJoinIn");
            DisplayFlightParameter();
        }

        /// <summary>
        /// The parameter shadows the field, hence the this qualifier.
        /// </summary>
        private void DoOnLeaderChanged(string previousLeader, string currentLeader)
        {
            this.currentLeader = currentLeader;
            DisplayFlightParameter();
        }

        /// <summary>
        /// Opens the database connection and resolves the current task to its id (-1 when there is
        /// no task). It reads that task's average speed from Statistics into currentAverageSpeed,
        /// then closes the connection.
        /// </summary>
        private void GetAverageSpeed()
        {
            ValneVex.Database.Database database = ValneVex.Database.Database.Instance;
            database.OpenConnection();
            long taskId = (Server.CurrentTask != null) ? database.GetTaskId(Server.CurrentTask) : -1;
            Statistics statistics = new Statistics();
            currentAverageSpeed = statistics.GetAverageSpeed(taskId);
            database.CloseConnection();
        }

        /// <summary>
        /// Builds the end-of-race estimate. It is empty when the status is NotRunning or Unknown,
        /// or when there is no current task, and it is "Never" for unlimited join time. While
        /// joining with at least one user it adds the rest time, the race start delay and the
        /// distance divided by speed. During the race it adds the remaining distance divided by
        /// speed. Any other case shows the rest time unchanged. Any exception leaves the text
        /// empty.
        /// </summary>
        private void CalcResttime()
        {
            string strRestTime = string.Empty;
            try
            {
                if ((currentCDSStatus != ServerStatus.CDSStatus.NotRunning) && (currentCDSStatus != ServerStatus.CDSStatus.Unknown))
                {
                    if (currentRestTimeInf)
                    {
                        strRestTime = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "Never");
                    }
                    else if (Server.CurrentTask != null)
                    {
                        TimeSpan calcRestTime = currentRestTime;
                        double speed = (currentAverageSpeed > 0) ? currentAverageSpeed : 80; //when average Speed is not available use speed of 80 kmh
                        if (currentCDSStatus == ServerStatus.CDSStatus.JoiningEnabled)
                        {
                            if (listViewUsers.Items.Count > 0)
                            {
                                // Example: rest 00:10:00, delay 00:05:00, 300 km at 100 km/h gives
                                // 3 h, so the total is 03:15:00.
                                calcRestTime = calcRestTime + Server.CurrentTask.RaceStartDelay + TimeSpan.FromSeconds((currentDistance / speed) * 3600);
                            }
                        }
                        else if (currentCDSStatus == ServerStatus.CDSStatus.RaceInProgress)
                        {
                            // Example: 300 km total, 240 flown, fallback speed 80 gives 60/80 =
                            // 0.75 h, so 45 min is added. When flown reaches or passes the total,
                            // the estimate is 00:00:00.
                            double distanceLeft = currentDistance - currentDistanceFlown;
                            if (distanceLeft > 0)
                            {
                                calcRestTime = calcRestTime + TimeSpan.FromSeconds((distanceLeft / speed) * 3600);
                            }
                            else
                            {
                                calcRestTime = new TimeSpan(0);
                            }
                        }
                        strRestTime = string.Format("{0:D2}:{1:D2}:{2:D2}", calcRestTime.Hours, calcRestTime.Minutes, calcRestTime.Seconds);
                    }
                }
            }
            catch
            {
                //do nothing
            }
            // Written even when empty, so an old estimate does not stay on screen after the status
            // leaves the running range.
            textBoxEndOfRace.Text = strRestTime;
        }

        /// <summary>
        /// The estimate is recomputed only here, on each in-game time tick, so distance or
        /// rest-time changes show up in it at the next tick.
        /// </summary>
        private void DoOnIngameTimeChanged(DateTime time)
        {
            currentTime = time;            
            DisplayFlightParameter();            
            CalcResttime();
        }

        /// <summary>
        /// Stores both values before redrawing; inf takes precedence over restTime in both the
        /// display and the estimate.
        /// </summary>
        private void DoOnRestTimeChanged(TimeSpan restTime, bool inf)
        {
            currentRestTimeInf = inf;
            currentRestTime = restTime;
            DisplayFlightParameter();
        }

        /// <summary>
        /// Updates the "flown" part of the distance field right away.
        /// </summary>
        private void DoOnDistanceFlownChanged(double previousDistanceFlown, double currentDistanceFlown)
        {
            this.currentDistanceFlown = currentDistanceFlown;
            DisplayFlightParameter();
        }

        /// <summary>
        /// Ignores indexes outside the list, for example -1 or Items.Count.
        /// </summary>
        private void SetTaskColor(int index, Color color)
        {
            if ((index > -1) && (index < listViewFlightplans.Items.Count))
            {
                listViewFlightplans.Items[index].ForeColor = color;
            }
        }
        /// <summary>
        /// Marks the started row green and logs its display name. It then reloads the average
        /// speed, which later estimates depend on.
        /// </summary>
        private void DoOnTaskStarted(int taskId, int displayIndex)
        {
            SetTaskColor(displayIndex, SystemColors.WindowText);
            SetTaskColor(displayIndex, Color.Green);
            DisplayMsg(string.Format("{0}: {1}", language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "TaskStarted"), Server.GetFlightplan(displayIndex, true, false).Displayname));
            GetAverageSpeed();
        }

        /// <summary>
        /// Restores the default text color and logs the stopped flightplan's name.
        /// </summary>
        private void DoOnTaskStopped(int taskId, int displayIndex)
        {
            SetTaskColor(displayIndex, SystemColors.WindowText);
            DisplayMsg(string.Format("{0}: {1}", language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, "TaskStopped"), Server.GetFlightplan(displayIndex, true, false).Displayname));
        }

        /// <summary>
        /// Substitutes the task name into the translated message; false is passed as the
        /// hide-password argument.
        /// </summary>
        private void DoOnTaskfileNotFound(string taskname)
        {
            DisplayMsg(UserVariables.ReplaceVariables(language.GetText(CreateDefaultLanguage.SECTION_SERVER_STATUS_MESSAGES, CreateDefaultLanguage.SERVER_STATUS_MESSAGES_TASKFILE_NOT_FOUND),
                new List<DataResult> { new DataResult(DataDeclaration.TypeOfData.Taskname, taskname) }, false));
        }

        /// <summary>
        /// The row is always appended at the end; displayIndex is used only to fetch the display
        /// name.
        /// </summary>
        private void DoOnTaskAdded(int taskId, int displayIndex)
        {
            listViewFlightplans.Items.Add(Server.GetFlightplan(displayIndex, true, false).Displayname);
        }

        /// <summary>
        /// Removes the row at the server's display index, then marks that flightplan as deletable
        /// through GetFlightplan.
        /// </summary>
        private void DoOnTaskRemoved(int taskId, int displayIndex)
        {
            listViewFlightplans.Items.RemoveAt(displayIndex);
            Server.GetFlightplan(displayIndex, true, true).CanBeDeleted = true;
        }


        /// <summary>
        /// newDisplayIndex is applied after the removal. Rows A, B, C moved from 0 to 2 become B,
        /// C, A.
        /// </summary>
        private void DoOnTaskMoved(int oldDisplayIndex, int newDisplayIndex)
        {
            ListViewItem item = listViewFlightplans.Items[oldDisplayIndex];
            listViewFlightplans.Items.RemoveAt(oldDisplayIndex);
            listViewFlightplans.Items.Insert(newDisplayIndex, item);
        }

        /// <summary>
        /// Empties the list view only; the server item is not touched.
        /// </summary>
        private void DoOnAllTasksRemoved()
        {
            listViewFlightplans.Items.Clear();
        }

        private void DoOnServerOutputAdded(string[] lines)
        {
        }
        /// <summary>
        /// Clears the flight message log only; the server log is kept.
        /// </summary>
        private void DoOnServerOutputCleared()
        {
            textBoxMessages.Clear();
        }

        /// <summary>
        /// This handler and the event handlers below receive text the server has already formatted
        /// and write it to the flight message log. Their other parameters are not used here.
        /// </summary>
        private void DoOnUSerTalked(string userName, string text)
        {
            Output(text);
        }
        private void DoOnServerStarted(string flightplan, string text)
        {
            Output(text);
        }

        private void DoOnServerRestarted(string text)
        {
            Output(text);
        }
        private void DoOnAerotowStarted(string text)
        {
            Output(text);
        }
        private void DoOnFlightStarted(string text)
        {
            Output(text);
        }
        private void DoOnUnknownAdminCommand(string text)
        {
            Output(text);
        }
        private void DoOnJoinTimeChanged(string jointime, string text)
        {
            Output(text);
        }

        private void DoOnInfiniteJoinTime(string text)
        {
            Output(text);
        }
        private void DoOnUserCrashed(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserCompletedTask(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserTurned(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserEnteredCloud(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserLeftCloud(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserTestedFlutter(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserReleased(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserEnteredPenalty(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserLeftPenalty(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserFoundOutstandingLift(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserBrokeTowRope(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserGotTroubleWithTowPlane(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserRepairedOnTheFly(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserConnected(string username, string userId, string text)
        {
            Output(text);
        }
        private void DoOnUserDisconnected(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserLanded(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserRockWings(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserRestartedTask(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserRestartedFlight(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserStartedTask(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserJoined(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserPenaltyWrongWindowEntrance(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserPenaltyTouchingWindow(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserLikesGForces(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserRippedWing(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserGotTroubleWithWinch(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserEatingTailKnuckle(string username, string secondUsername, string text)
        {
            Output(text);
        }

        private void DoOnUserCollidedWith(string username, string secondUsername, string text)
        {
            Output(text);
        }

        private void DoOnUserCollidedWithTrees(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserAskTaskInfo(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserAskServerInfo(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserAskRules(string username, string text)
        {
            Output(text);
        }

        private void DoOnUserRowBreak(string username, string text)
        {
            Output(text);
        }
        private void DoOnUserStartedMotor(string username, string text)
        {
            Output(text);
        }
        private void DoOnUnknownEvent(string text)
        {
            Output(text);
        }

        private void DoOnAdminPasswordSetTo(string adminPassword, string text)
        {
            Output(text);
        }
        private void DoOnPlayerDoesNotExist(string text)
        {
            Output(text);
        }

        private void DoOnCompetitionStarted(string text)
        {
            Output(text);
        }

        private void DoOnModifiedLandscapeDetected(string username, string text)
        {
            Output(text);
        }

        private void DoOnModifiedPlaneDetected(string username, string text)
        {
            Output(text);
        }

        private void DoOnModifiedCondorExeDetected(string username, string text)
        {
            Output(text);
        }

        /// <summary>
        /// Unlike the other text events, this one goes to the server log rather than the flight
        /// message log.
        /// </summary>
        private void DoOnDSCouldNotStart(string text)
        {
            DisplayMsg(text);
        }

        private void DoOnSwitchedThermalHelpers(string username, string text)
        {
            Output(text);
        }
        private void DoOnCantLoadFlightplan(string flightplan, string text)
        {
            Output(text);
        }

        private void DoOnTooLateToChangeStopJoin(string text)
        {
            Output(text);
        }
        /// <summary>
        /// Reads the name from Server.Users at the given index and appends it as a new row.
        /// </summary>
        private void DoOnUserAdded(int index)
        {
            listViewUsers.Items.Add(Server.Users[index].Name);
        }
        /// <summary>
        /// Removes the first row whose text equals the name exactly. With duplicate names only one
        /// row goes, and an unknown name changes nothing.
        /// </summary>
        private void DoOnUserRemoved(string name)
        {
            for (int index = 0; index < listViewUsers.Items.Count; index++)
            {
                if (listViewUsers.Items[index].Text == name)
                {
                    listViewUsers.Items.RemoveAt(index);
                    break;
                }
            }
        }

        /// <summary>
        /// Asks the server to move the single selected row up; the list updates when OnTaskMoved
        /// comes back.
        /// </summary>
        private void TaskMoveUp()
        {
            if (listViewFlightplans.SelectedIndices.Count == 1)
            {
                Server.TaskMoveUp(listViewFlightplans.SelectedIndices[0]);
            }
        }
        /// <summary>
        /// Moves the single selected row down, with the list updated by the same OnTaskMoved round
        /// trip.
        /// </summary>
        private void TaskMoveDown()
        {
            if (listViewFlightplans.SelectedIndices.Count == 1)
            {
                Server.TaskMoveDown(listViewFlightplans.SelectedIndices[0]);
            }
        }

        /// <summary>
        /// Short-circuit evaluation means the confirmation dialog appears only when exactly one row
        /// is selected. A No answer from CheckStart cancels the start.
        /// </summary>
        private void StartSelectedTask()
        {
            if ((listViewFlightplans.SelectedIndices.Count == 1) && (CheckStart()))
            {
                Server.FullStart(listViewFlightplans.SelectedIndices[0]);
            }
        }

        #endregion
        #region Events

        private void ToolStripMenuItemAddFlightplan_Click(object sender, EventArgs e)
        {
            OpenFlightplanOpenDialog();
        }

        private void ToolStripMenuItemRemoveFlightplan_Click(object sender, EventArgs e)
        {
            RemoveSelectedFlightplan();
        }

        /// <summary>
        /// Enable states are recomputed each time the menu opens, since selection and server state
        /// change between openings.
        /// </summary>
        private void ContextMenuStripFlightplans_Opening(object sender, CancelEventArgs e)
        {
            CheckFlightplanConditions();
        }

        private void ButtonSend_Click(object sender, EventArgs e)
        {
            SendText();
        }

        /// <summary>
        /// Enter sends the text. Handled and SuppressKeyPress keep the key from being processed any
        /// further by the text box.
        /// </summary>
        private void TextBoxInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                SendText();
            }
        }

        /// <summary>
        /// The user menu does not open without a selection; the -1 guards in the click handlers
        /// still cover an empty selection.
        /// </summary>
        private void ContextMenuStripUsers_Opening(object sender, CancelEventArgs e)
        {
            if (listViewUsers.SelectedIndices.Count == 0)
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Passes the selected row index, or -1 when nothing is selected.
        /// </summary>
        private void KickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KickUser((listViewUsers.SelectedIndices.Count > 0) ? listViewUsers.SelectedIndices[0] : -1);
        }

        private void BanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BanUser((listViewUsers.SelectedIndices.Count > 0) ? listViewUsers.SelectedIndices[0] : -1);
        }
        private void InfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowUserInfo((listViewUsers.SelectedIndices.Count > 0) ? listViewUsers.SelectedIndices[0] : -1);
        }

        private void MoveUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TaskMoveUp();
        }

        private void MoveDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TaskMoveDown();
        }

        private void StartTaskToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSelectedTask();
        }

        /// <summary>
        /// Shared by both log boxes: when a box becomes visible, the caret moves to the end and the
        /// box scrolls to the newest line.
        /// </summary>
        private void TextBoxServerOutput_VisibleChanged(object sender, EventArgs e)
        {
            if ((sender as TextBox).Visible)
            {
                (sender as TextBox).SelectionStart = (sender as TextBox).TextLength;
                (sender as TextBox).ScrollToCaret();
            }
        }

        /// <summary>
        /// Opens the history of the selected flightplan by its display index; with no selection
        /// nothing happens.
        /// </summary>
        private void HistoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listViewFlightplans.SelectedIndices.Count > 0)
            {
                Server.LoadTaskHistory(listViewFlightplans.SelectedIndices[0]);
            }
        }

        /// <summary>
        /// Opens the task editor for the selected flightplan; with no selection nothing happens.
        /// </summary>
        private void toolStripMenuItemEditFlightplan_Click(object sender, EventArgs e)
        {
            if (listViewFlightplans.SelectedIndices.Count > 0)
            {
                Server.LoadTaskEditor(listViewFlightplans.SelectedIndices[0]);
            }

        }

        /// <summary>
        /// Delete follows the same rule as the menu: one selected row that is not running.
        /// </summary>
        private void listViewFlightplans_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                RemoveSelectedFlightplan();
            }
        }


        #endregion
        #region Automatic Generates    
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the context menus, so disposing it releases them along with this
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBoxServerOutput = new System.Windows.Forms.TextBox();
            this.labelServerLog = new System.Windows.Forms.Label();
            this.contextMenuStripUsers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.kickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.banToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelUsers = new System.Windows.Forms.Label();
            this.contextMenuStripFlightplans = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.startTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemAddFlightplan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemoveFlightplan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditFlightplan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelFlightplans = new System.Windows.Forms.Label();
            this.labelLine1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labelIngameTime = new System.Windows.Forms.Label();
            this.textBoxIngameTime = new System.Windows.Forms.TextBox();
            this.textBoxStopJoinIn = new System.Windows.Forms.TextBox();
            this.labelStopjoinIn = new System.Windows.Forms.Label();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBoxLeader = new System.Windows.Forms.TextBox();
            this.labelLeader = new System.Windows.Forms.Label();
            this.textBoxDistance = new System.Windows.Forms.TextBox();
            this.labelDistance = new System.Windows.Forms.Label();
            this.textBoxEndOfRace = new System.Windows.Forms.TextBox();
            this.labelEndOfRace = new System.Windows.Forms.Label();
            this.labelMessages = new System.Windows.Forms.Label();
            this.textBoxMessages = new System.Windows.Forms.TextBox();
            this.textBoxInput = new System.Windows.Forms.TextBox();
            this.labelCanStart = new System.Windows.Forms.Label();
            this.listViewFlightplans = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.listViewUsers = new System.Windows.Forms.ListView();
            this.columnHeaderUsername = new System.Windows.Forms.ColumnHeader();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.buttonSend = new System.Windows.Forms.Button();
            this.contextMenuStripUsers.SuspendLayout();
            this.contextMenuStripFlightplans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxServerOutput
            // 
            this.textBoxServerOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxServerOutput.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxServerOutput.Location = new System.Drawing.Point(3, 28);
            this.textBoxServerOutput.Multiline = true;
            this.textBoxServerOutput.Name = "textBoxServerOutput";
            this.textBoxServerOutput.ReadOnly = true;
            this.textBoxServerOutput.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxServerOutput.Size = new System.Drawing.Size(421, 108);
            this.textBoxServerOutput.TabIndex = 2;
            this.textBoxServerOutput.VisibleChanged += new System.EventHandler(this.TextBoxServerOutput_VisibleChanged);
            // 
            // labelServerLog
            // 
            this.labelServerLog.AutoSize = true;
            this.labelServerLog.Location = new System.Drawing.Point(18, 12);
            this.labelServerLog.Name = "labelServerLog";
            this.labelServerLog.Size = new System.Drawing.Size(55, 13);
            this.labelServerLog.TabIndex = 10;
            this.labelServerLog.Text = "Server log";
            // 
            // contextMenuStripUsers
            // 
            this.contextMenuStripUsers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem,
            this.toolStripMenuItem1,
            this.kickToolStripMenuItem,
            this.banToolStripMenuItem});
            this.contextMenuStripUsers.Name = "contextMenuStripUsers";
            this.contextMenuStripUsers.Size = new System.Drawing.Size(97, 76);
            this.contextMenuStripUsers.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripUsers_Opening);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.Image = global::ValneVex.Properties.Resources.UserInfo;
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.infoToolStripMenuItem.Text = "Info";
            this.infoToolStripMenuItem.Visible = false;
            this.infoToolStripMenuItem.Click += new System.EventHandler(this.InfoToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(93, 6);
            this.toolStripMenuItem1.Visible = false;
            // 
            // kickToolStripMenuItem
            // 
            this.kickToolStripMenuItem.Image = global::ValneVex.Properties.Resources.KickUser;
            this.kickToolStripMenuItem.Name = "kickToolStripMenuItem";
            this.kickToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.kickToolStripMenuItem.Text = "Kick";
            this.kickToolStripMenuItem.Click += new System.EventHandler(this.KickToolStripMenuItem_Click);
            // 
            // banToolStripMenuItem
            // 
            this.banToolStripMenuItem.Image = global::ValneVex.Properties.Resources.BanUser;
            this.banToolStripMenuItem.Name = "banToolStripMenuItem";
            this.banToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.banToolStripMenuItem.Text = "Ban";
            this.banToolStripMenuItem.Click += new System.EventHandler(this.BanToolStripMenuItem_Click);
            // 
            // labelUsers
            // 
            this.labelUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelUsers.AutoSize = true;
            this.labelUsers.Location = new System.Drawing.Point(446, 12);
            this.labelUsers.Name = "labelUsers";
            this.labelUsers.Size = new System.Drawing.Size(32, 13);
            this.labelUsers.TabIndex = 12;
            this.labelUsers.Text = "User:";
            // 
            // contextMenuStripFlightplans
            // 
            this.contextMenuStripFlightplans.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startTaskToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItemAddFlightplan,
            this.toolStripMenuItemRemoveFlightplan,
            this.toolStripMenuItemEditFlightplan,
            this.toolStripMenuItem2,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripMenuItem3,
            this.historyToolStripMenuItem});
            this.contextMenuStripFlightplans.Name = "contextMenuStripFlightplans";
            this.contextMenuStripFlightplans.Size = new System.Drawing.Size(172, 176);
            this.contextMenuStripFlightplans.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripFlightplans_Opening);
            // 
            // startTaskToolStripMenuItem
            // 
            this.startTaskToolStripMenuItem.Image = global::ValneVex.Properties.Resources.Start;
            this.startTaskToolStripMenuItem.Name = "startTaskToolStripMenuItem";
            this.startTaskToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.startTaskToolStripMenuItem.Text = "Start task";
            this.startTaskToolStripMenuItem.Click += new System.EventHandler(this.StartTaskToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // toolStripMenuItemAddFlightplan
            // 
            this.toolStripMenuItemAddFlightplan.Image = global::ValneVex.Properties.Resources.AddFlightplan;
            this.toolStripMenuItemAddFlightplan.Name = "toolStripMenuItemAddFlightplan";
            this.toolStripMenuItemAddFlightplan.Size = new System.Drawing.Size(171, 22);
            this.toolStripMenuItemAddFlightplan.Text = "Add flightplan";
            this.toolStripMenuItemAddFlightplan.Click += new System.EventHandler(this.ToolStripMenuItemAddFlightplan_Click);
            // 
            // toolStripMenuItemRemoveFlightplan
            // 
            this.toolStripMenuItemRemoveFlightplan.Image = global::ValneVex.Properties.Resources.RemoveFlightplan;
            this.toolStripMenuItemRemoveFlightplan.Name = "toolStripMenuItemRemoveFlightplan";
            this.toolStripMenuItemRemoveFlightplan.Size = new System.Drawing.Size(171, 22);
            this.toolStripMenuItemRemoveFlightplan.Text = "Remove flightplan";
            this.toolStripMenuItemRemoveFlightplan.Click += new System.EventHandler(this.ToolStripMenuItemRemoveFlightplan_Click);
            // 
            // toolStripMenuItemEditFlightplan
            // 
            this.toolStripMenuItemEditFlightplan.Image = global::ValneVex.Properties.Resources.TaskEditor2;
            this.toolStripMenuItemEditFlightplan.Name = "toolStripMenuItemEditFlightplan";
            this.toolStripMenuItemEditFlightplan.Size = new System.Drawing.Size(171, 22);
            this.toolStripMenuItemEditFlightplan.Text = "Edit flightplan";
            this.toolStripMenuItemEditFlightplan.Click += new System.EventHandler(this.toolStripMenuItemEditFlightplan_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(168, 6);
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Image = global::ValneVex.Properties.Resources.Up;
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.moveUpToolStripMenuItem.Text = "Move up";
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.MoveUpToolStripMenuItem_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Image = global::ValneVex.Properties.Resources.Down;
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.moveDownToolStripMenuItem.Text = "Move down";
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.MoveDownToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(168, 6);
            // 
            // historyToolStripMenuItem
            // 
            this.historyToolStripMenuItem.Image = global::ValneVex.Properties.Resources.History;
            this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
            this.historyToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.historyToolStripMenuItem.Text = "History";
            this.historyToolStripMenuItem.Click += new System.EventHandler(this.HistoryToolStripMenuItem_Click);
            // 
            // labelFlightplans
            // 
            this.labelFlightplans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFlightplans.AutoSize = true;
            this.labelFlightplans.Location = new System.Drawing.Point(572, 12);
            this.labelFlightplans.Name = "labelFlightplans";
            this.labelFlightplans.Size = new System.Drawing.Size(60, 13);
            this.labelFlightplans.TabIndex = 14;
            this.labelFlightplans.Text = "Flightplans:";
            // 
            // labelLine1
            // 
            this.labelLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLine1.Location = new System.Drawing.Point(3, 146);
            this.labelLine1.Name = "labelLine1";
            this.labelLine1.Size = new System.Drawing.Size(730, 2);
            this.labelLine1.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(3, 216);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(730, 2);
            this.label4.TabIndex = 16;
            // 
            // labelIngameTime
            // 
            this.labelIngameTime.AutoSize = true;
            this.labelIngameTime.Location = new System.Drawing.Point(3, 161);
            this.labelIngameTime.Name = "labelIngameTime";
            this.labelIngameTime.Size = new System.Drawing.Size(67, 13);
            this.labelIngameTime.TabIndex = 17;
            this.labelIngameTime.Text = "Ingame time:";
            // 
            // textBoxIngameTime
            // 
            this.textBoxIngameTime.Location = new System.Drawing.Point(76, 158);
            this.textBoxIngameTime.Name = "textBoxIngameTime";
            this.textBoxIngameTime.ReadOnly = true;
            this.textBoxIngameTime.Size = new System.Drawing.Size(82, 20);
            this.textBoxIngameTime.TabIndex = 18;
            this.textBoxIngameTime.TabStop = false;
            // 
            // textBoxStopJoinIn
            // 
            this.textBoxStopJoinIn.Location = new System.Drawing.Point(76, 184);
            this.textBoxStopJoinIn.Name = "textBoxStopJoinIn";
            this.textBoxStopJoinIn.ReadOnly = true;
            this.textBoxStopJoinIn.Size = new System.Drawing.Size(82, 20);
            this.textBoxStopJoinIn.TabIndex = 20;
            this.textBoxStopJoinIn.TabStop = false;
            // 
            // labelStopjoinIn
            // 
            this.labelStopjoinIn.AutoSize = true;
            this.labelStopjoinIn.Location = new System.Drawing.Point(3, 187);
            this.labelStopjoinIn.Name = "labelStopjoinIn";
            this.labelStopjoinIn.Size = new System.Drawing.Size(59, 13);
            this.labelStopjoinIn.TabIndex = 19;
            this.labelStopjoinIn.Text = "Stopjoin in:";
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(225, 158);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new System.Drawing.Size(179, 20);
            this.textBoxStatus.TabIndex = 22;
            this.textBoxStatus.TabStop = false;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(176, 161);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(40, 13);
            this.labelStatus.TabIndex = 21;
            this.labelStatus.Text = "Status:";
            // 
            // textBoxLeader
            // 
            this.textBoxLeader.Location = new System.Drawing.Point(225, 184);
            this.textBoxLeader.Name = "textBoxLeader";
            this.textBoxLeader.ReadOnly = true;
            this.textBoxLeader.Size = new System.Drawing.Size(179, 20);
            this.textBoxLeader.TabIndex = 24;
            this.textBoxLeader.TabStop = false;
            // 
            // labelLeader
            // 
            this.labelLeader.AutoSize = true;
            this.labelLeader.Location = new System.Drawing.Point(176, 187);
            this.labelLeader.Name = "labelLeader";
            this.labelLeader.Size = new System.Drawing.Size(43, 13);
            this.labelLeader.TabIndex = 23;
            this.labelLeader.Text = "Leader:";
            // 
            // textBoxDistance
            // 
            this.textBoxDistance.Location = new System.Drawing.Point(585, 184);
            this.textBoxDistance.Name = "textBoxDistance";
            this.textBoxDistance.ReadOnly = true;
            this.textBoxDistance.Size = new System.Drawing.Size(82, 20);
            this.textBoxDistance.TabIndex = 26;
            this.textBoxDistance.TabStop = false;
            // 
            // labelDistance
            // 
            this.labelDistance.AutoSize = true;
            this.labelDistance.Location = new System.Drawing.Point(527, 187);
            this.labelDistance.Name = "labelDistance";
            this.labelDistance.Size = new System.Drawing.Size(52, 13);
            this.labelDistance.TabIndex = 25;
            this.labelDistance.Text = "Distance:";
            // 
            // textBoxEndOfRace
            // 
            this.textBoxEndOfRace.Location = new System.Drawing.Point(585, 158);
            this.textBoxEndOfRace.Name = "textBoxEndOfRace";
            this.textBoxEndOfRace.ReadOnly = true;
            this.textBoxEndOfRace.Size = new System.Drawing.Size(82, 20);
            this.textBoxEndOfRace.TabIndex = 30;
            this.textBoxEndOfRace.TabStop = false;
            // 
            // labelEndOfRace
            // 
            this.labelEndOfRace.AutoSize = true;
            this.labelEndOfRace.Location = new System.Drawing.Point(422, 161);
            this.labelEndOfRace.Name = "labelEndOfRace";
            this.labelEndOfRace.Size = new System.Drawing.Size(157, 13);
            this.labelEndOfRace.TabIndex = 29;
            this.labelEndOfRace.Text = "Estimated time until end of race:";
            // 
            // labelMessages
            // 
            this.labelMessages.AutoSize = true;
            this.labelMessages.Location = new System.Drawing.Point(20, 227);
            this.labelMessages.Name = "labelMessages";
            this.labelMessages.Size = new System.Drawing.Size(142, 13);
            this.labelMessages.TabIndex = 32;
            this.labelMessages.Text = "Messages from current flight:";
            // 
            // textBoxMessages
            // 
            this.textBoxMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxMessages.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxMessages.Location = new System.Drawing.Point(3, 243);
            this.textBoxMessages.Multiline = true;
            this.textBoxMessages.Name = "textBoxMessages";
            this.textBoxMessages.ReadOnly = true;
            this.textBoxMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessages.Size = new System.Drawing.Size(730, 108);
            this.textBoxMessages.TabIndex = 31;
            this.textBoxMessages.VisibleChanged += new System.EventHandler(this.TextBoxServerOutput_VisibleChanged);
            // 
            // textBoxInput
            // 
            this.textBoxInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxInput.Location = new System.Drawing.Point(3, 359);
            this.textBoxInput.Name = "textBoxInput";
            this.textBoxInput.Size = new System.Drawing.Size(629, 20);
            this.textBoxInput.TabIndex = 33;
            this.textBoxInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBoxInput_KeyDown);
            // 
            // labelCanStart
            // 
            this.labelCanStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCanStart.ForeColor = System.Drawing.Color.Red;
            this.labelCanStart.Location = new System.Drawing.Point(98, 12);
            this.labelCanStart.Name = "labelCanStart";
            this.labelCanStart.Size = new System.Drawing.Size(326, 13);
            this.labelCanStart.TabIndex = 35;
            this.labelCanStart.Text = "Can I start";
            this.labelCanStart.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // listViewFlightplans
            // 
            this.listViewFlightplans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewFlightplans.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName});
            this.listViewFlightplans.ContextMenuStrip = this.contextMenuStripFlightplans;
            this.listViewFlightplans.FullRowSelect = true;
            this.listViewFlightplans.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewFlightplans.HideSelection = false;
            this.listViewFlightplans.Location = new System.Drawing.Point(556, 28);
            this.listViewFlightplans.MultiSelect = false;
            this.listViewFlightplans.Name = "listViewFlightplans";
            this.listViewFlightplans.Size = new System.Drawing.Size(177, 108);
            this.listViewFlightplans.TabIndex = 40;
            this.listViewFlightplans.UseCompatibleStateImageBehavior = false;
            this.listViewFlightplans.View = System.Windows.Forms.View.Details;
            this.listViewFlightplans.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listViewFlightplans_KeyDown);
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Width = 155;
            // 
            // listViewUsers
            // 
            this.listViewUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderUsername});
            this.listViewUsers.ContextMenuStrip = this.contextMenuStripUsers;
            this.listViewUsers.FullRowSelect = true;
            this.listViewUsers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewUsers.HideSelection = false;
            this.listViewUsers.Location = new System.Drawing.Point(430, 28);
            this.listViewUsers.MultiSelect = false;
            this.listViewUsers.Name = "listViewUsers";
            this.listViewUsers.Size = new System.Drawing.Size(120, 108);
            this.listViewUsers.TabIndex = 41;
            this.listViewUsers.UseCompatibleStateImageBehavior = false;
            this.listViewUsers.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderUsername
            // 
            this.columnHeaderUsername.Width = 100;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::ValneVex.Properties.Resources.Comments;
            this.pictureBox4.Location = new System.Drawing.Point(3, 226);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(16, 16);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox4.TabIndex = 39;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.Image = global::ValneVex.Properties.Resources.Flightplans;
            this.pictureBox3.Location = new System.Drawing.Point(556, 11);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 38;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.Image = global::ValneVex.Properties.Resources.Users;
            this.pictureBox2.Location = new System.Drawing.Point(430, 11);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(16, 16);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 37;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ValneVex.Properties.Resources.CreateNewServer;
            this.pictureBox1.Location = new System.Drawing.Point(3, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(16, 16);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 36;
            this.pictureBox1.TabStop = false;
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Image = global::ValneVex.Properties.Resources.Send;
            this.buttonSend.Location = new System.Drawing.Point(638, 357);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(95, 23);
            this.buttonSend.TabIndex = 34;
            this.buttonSend.Text = "Send";
            this.buttonSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSend.UseVisualStyleBackColor = true;
            this.buttonSend.Click += new System.EventHandler(this.ButtonSend_Click);
            // 
            // ServerPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listViewUsers);
            this.Controls.Add(this.listViewFlightplans);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labelCanStart);
            this.Controls.Add(this.buttonSend);
            this.Controls.Add(this.textBoxInput);
            this.Controls.Add(this.labelMessages);
            this.Controls.Add(this.textBoxMessages);
            this.Controls.Add(this.textBoxEndOfRace);
            this.Controls.Add(this.labelEndOfRace);
            this.Controls.Add(this.textBoxDistance);
            this.Controls.Add(this.labelDistance);
            this.Controls.Add(this.textBoxLeader);
            this.Controls.Add(this.labelLeader);
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.textBoxStopJoinIn);
            this.Controls.Add(this.labelStopjoinIn);
            this.Controls.Add(this.textBoxIngameTime);
            this.Controls.Add(this.labelIngameTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.labelLine1);
            this.Controls.Add(this.labelFlightplans);
            this.Controls.Add(this.labelUsers);
            this.Controls.Add(this.labelServerLog);
            this.Controls.Add(this.textBoxServerOutput);
            this.Name = "ServerPage";
            this.Size = new System.Drawing.Size(736, 387);
            this.contextMenuStripUsers.ResumeLayout(false);
            this.contextMenuStripFlightplans.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
