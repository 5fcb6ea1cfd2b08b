/*
 * Declares one part of a partial class that holds only public String constants, each a short key
 * naming a user-visible text such as a caption, menu entry, status message or error. The constants
 * are grouped by a name prefix for the screen or feature they belong to, including admin commands,
 * event actions, server lists, the scheduler and its dialogs, the main window, the server window,
 * task info, statistics, task history, export and server settings. Nothing here runs, holds state
 * or needs any call order. Several values repeat across groups, so in source the prefix, not the
 * value, tells them apart.
 */
using System;
using ValneVex.Database;

namespace ValneVex.LanguageSupport
{
    public partial class CreateDefaultLanguage
    {
        /// <summary>
        /// These constants are lookup keys, and the lookup goes by the string value: changing a
        /// value changes which stored text is found. The constants that the designer files name
        /// for TranslatedLabel and TranslatedCheckBox are found by their names. Because C# const
        /// values are copied into every caller at compile time, code built against an old value
        /// keeps using it until it is rebuilt.
        /// </summary>
        public const String ADMINCOMMAND_PASSWORD_CAPTION = "PasswordCaption";
        /// <summary>
        /// The caption keys run Password, ListIds, Kick, Ban, Stopjoin, Start, and each one has a
        /// matching plain command key further down whose value is the same text without the Caption
        /// ending.
        /// </summary>
        public const String ADMINCOMMAND_LISTIDS_CAPTION = "ListIdsCaption";
        public const String ADMINCOMMAND_KICK_CAPTION = "KickCaption";
        public const String ADMINCOMMAND_BAN_CAPTION = "BanCaption";
        public const String ADMINCOMMAND_STOPJOIN_CAPTION = "StopjoinCaption";
        public const String ADMINCOMMAND_START_CAPTION = "StartCaption";
        /// <summary>
        /// These six command keys pair one-to-one with the six caption keys above, and Parameter is
        /// the only key in the group with no pair. The value "Password" also belongs to
        /// SERVERSETTINGS_LABEL_PASSWORD, so a lookup by value alone returns one text for both.
        /// </summary>
        public const String ADMINCOMMAND_PASSWORD = "Password";
        public const String ADMINCOMMAND_LISTIDS = "ListIds";
        public const String ADMINCOMMAND_KICK = "Kick";
        public const String ADMINCOMMAND_BAN = "Ban";
        public const String ADMINCOMMAND_STOPJOIN = "Stopjoin";
        public const String ADMINCOMMAND_START = "Start";
        public const String ADMINCOMMAND_PARAMETER = "Parameter";

        /// <summary>
        /// Six event action captions: Say, StartFile, StartUrl, Email, Taskinfo and ValneVexAction.
        /// Every value here ends in Caption, like its constant name, and none of them repeats a
        /// value used elsewhere in the class.
        /// </summary>
        public const String EVENTACTION_SAY_CAPTION = "SayCaption";
        public const String EVENTACTION_STARTFILE_CAPTION = "StartFileCaption";
        public const String EVENTACTION_STARTURL_CAPTION = "StartUrlCaption";
        public const String EVENTACTION_EMAIL_CAPTION = "EmailCaption";
        public const String EVENTACTION_TASKINFO_CAPTION = "TaskinfoCaption";
        public const String EVENTACTION_VALNEVEXACTION_CAPTION = "ValneVexActionCaption";

        /// <summary>
        /// Two keys name the list kinds, official and alternate V2, and three end in Name.
        /// OfficialServerlist and OfficialServerlistName are different strings, so each finds its
        /// own text.
        /// </summary>
        public const String SERVERLIST_OFFICIAL_SERVERLIST = "OfficialServerlist";
        public const String SERVERLIST_ALTERNATE_SERVERLIST_V2 = "AlternateServerlistV2";
        public const String SERVERLIST_NEW_SERVERLIST_NAME = "NewServerlistName";
        public const String SERVERLIST_OFFICIAL_SERVERLIST_NAME = "OfficialServerlistName";
        public const String SERVERLIST_HITZIS_SERVERLIST_NAME = "HitzisServerlistName";

        /// <summary>
        /// These four values repeat, as strings, the member names of the Windows Forms /
        /// System.Diagnostics window styles.
        /// </summary>
        public const String WINDOWSSTYLE_NORMAL = "Normal";
        public const String WINDOWSSTYLE_MINIMIZED = "Minimized";
        public const String WINDOWSSTYLE_MAXIMIZED = "Maximized";
        /// <summary>
        /// System.Diagnostics.ProcessWindowStyle has all four of these members, while the Windows
        /// Forms FormWindowState has Normal, Minimized and Maximized but no Hidden. Hidden is
        /// therefore the one value that matches only the process window style.
        /// </summary>
        public const String WINDOWSSTYLE_HIDDEN = "Hidden";

        /// <summary>
        /// The value "Close" is also held by STATISTICS_CLOSE, TASKHISTORY_CLOSE,
        /// DBTASKEXPORT_CLOSE and SERVERSETTINGS_BUTTON_CLOSE. That makes five constants with one
        /// value, so a lookup by value alone gives all of them the same text.
        /// </summary>
        public const String SCHEDULER_CLOSE = "Close";
        /// <summary>
        /// The task list group has one caption, three button keys (Add, Remove, Duplicate) and
        /// three column captions (Description, NextStart, LastRun), seven keys in all.
        /// </summary>
        public const String SCHEDULER_TASKS_CAPTION = "TasksCaption";
        public const String SCHEDULER_TASKS_BUTTON_ADD_CAPTION = "TasksButtonAddCaption";
        public const String SCHEDULER_TASKS_BUTTON_REMOVE_CAPTION = "TasksButtonRemoveCaption";
        public const String SCHEDULER_TASKS_BUTTON_DUPLICATE_CAPTION = "TasksButtonDuplicateCaption";
        public const String SCHEDULER_TASKS_DESCRIPTION_CAPTION = "TasksDescriptionCaption";
        public const String SCHEDULER_TASKS_NEXTSTART_CAPTION = "TasksNextStartCaption";
        public const String SCHEDULER_TASKS_LASTRUN_CAPTION = "TasksLastRunCaption";

        /// <summary>
        /// Four tab keys: General, Actions, Trigger and Log. The Log value is written with LOG in
        /// capitals, and a stored key is matched against that exact text.
        /// </summary>
        public const String SCHEDULER_TAB_GENERAL_CAPTION = "TabGeneralCaption";
        public const String SCHEDULER_TAB_ACTIONS_CAPTION = "TabActionsCaption";
        public const String SCHEDULER_TAB_TRIGGER_CAPTION = "TabTriggerCaption";
        public const String SCHEDULER_TAB_LOG_CAPTION = "TabLOGCaption";

        /// <summary>
        /// General has a single description caption. Actions and Trigger mirror each other with six
        /// keys each: a panel caption, Details, Status and the Add, Remove and Duplicate buttons.
        /// The values carry the Actions or Trigger prefix, so the two panels never share a key.
        /// </summary>
        public const String SCHEDULER_GENERAL_DESCRIPTION_CAPTION = "GeneralDescriptionCaption";
        public const String SCHEDULER_ACTIONS_ACTIONS_CAPTION = "ActionsActionsCaption";
        public const String SCHEDULER_ACTIONS_DETAILS_CAPTION = "ActionsDetailsCaption";
        public const String SCHEDULER_ACTIONS_STATUS_CAPTION = "ActionsStatusCaption";
        public const String SCHEDULER_ACTIONS_BUTTON_ADD_CAPTION = "ActionsButtonAddCaption";
        public const String SCHEDULER_ACTIONS_BUTTON_REMOVE_CAPTION = "ActionsButtonRemoveCaption";
        public const String SCHEDULER_ACTIONS_BUTTON_DUPLICATE_CAPTION = "ActionsButtonDuplicateCaption";
        public const String SCHEDULER_TRIGGER_TRIGGER_CAPTION = "TriggerTriggerCaption";
        public const String SCHEDULER_TRIGGER_DETAILS_CAPTION = "TriggerDetailsCaption";
        public const String SCHEDULER_TRIGGER_STATUS_CAPTION = "TriggerStatusCaption";
        public const String SCHEDULER_TRIGGER_BUTTON_ADD_CAPTION = "TriggerButtonAddCaption";
        public const String SCHEDULER_TRIGGER_BUTTON_REMOVE_CAPTION = "TriggerButtonRemoveCaption";
        public const String SCHEDULER_TRIGGER_BUTTON_DUPLICATE_CAPTION = "TriggerButtonDuplicateCaption";

        /// <summary>
        /// Two description texts, one plain default and one for a duplicate. Their values drop the
        /// SCHEDULER prefix and do not end in Caption, unlike the Duplicate button keys above.
        /// </summary>
        public const String SCHEDULER_DEFAULT_DESCRIPTION = "DefaultDescription";
        public const String SCHEDULER_DUPLICATED_DESCRIPTION = "DuplicatedDescription";

        /// <summary>
        /// The first four action dialog keys label the server choice and the flightplan sources:
        /// local, FTP, and the FTP filename. StopAfterOneFlight, CreateNewServer and
        /// UseExistingServer end in neither the name nor the value with Caption.
        /// </summary>
        public const String SCHEDULER_ACTIONDIALOG_SERVER_CAPTION = "ActionDialogServerCaption";
        public const String SCHEDULER_ACTIONDIALOG_LOCALFLIGHTPLAN_CAPTION = "ActionDialogLocalFlightplanCaption";
        public const String SCHEDULER_ACTIONDIALOG_FTPFLIGHTPLAN_CAPTION = "ActionDialogFTPFlightplanCaption";
        public const String SCHEDULER_ACTIONDIALOG_FTPFLIGHTPLAN_FILENAME_CAPTION = "ActionDialogFTPFlightplanFilenameCaption";
        public const String SCHEDULER_ACTIONDIALOG_STOPAFTERONEFLIGHT = "ActionDialogStopAfterOneFlight";
        public const String SCHEDULER_ACTIONDIALOG_CREATE_NEW_SERVER = "ActionDialogCreateNewServer";
        public const String SCHEDULER_ACTIONDIALOG_USE_EXISTING_SERVER = "ActionDialogUseExistingServer";
        public const String SCHEDULER_ACTIONDIALOG_ACTION_CAPTION = "ActionDialogActionCaption";
        /// <summary>
        /// ForceClose, TryStop and ForceCloseWarning are three separate keys, so the warning text
        /// can be translated on its own, apart from the option it belongs to.
        /// </summary>
        public const String SCHEDULER_ACTIONDIALOG_FORCECLOSE_CAPTION = "ActionDialogForceCloseCaption";
        public const String SCHEDULER_ACTIONDIALOG_TRYSTOP_CAPTION = "ActionDialogTryStopCaption";
        public const String SCHEDULER_ACTIONDIALOG_FORCECLOSEWARNING_CAPTION = "ActionDialogForceCloseWarningCaption";

        /// <summary>
        /// Server name and password each come as a pair: a UseOriginal key and a plain caption key.
        /// CondorVersion stands alone and closes this part of the action dialog.
        /// </summary>
        public const String SCHEDULER_ACTIONDIALOG_USE_ORIGINAL_SERVERNAME_CAPTION = "ActionDialogUseOriginalServernameCaption";
        public const String SCHEDULER_ACTIONDIALOG_SERVERNAME_CAPTION = "ActionDialogServernameCaption";
        public const String SCHEDULER_ACTIONDIALOG_USE_ORIGINAL_PASSWORD_CAPTION = "ActionDialogUseOriginalPasswordCaption";
        public const String SCHEDULER_ACTIONDIALOG_PASSWORD_CAPTION = "ActionDialogPasswordCaption";
        public const String SCHEDULER_ACTIONDIALOG_CONDORVERSION_CAPTION = "ActionDialogCondorVersionCaption";

        /// <summary>
        /// The value "StartServer" is also held by MAINWINDOW_MENU_SERVER_STARTSERVER, so a lookup
        /// by value finds the same text for both. "CloseServer" appears only here. The main window
        /// menu uses "StopServer" instead.
        /// </summary>
        public const String SCHEDULER_STARTSERVER = "StartServer";
        public const String SCHEDULER_CLOSESERVER = "CloseServer";

        /// <summary>
        /// Save, Cancel, Active and the New/Edit window captions for the action dialog. The same
        /// five roles come back in the trigger dialog keys below, under a TriggerDialog prefix that
        /// keeps the two sets from colliding.
        /// </summary>
        public const String SCHEDULER_ACTIONDIALOG_BUTTON_SAVE = "ActionDialogButtonSave";
        public const String SCHEDULER_ACTIONDIALOG_BUTTON_CANCEL = "ActionDialogButtonCancel";
        public const String SCHEDULER_ACTIONDIALOG_ACTIVE_CAPTION = "ActionDialogActiveCaption";
        public const String SCHEDULER_ACTIONDIALOG_CAPTION_NEW_ACTION = "ActionDialogCaptionNewAction";
        public const String SCHEDULER_ACTIONDIALOG_CAPTION_EDIT_ACTION = "ActionDialogCaptionEditAction";

        /// <summary>
        /// The trigger dialog repeats the action dialog's Save, Cancel, Active and New/Edit keys
        /// under its own prefix, and adds a Trigger caption and a Start caption.
        /// </summary>
        public const String SCHEDULER_TRIGGERDIALOG_TRIGGER_CAPTION = "TriggerDialogTriggerCaption";
        public const String SCHEDULER_TRIGGERDIALOG_BUTTON_SAVE = "TriggerDialogButtonSave";
        public const String SCHEDULER_TRIGGERDIALOG_BUTTON_CANCEL = "TriggerDialogButtonCancel";
        public const String SCHEDULER_TRIGGERDIALOG_ACTIVE_CAPTION = "TriggerDialogActiveCaption";
        public const String SCHEDULER_TRIGGERDIALOG_START_CAPTION = "TriggerDialogStartCaption";
        public const String SCHEDULER_TRIGGERDIALOG_CAPTION_NEW_TRIGGER = "TriggerDialogCaptionNewTrigger";
        public const String SCHEDULER_TRIGGERDIALOG_CAPTION_EDIT_TRIGGER = "TriggerDialogCaptionEditTrigger";
        /// <summary>
        /// The value reads "Ontime" where the constant name says ONETIME, and lookups use the value
        /// exactly as written. The four schedule kinds follow: one time, daily, weekly and monthly.
        /// </summary>
        public const String SCHEDULER_TRIGGERDIALOG_ONETIME_CAPTION = "TriggerDialogOntimeCaption";
        public const String SCHEDULER_TRIGGERDIALOG_DAILY_CAPTION = "TriggerDialogDailyCaption";
        public const String SCHEDULER_TRIGGERDIALOG_WEEKLY_CAPTION = "TriggerDialogWeeklyCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_CAPTION = "TriggerDialogMonthlyCaption";

        /// <summary>
        /// The daily and weekly settings each have an Every caption. Daily adds a Days caption, and
        /// weekly adds a WeeksRepeatOn caption for choosing the week days.
        /// </summary>
        public const String SCHEDULER_TRIGGERDIALOG_DAILY_EVERY_CAPTION = "TriggerDialogDailyEveryCaption";
        public const String SCHEDULER_TRIGGERDIALOG_DAILY_DAYS_CAPTION = "TriggerDialogDailyDaysCaption";

        public const String SCHEDULER_TRIGGERDIALOG_WEEKLY_EVERY_CAPTION = "TriggerDialogWeeklyEveryCaption";
        public const String SCHEDULER_TRIGGERDIALOG_WEEKLY_WEEKSREPEATON_CAPTION = "TriggerDialogWeeklyWeeksRepeatOnCaption";

        /// <summary>
        /// LastDay sits apart from the five week-position keys First, Second, Third, Fourth and
        /// Last. Months, Days and On label the remaining monthly controls.
        /// </summary>
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_LASTDAY_CAPTION = "TriggerDialogMonthlyLastDayCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_FIRST_CAPTION = "TriggerDialogMonthlyFirstCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_SECOND_CAPTION = "TriggerDialogMonthlySecondCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_THIRD_CAPTION = "TriggerDialogMonthlyThirdCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_FOURTH_CAPTION = "TriggerDialogMonthlyFourthCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_LAST_CAPTION = "TriggerDialogMonthlyLastCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_MONTHS_CAPTION = "TriggerDialogMonthlyMonthsCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_DAYS_CAPTION = "TriggerDialogMonthlyDaysCaption";
        public const String SCHEDULER_TRIGGERDIALOG_MONTHLY_ON_CAPTION = "TriggerDialogMonthlyOnCaption";

        /// <summary>
        /// The constant name says ENABLED but the value is "TriggerReadyCaption". Lookups use the
        /// value, so the stored text must sit under the Ready key. Both status values begin with
        /// Trigger, even though the constants start with SCHEDULER.
        /// </summary>
        public const String SCHEDULER_ENABLED_CAPTION = "TriggerReadyCaption";
        public const String SCHEDULER_DISABLED_CAPTION = "TriggerDisabledCaption";
        /// <summary>
        /// These are trigger summary texts. One time and every day have only a plain form.
        /// </summary>
        public const String SCHEDULER_ONETIMETEXT_CAPTION = "TriggerOneTimeTextCaption";
        public const String SCHEDULER_EVERYDAYTEXT_CAPTION = "TriggerEveryDayTextCaption";
        /// <summary>
        /// The "X" forms are the texts for a count other than one, beside the plain forms.
        /// </summary>
        public const String SCHEDULER_EVERYXDAYTEXT_CAPTION = "TriggerEveryXDayTextCaption";
        public const String SCHEDULER_EVERYWEEKTEXT_CAPTION = "TriggerEveryWeekTextCaption";
        /// <summary>
        /// Weekly has both a plain and an X form. Monthly has a DayText and an EveryText form but
        /// no X form.
        /// </summary>
        public const String SCHEDULER_EVERYXWEEKTEXT_CAPTION = "TriggerEveryXWeekTextCaption";
        public const String SCHEDULER_EVERYMONTHDAYTEXT_CAPTION = "TriggerEveryMonthDayTextCaption";
        public const String SCHEDULER_EVERYMONTHEVERYTEXT_CAPTION = "TriggerEveryMonthEveryTextCaption";

        /// <summary>
        /// Four action summary texts. Start comes as a general form plus new-server and
        /// existing-server forms, matching the CreateNewServer and UseExistingServer choices in the
        /// action dialog. Close has only one form.
        /// </summary>
        public const String SCHEDULER_STARTSERVERTEXT_CAPTION = "TriggerStartServerTextCaption";
        public const String SCHEDULER_STARTNEWSERVERTEXT_CAPTION = "TriggerStartNewServerTextCaption";
        public const String SCHEDULER_STARTEXISTINGSERVERTEXT_CAPTION = "TriggerStartExistingServerTextCaption";
        public const String SCHEDULER_CLOSESERVERTEXT_CAPTION = "TriggerCloseServerTextCaption";

        /// <summary>
        /// Three validation error keys, one each for a missing description, action and trigger, the
        /// same three parts that have General, Actions and Trigger tabs above.
        /// </summary>
        public const String SCHEDULER_ERROR_DESCRIPTION_MISSING = "SchedulerErrorDescriptionMissing";
        public const String SCHEDULER_ERROR_ACTION_MISSING = "SchedulerErrorActionMissing";
        public const String SCHEDULER_ERROR_TRIGGER_MISSING = "SchedulerErrorTriggerMissing";

        /// <summary>
        /// NoNextStart stands alone. Datetime, Result and Message are the log column captions, and
        /// Start, End and Error are the log entry texts. Their values all begin with SchedulerLog,
        /// apart from NoNextStart.
        /// </summary>
        public const String SCHEDULER_NO_NEXT_START = "SchedulerNoNextStart";
        public const String SCHEDULER_LOG_DATETIME_CAPTION = "SchedulerLogDatetimeCaption";
        public const String SCHEDULER_LOG_RESULT_CAPTION = "SchedulerLogResultCaption";
        public const String SCHEDULER_LOG_MESSAGE_CAPTION = "SchedulerLogMessageCaption";
        public const String SCHEDULER_LOG_START = "SchedulerLogStart";
        public const String SCHEDULER_LOG_END = "SchedulerLogEnd";
        public const String SCHEDULER_LOG_ERROR = "SchedulerLogError";

        /// <summary>
        /// Eight run-time error keys. Every value begins with SchedulerRun and ends with Error, so
        /// they cannot collide with the validation errors above.
        /// </summary>
        public const String SCHEDULER_RUN_FLIGHTPLAN_NOT_FOUND_ERROR = "SchedulerRunFlightplanNotFoundError";
        public const String SCHEDULER_RUN_SERVER_NOT_FOUND_ERROR = "SchedulerRunServerNotFoundError";
        public const String SCHEDULER_RUN_SERVER_ALREADY_INUSE_ERROR = "SchedulerRunServerAlreadyInUseError";
        public const String SCHEDULER_RUN_NO_FREE_SERVER_FOUND_ERROR = "SchedulerRunNoFreeServerFoundError";
        public const String SCHEDULER_RUN_CANT_CREATE_NEW_SERVER_ERROR = "SchedulerRunCantCreateNewServerError";
        public const String SCHEDULER_RUN_NEW_SERVER_DIRECTORY_MISSING_ERROR = "SchedulerRunNewServerDirectoryMissingError";
        public const String SCHEDULER_RUN_NEW_SERVER_NO_FREE_PORT_ERROR = "SchedulerRunNewServerNoFreePortError";
        public const String SCHEDULER_RUN_SERVER_NOT_RUNNING_ERROR = "SchedulerRunServerNotRunningError";
        /// <summary>
        /// A single key for the UTC notice. Its value, like the error keys, carries the Scheduler
        /// prefix.
        /// </summary>
        public const String SCHEDULER_USING_UTC = "SchedulerUsingUTC";

        /// <summary>
        /// The stored value is spelled "Thuesday" and must stay as written for existing keys to
        /// match.
        /// </summary>
        public const String COMMON_MONDAY_CAPTION = "CommonMondayCaption";
        public const String COMMON_THUESDAY_CAPTION = "CommonThuesdayCaption";
        public const String COMMON_WEDNESDAY_CAPTION = "CommonWednesdayCaption";
        public const String COMMON_THURSDAY_CAPTION = "CommonThursdayCaption";
        public const String COMMON_FRIDAY_CAPTION = "CommonFridayCaption";
        public const String COMMON_SATURDAY_CAPTION = "CommonSaturdayCaption";
        /// <summary>
        /// The day keys run Monday to Sunday, seven in all, while System.DayOfWeek counts Sunday as
        /// 0 and Monday as 1. Any pairing between that enum and these keys has to allow for the
        /// shift.
        /// </summary>
        public const String COMMON_SUNDAY_CAPTION = "CommonSundayCaption";
        /// <summary>
        /// Month keys run January to December in calendar order.
        /// </summary>
        public const String COMMON_JANUARY_CAPTION = "CommonJanuaryCaption";
        public const String COMMON_FEBRUARY_CAPTION = "CommonFebruaryCaption";
        public const String COMMON_MARCH_CAPTION = "CommonMarchCaption";
        public const String COMMON_APRIL_CAPTION = "CommonAprilCaption";
        public const String COMMON_MAY_CAPTION = "CommonMayCaption";
        public const String COMMON_JUNE_CAPTION = "CommonJuneCaption";
        public const String COMMON_JULY_CAPTION = "CommonJulyCaption";
        public const String COMMON_AUGUST_CAPTION = "CommonAugustCaption";
        public const String COMMON_SEPTEMBER_CAPTION = "CommonSeptemberCaption";
        public const String COMMON_OCTOBER_CAPTION = "CommonOctoberCaption";
        public const String COMMON_NOVEMBER_CAPTION = "CommonNovemberCaption";
        /// <summary>
        /// DateTime.Month runs 1 to 12 in the same order as these twelve keys, so month 3
        /// corresponds to COMMON_MARCH_CAPTION and month 12 to COMMON_DECEMBER_CAPTION.
        /// </summary>
        public const String COMMON_DECEMBER_CAPTION = "CommonDecemberCaption";

        /// <summary>
        /// Error and warning captions shared across screens. Their Common prefix keeps them apart
        /// from the many keys whose values contain Error.
        /// </summary>
        public const String COMMON_ERROR_CAPTION = "CommonErrorCaption";
        public const String COMMON_WARNING_CAPTION = "CommonWarningCaption";

        /// <summary>
        /// Two Condor version texts, V1 and V2, plus the default server name. The action dialog's
        /// CondorVersion caption is a separate key from these.
        /// </summary>
        public const String COMMON_CONDOR_VERSION1 = "CondorVersionV1";
        public const String COMMON_CONDOR_VERSION2 = "CondorVersionV2";
        public const String COMMON_DEFAULT_SERVERNAME = "DefaultServername";

        /// <summary>
        /// The state keys cover "not set" plus the four run states.
        /// </summary>
        public const String COMMON_STATE_NOTSET = "StateNotSet";
        public const String COMMON_STATE_NOTRUNNING = "StateNotRunning";
        public const String COMMON_STATE_JOININGENABLED = "StateJoiningEnabled";
        /// <summary>
        /// The value writes "STart" with a capital T, and a stored key must match it exactly as
        /// written. The five state keys run from not set through not running, joining enabled and
        /// waiting for race start, to race in progress.
        /// </summary>
        public const String COMMON_STATE_WAITINGFORRACESTART = "StateWaitingForRaceSTart";
        public const String COMMON_STATE_RACEINPROGRESS = "StateRaceInProgress";

        /// <summary>
        /// "Flightplans" is also the value of MAINWINDOW_MENU_FLIGHTPLANS, SERVERWINDOW_FLIGHTPLANS
        /// and DBTASKEXPORT_FLIGHTPLANS. "AllFiles" is shared with FILEFILTERS_ALL_FILES and
        /// DBTASKEXPORT_ALLFILES. A lookup by value alone returns one text for each of these sets.
        /// </summary>
        public const String COMMON_QUESTION = "Question";
        public const String COMMON_FLIGHTPLANS = "Flightplans";
        public const String COMMON_ALL_FILES = "AllFiles";

        /// <summary>
        /// The menu keys put each top-level entry (Program, Server, Flightplans, Tools, Help)
        /// before its items. The values drop the MAINWINDOW_MENU prefix, which leaves short words
        /// such as "Server" and "Settings" that other groups can reuse.
        /// </summary>
        public const String MAINWINDOW_MENU_PROGRAM = "Program";
        public const String MAINWINDOW_MENU_PROGRAM_SETTINGS = "Settings";
        public const String MAINWINDOW_MENU_PROGRAM_STATISTICS = "Statistics";
        public const String MAINWINDOW_MENU_PROGRAM_EXIT = "Exit";
        public const String MAINWINDOW_MENU_SERVER = "Server";
        public const String MAINWINDOW_MENU_SERVER_MANAGEMENT = "ServerManagement";
        public const String MAINWINDOW_MENU_SERVER_STARTSERVER = "StartServer";
        public const String MAINWINDOW_MENU_SERVER_STOPSERVER = "StopServer";
        /// <summary>
        /// Hide and Show window are two keys, so each state of a toggle can carry its own text.
        /// </summary>
        public const String MAINWINDOW_MENU_SERVER_HIDE_SERVER_WINDOW = "HideServerWindow";
        public const String MAINWINDOW_MENU_SERVER_SHOW_SERVER_WINDOW = "ShowServerWindow";
        public const String MAINWINDOW_MENU_FLIGHTPLANS = "Flightplans";
        public const String MAINWINDOW_MENU_FLIGHTPLANS_HISTORY = "History";
        public const String MAINWINDOW_MENU_FLIGHTPLANS_EXPORTFROMDB = "ExportFromDB";
        public const String MAINWINDOW_MENU_TOOLS = "Tools";
        public const String MAINWINDOW_MENU_TOOLS_SCHEDULER = "Scheduler";
        public const String MAINWINDOW_MENU_TOOLS_TASKEDITOR = "TaskEditor";
        public const String MAINWINDOW_MENU_TOOLS_SERVERLIST = "Serverlist";
        public const String MAINWINDOW_MENU_HELP = "Help";
        public const String MAINWINDOW_MENU_HELP_ABOUT = "About";
        /// <summary>
        /// Two close confirmation messages: a plain one and one for when a server is running.
        /// ShouldWaitWithClose and the bug button key finish the main window group.
        /// </summary>
        public const String MAINWINDOW_MESSAGE_CLOSE_DSH = "MessageCloseDSH";
        public const String MAINWINDOW_MESSAGE_CLOSE_DSH_RUNNING_SERVER = "MessageCloseDSHRunningServer";
        public const String MAINWINDOW_BUTTON_SUBMIT_BUG = "ButtonSubmitBug";
        public const String MAINWINDOW_SHOULD_WAIT_WITH_CLOSE = "ShouldWaitWithClose";

        /// <summary>
        /// Twenty status message keys. The value "CTDBTask" is also held by TASKINFO_CTDB_TASK, so
        /// both find the same text when looked up by value.
        /// </summary>
        public const String SERVER_STATUS_MESSAGES_CDS_IS_STARTING = "CDSIsStarting";
        public const String SERVER_STATUS_MESSAGES_TASK_IS_STARTING = "TaskIsStarting";
        public const String SERVER_STATUS_MESSAGES_FLIGHT_IS_STARTING = "FlightIsStarting";
        public const String SERVER_STATUS_MESSAGES_CTDB_TASK = "CTDBTask";
        public const String SERVER_STATUS_MESSAGES_TASKFILE_NOT_FOUND = "TaskfileNotFound";
        public const String SERVER_STATUS_MESSAGES_CDS_NOT_RUNNING= "CDSNotRunning";
        public const String SERVER_STATUS_MESSAGES_CDS_EXECUTED = "CDSIsExecuted";
        public const String SERVER_STATUS_MESSAGES_CDS_TIMEOUT = "CDSTimeout";
        public const String SERVER_STATUS_MESSAGES_FLIGHT_RUNNING = "FlightIsRunning";
        public const String SERVER_STATUS_MESSAGES_TASK_RUNNING = "TaskIsRunning";
        public const String SERVER_STATUS_MESSAGES_TASK_IS_STOPPING = "TaskIsStopping";
        public const String SERVER_STATUS_MESSAGES_CDS_IS_CLOSING = "CDSIsClosing";
        public const String SERVER_STATUS_MESSAGES_RACE_IS_RUNNING = "RaceIsRunning";
        public const String SERVER_STATUS_MESSAGES_WAITING_FOR_RACESTART = "WaitingForRacestart";
        public const String SERVER_STATUS_MESSAGES_SERVERLIST_ERROR = "ServerlistError";
        /// <summary>
        /// ServerlistError and ServerlistErrorUrl are separate keys, so the URL form has its own
        /// text rather than sharing the plain one.
        /// </summary>
        public const String SERVER_STATUS_MESSAGES_SERVERLIST_ERROR_URL = "ServerlistErrorUrl";
        public const String SERVER_STATUS_MESSAGES_TASK_STARTED = "TaskStarted";
        public const String SERVER_STATUS_MESSAGES_TASK_STOPPED = "TaskStopped";
        /// <summary>
        /// Restore and backup messages are the last two status keys. Their values carry no prefix,
        /// like the rest of this group.
        /// </summary>
        public const String SERVER_STATUS_MESSAGES_RESTORE_SERVER = "RestoreServer";
        public const String SERVER_STATUS_MESSAGES_BACKUP_SERVER = "BackupServer";

        /// <summary>
        /// "Taskname" is also the value of USERVARIABLES_TASKNAME, so a lookup by value returns one
        /// text for both.
        /// </summary>
        public const String TASKINFO_WELCOME = "Welcome";
        public const String TASKINFO_TASKNAME = "Taskname";
        public const String TASKINFO_FLIGHT_SUMMARY = "FlightSummary";
        public const String TASKINFO_CTDB_TASK = "CTDBTask";
        public const String TASKINFO_CTDB_RESULTS_TASKNAME = "CTDBResultTaskname";
        public const String TASKINFO_CTDB_RESULTS = "CTDBResults";
        /// <summary>
        /// Two race start texts: one for a start window and one for a regatta start. The sector
        /// keys below likewise separate classic and window sectors.
        /// </summary>
        public const String TASKINFO_RACESTART_WITH_STARTWINDOW = "RaceStartWithStartwindow";
        public const String TASKINFO_RACESTART_WITH_REGATTA = "RaceStartWithRegatta";
        public const String TASKINFO_STARTPOINT = "StartPoint";
        public const String TASKINFO_WAYPOINT = "Waypoint";
        public const String TASKINFO_CLASSIC_SECTOR = "ClassicSector";
        public const String TASKINFO_WINDOW_SECTOR = "WindowSector";
        public const String TASKINFO_GROUND = "Ground";
        public const String TASKINFO_ENDPOINT = "EndPoint";
        /// <summary>
        /// Three wind texts: wind, no wind, and no wind but turbulence. The next three keys cover
        /// clouds in three steps, from none through small to cumulus.
        /// </summary>
        public const String TASKINFO_WIND = "Wind";
        public const String TASKINFO_NOWIND = "NoWind";
        public const String TASKINFO_NOWIND_BUT_TURBULENCES = "NoWindButTurbulences";
        public const String TASKINFO_NOCLOUDS = "NoClouds";
        public const String TASKINFO_SMALLCLOUDS = "SmallClouds";
        public const String TASKINFO_CUMMULUS = "Cummulus";
        public const String TASKINFO_THERMALS  = "Thermals";
        public const String TASKINFO_NOTHERMALS = "NoThermals";
        public const String TASKINFO_NO_CLOUD_FLYING = "NoCloudFlying";
        public const String TASKINFO_NO_TASKFILE = "NoTaskfile";
        public const String TASKINFO_WAIT = "Wait";

        /// <summary>
        /// Five turbulence levels, from none through light, moderate and strong to severe. Each
        /// value carries the Turbulences prefix, so "TurbulencesModerate" stays separate from
        /// TASKINFO_MODERATE.
        /// </summary>
        public const String TASKINFO_TURBULENCES_NONE = "TurbulencesNone";
        public const String TASKINFO_TURBULENCES_LIGHT = "TurbulencesLight";
        public const String TASKINFO_TURBULENCES_MODERATE = "TurbulencesModerate";
        public const String TASKINFO_TURBULENCES_STRONG = "TurbulencesStrong";
        public const String TASKINFO_TURBULENCES_SEVERE = "TurbulencesSevere";

        /// <summary>
        /// Sixteen compass points, starting at N and going clockwise in 22.5 degree steps. A
        /// heading of 200 degrees lies nearest 202.5, which is the tenth key, DirectionSSW.
        /// </summary>
        public const String TASKINFO_DIRECTION_N = "DirectionN";
        public const String TASKINFO_DIRECTION_NNE = "DirectionNNE";
        public const String TASKINFO_DIRECTION_NE = "DirectionNE";
        public const String TASKINFO_DIRECTION_ENE = "DirectionENE";
        public const String TASKINFO_DIRECTION_E = "DirectionE";
        public const String TASKINFO_DIRECTION_ESE = "DirectionESE";
        public const String TASKINFO_DIRECTION_SE = "DirectionSE";
        public const String TASKINFO_DIRECTION_SSE = "DirectionSSE";
        public const String TASKINFO_DIRECTION_S = "DirectionS";
        public const String TASKINFO_DIRECTION_SSW = "DirectionSSW";
        public const String TASKINFO_DIRECTION_SW = "DirectionSW";
        public const String TASKINFO_DIRECTION_WSW = "DirectionWSW";
        public const String TASKINFO_DIRECTION_W = "DirectionW";
        public const String TASKINFO_DIRECTION_WNW = "DirectionWNW";
        public const String TASKINFO_DIRECTION_NW = "DirectionNW";
        public const String TASKINFO_DIRECTION_NNW = "DirectionNNW";

        /// <summary>
        /// Two five-step scales: strength runs VeryWeak to VeryStrong, and width runs VeryNarrow to
        /// VeryWide. The middle width value, "Normal", is the same string as WINDOWSSTYLE_NORMAL.
        /// </summary>
        public const String TASKINFO_VERYWEAK = "VeryWeak";
        public const String TASKINFO_WEAK = "Weak";
        public const String TASKINFO_MODERATE = "Moderate";
        public const String TASKINFO_STRONG = "Strong";
        public const String TASKINFO_VERYSTRONG = "VeryStrong";
        public const String TASKINFO_VERYNARROW = "VeryNarrow";
        public const String TASKINFO_NARROW = "Narrow";
        public const String TASKINFO_NORMAL = "Normal";
        public const String TASKINFO_WIDE = "Wide";
        public const String TASKINFO_VERYWIDE = "VeryWide";

        /// <summary>
        /// UserKicked and UserBanned are message keys. They differ from the server window's
        /// UserKick and UserBan button keys by one letter each.
        /// </summary>
        public const String SERVERMESSAGES_USER_KICKED = "UserKicked";
        public const String SERVERMESSAGES_USER_BANNED = "UserBanned";
        /// <summary>
        /// Five connection security options: None, Auto, StartTLS, StartTLSWhenAvailable and
        /// SSLOnConnect. Each value begins with SecurityConnection.
        /// </summary>
        public const String SMTPSERVER_SECURITY_CONNECTION_NONE = "SecurityConnectionNone";
        public const String SMTPSERVER_SECURITY_CONNECTION_AUTO = "SecurityConnectionAuto";
        public const String SMTPSERVER_SECURITY_CONNECTION_STARTTLS = "SecurityConnectionStartTLS";
        public const String SMTPSERVER_SECURITY_CONNECTION_STARTTLSWHENAVAILABLE = "SecurityConnectionStartTLSWhenAvailable";
        public const String SMTPSERVER_SECURITY_CONNECTION_SSLONCONNECT = "SecurityConnectionSSLOnConnect";
        /// <summary>
        /// A default name for a new FTP entry and two FTP column captions, Name and Host. The email
        /// error key that follows covers a missing user name or password.
        /// </summary>
        public const String PROGRAMSETTINGSPAGES_FTP_DEFAULT_NEW_NAME = "DefaultNewName";
        public const String PROGRAMSETTINGSPAGES_FTP_COLUMN_NAME = "FTPColumnName";
        
        public const String PROGRAMSETTINGSPAGES_FTP_COLUMN_HOST = "FTPColumnHost";

        public const String PROGRAMSETTINGSPAGES_ERROR_EMAIL_USERNAME_PASSWORD = "ErrorEmailUsernamePassword";
        /// <summary>
        /// "Caption" is also the value of ONLINEUPDATE_CAPTION, so both find the same text when
        /// looked up by value alone. The email form's two labels and two buttons have values of
        /// their own.
        /// </summary>
        public const String EMAILINPUTFORM_CAPTION = "Caption";
        public const String EMAILINPUTFORM_EMAIL_LABEL = "EmailLabel";
        public const String EMAILINPUTFORM_DISPLAYNAME_LABEL = "DisplaynameLabel";
        public const String EMAILINPUTFORM_OK_BUTTON = "OkButton";
        public const String EMAILINPUTFORM_CANCEL_BUTTON = "CancelButton";
        /// <summary>
        /// "AllFiles" repeats the value of COMMON_ALL_FILES. "FlightplanFiles" appears only here.
        /// The error part keys Email and Ftp follow.
        /// </summary>
        public const String FILEFILTERS_ALL_FILES = "AllFiles";
        public const String FILEFILTERS_FLIGHTPLAN_FILES = "FlightplanFiles";
        public const String ERRORPARTS_EMAIL = "Email";
        public const String ERRORPARTS_FTP = "Ftp";

        /// <summary>
        /// Three hint keys come before the task editor's five tab keys: use it, don't use it, and
        /// disabled.
        /// </summary>
        public const String TASKEDITOR_USEIT_HINT = "UseItHint";
        public const String TASKEDITOR_DONTUSEIT_HINT = "DontUseItHint";
        public const String TASKEDITOR_DISABLED_HINT = "DisabledHint";
        public const String TASKEDITOR_TAB_DEDICATEDSERVER = "TabDedicatedServer";
        public const String TASKEDITOR_TAB_FLIGHTSETTINGS = "TabFlightSettings";
        public const String TASKEDITOR_TAB_LOGS = "TabLogs";
        public const String TASKEDITOR_TAB_COMPETITION = "TabCompetition";
        public const String TASKEDITOR_TAB_INTERACTING = "TabInteracting";
        /// <summary>
        /// The label values repeat the constant names in mixed case with a Label prefix.
        /// "LabelMaxPing" therefore differs from SERVERSETTINGS_LABEL_MAXPING, whose value is
        /// "MaxPing".
        /// </summary>
        public const String TASKEDITOR_BUTTON_CLOSE = "ButtonClose";
        public const String TASKEDITOR_LABEL_SERVERNAME = "LabelServername";
        public const String TASKEDITOR_LABEL_PASSWORD = "LabelPassword";
        public const String TASKEDITOR_LABEL_ADMINPASSWORD = "LabelAdminPassword";
        public const String TASKEDITOR_LABEL_MAXPING = "LabelMaxPing";
        public const String TASKEDITOR_LABEL_MINPLAYERS = "LabelMinPlayers";
        public const String TASKEDITOR_LABEL_MAXPLAYERS = "LabelMaxPlayers";
        public const String TASKEDITOR_LABEL_ALLOWSAVEFLIGHTPLAN = "LabelAllowClientsToSaveFlightplan";
        /// <summary>
        /// The join time limit has a general label and a Minutes label, and LabelMinutes is a
        /// separate, shared minutes label.
        /// </summary>
        public const String TASKEDITOR_LABEL_JOINTIMELIMIT = "LabelJoinTimeLimit";
        public const String TASKEDITOR_LABEL_JOINTIMELIMIT_MINUTES = "LabelJoinTimeLimitMinutes";
        public const String TASKEDITOR_LABEL_RACESTART = "LabelRaceStart";
        public const String TASKEDITOR_LABEL_MINUTES = "LabelMinutes";
        public const String TASKEDITOR_LABEL_STARTTIMEWINDOW = "LabelStartTimeWindow";
        public const String TASKEDITOR_LABEL_AUTOMATICSTART = "LabelAutomaticStart";
        public const String TASKEDITOR_LABEL_RESETSTOPJOINWITHFIRSTUSER = "LabelResetStopJoinWithFirstUser";
        public const String TASKEDITOR_LABEL_FLIGHTDESCRIPTION = "LabelFlightDescription";
        /// <summary>
        /// A save-log switch followed by four options: events only, UTC, don't save empty, and
        /// language. Every value begins with LabelSaveLog.
        /// </summary>
        public const String TASKEDITOR_LABEL_SAVE_LOG = "LabelSaveLog";
        public const String TASKEDITOR_LABEL_SAVE_LOG_EVENTSONLY = "LabelSaveLogEventsOnly";
        public const String TASKEDITOR_LABEL_SAVE_LOG_USEUTC = "LabelSaveLogUseUTC";
        public const String TASKEDITOR_LABEL_SAVE_LOG_DONTSAVEEMPTY = "LabelSaveLogDontSaveEmpty";
        public const String TASKEDITOR_LABEL_SAVE_LOG_LANGUAGE = "LabelSaveLogLanguage";
        public const String TASKEDITOR_LABEL_USE_OWN_INTERACTING = "LabelUseOwnInteracting";

        /// <summary>
        /// CTDB keys for a name, five error texts whose values begin with Error, two race result
        /// errors whose values begin with CouldNot, and two upload progress texts.
        /// </summary>
        public const String CTDB_NAME = "Name";
        public const String CTDB_ERROR_DOWNLOAD = "ErrorDownload";
        public const String CTDB_ERROR_UPLOAD = "ErrorUpload";
        public const String CTDB_ERROR_BADCRC = "ErrorBadCRC";
        public const String CTDB_ERROR_TASKUNKNOWN = "ErrorTaskUnknown";
        public const String CTDB_ERROR_UPLOADNOTACCEPTED = "ErrorUploadNotAccepted";
        public const String CTDB_ERROR_COULD_NOT_FIND_RACERESULT = "CouldNotFindRaceresult";
        public const String CTDB_ERROR_COPY_RACERESULT = "CouldNotCopyRaceresult";
        public const String CTDB_UPLOAD_STARTED = "UploadStarted";
        public const String CTDB_UPLOAD_SUCCESS = "UploadSuccess";

        /// <summary>
        /// Thirty-nine user variable keys. "User" is also SERVERWINDOW_USER, "Flightplan" is also
        /// DBTASKEXPORT_FLIGHTPLAN, and "Servername" is also SERVERSETTINGS_LABEL_SERVERNAME, so a
        /// lookup by value alone gives each pair the same text.
        /// </summary>
        public const String USERVARIABLES_USER = "User";
        public const String USERVARIABLES_SECONDUSER = "SecondUser";
        public const String USERVARIABLES_TEXT = "Text";
        public const String USERVARIABLES_FLIGHTPLAN = "Flightplan";
        public const String USERVARIABLES_JOINTIME = "Jointime";
        public const String USERVARIABLES_ADMINPASSWORD = "Adminpassword";
        public const String USERVARIABLES_FLIGHTPLANPATH = "FlightplanPath";
        public const String USERVARIABLES_SERVERNAME = "Servername";
        public const String USERVARIABLES_LANDSCAPENAME = "Landscapename";
        public const String USERVARIABLES_TASKNAME = "Taskname";
        public const String USERVARIABLES_WAYPOINTCOUNT = "WaypointCount";
        public const String USERVARIABLES_TASKDISTANCE = "TaskDistance";
        public const String USERVARIABLES_CTDBOFFLINERESULTS = "CTDBOfflineResults";
        public const String USERVARIABLES_CTDBONLINERESULTS = "CTDBOnlineResults";
        public const String USERVARIABLES_RESTJOINTIME = "RestJointime";
        public const String USERVARIABLES_STARTWINDOWTIME = "StartWindowTime";
        public const String USERVARIABLES_WAYPOINTNAME = "WaypointName";
        public const String USERVARIABLES_WAYPOINTNUMBER = "WaypointNumber";
        public const String USERVARIABLES_WAYPOINTBOTTOM = "WaypointBottom";
        public const String USERVARIABLES_WAYPOINTTOP = "WaypointTop";
        public const String USERVARIABLES_WINDDIRECTION = "WindDirection";
        public const String USERVARIABLES_WINDSPEED = "WindSpeed";
        public const String USERVARIABLES_TURBULENCES = "Turbulences";
        public const String USERVARIABLES_THERMALSSTRENGTH = "ThermalsStrength";
        public const String USERVARIABLES_THERMALSWIDTH = "ThermalsWidth";
        public const String USERVARIABLES_THERMALSHEIGHT = "ThermalsHeight";
        public const String USERVARIABLES_DSHVERSION = "DSHVersion";
        /// <summary>
        /// Three numbered local results and a pilot form. The DB_ constants that follow have values
        /// beginning with Local, not DB.
        /// </summary>
        public const String USERVARIABLES_LOCALRESULT1 = "LocalResult1";
        public const String USERVARIABLES_LOCALRESULT2 = "LocalResult2";
        public const String USERVARIABLES_LOCALRESULT3 = "LocalResult3";
        public const String USERVARIABLES_LOCALRESULTPILOT = "LocalResultPilot";
        public const String USERVARIABLES_DB_PLACE = "LocalPlace";
        public const String USERVARIABLES_DB_USER = "LocalUser";
        public const String USERVARIABLES_DB_RN = "LocalRN";
        public const String USERVARIABLES_DB_CN = "LocalCN";
        public const String USERVARIABLES_DB_PLANE = "LocalPlane";
        public const String USERVARIABLES_DB_TASKTIME = "LocalTaskTime";
        public const String USERVARIABLES_DB_PENALTYTEXT = "LocalPenaltyText";
        public const String USERVARIABLES_DB_PENALTYPOINTS = "LocalPenaltyPoints";

        /// <summary>
        /// NoPenalty and WithPenalty are a pair. "LocalResult" differs from LocalResult1 to
        /// LocalResult3, so each looks up its own text.
        /// </summary>
        public const String DB_NO_PENALTY = "NoPenalty";
        public const String DB_WITH_PENALTY = "WithPenalty";
        public const String DB_LOCALRESULT = "LocalResult";

        /// <summary>
        /// Three online update texts: available, done, and cannot update.
        /// </summary>
        public const String UPDATECDS_UPDATE_AVAILABLE = "UpdateAvailable";
        public const String UPDATECDS_UPDATE_DONE = "UpdateDone";
        public const String UPDATECDS_UPDATE_CANT_UPDATE = "UpdateCantUpdate";

        /// <summary>
        /// "ServerLog" is also TASKHISTORY_SERVERLOG, and "User" is also USERVARIABLES_USER, so
        /// each pair shares one text when looked up by value.
        /// </summary>
        public const String SERVERWINDOW_SERVER_ALREADY_RUNS = "ServerAlreadyRuns";
        public const String SERVERWINDOW_WRONG_VERSION = "WrongVersion";
        public const String SERVERWINDOW_SERVERLOG = "ServerLog";
        public const String SERVERWINDOW_CANTSTART = "CantStart";
        public const String SERVERWINDOW_USER = "User";
        public const String SERVERWINDOW_FLIGHTPLANS = "Flightplans";
        public const String SERVERWINDOW_INGAMETIME = "IngameTime";
        public const String SERVERWINDOW_STATUS = "Status";
        public const String SERVERWINDOW_RESTTIME = "RestTime";
        public const String SERVERWINDOW_STOPJOININ = "StopJoinIn";
        public const String SERVERWINDOW_RACESTARTIN = "RaceStartIn";
        public const String SERVERWINDOW_LEADER = "Leader";
        public const String SERVERWINDOW_DISTANCE = "Distance";
        public const String SERVERWINDOW_MESSAGES = "Messages";
        public const String SERVERWINDOW_SEND = "Send";
        public const String SERVERWINDOW_FLIGHTPLAN_STARTTASK = "StartTask";
        public const String SERVERWINDOW_FLIGHTPLAN_ADDFLIGHTPLAN = "AddFlightplan";
        /// <summary>
        /// The Remove and Edit values write FLightplan with a capital L, and a stored key must
        /// match that exact text. The other flightplan actions here use their own spellings.
        /// </summary>
        public const String SERVERWINDOW_FLIGHTPLAN_REMOVEFLIGHTPLAN = "RemoveFLightplan";
        public const String SERVERWINDOW_FLIGHTPLAN_EDITFLIGHTPLAN = "EditFLightplan";
        public const String SERVERWINDOW_FLIGHTPLAN_MOVEUP = "MoveUp";
        public const String SERVERWINDOW_FLIGHTPLAN_MOVEDOWN = "MoveDown";
        public const String SERVERWINDOW_FLIGHTPLAN_HISTORY = "FlightplanHistory";
        public const String SERVERWINDOW_USER_INFO = "UserInfo";
        public const String SERVERWINDOW_USER_KICK = "UserKick";
        public const String SERVERWINDOW_USER_BAN = "UserBan";
        public const String SERVERWINDOW_NEVER = "Never";
        public const String SERVERWINDOW_NO_TASK = "NoTask";
        /// <summary>
        /// "km" is the only value in this class written all in lower case.
        /// </summary>
        public const String SERVERWINDOW_KM = "km";

        /// <summary>
        /// "Caption" repeats EMAILINPUTFORM_CAPTION. The statistics group below shares "FlownKM"
        /// with TASKHISTORY_FLOWNKM and "Close" with four other groups.
        /// </summary>
        public const String ONLINEUPDATE_NEW_UPDATE = "NewUpdate";
        public const String ONLINEUPDATE_NEW_UPDATE_INSTALL = "NewUpdateInstall";
        public const String ONLINEUPDATE_CAPTION = "Caption";
        public const String ONLINEUPDATE_RESTART = "Restart";
        public const String STATISTICS_COMPLETE_USERCOUNT = "CompleteUserCount";
        public const String STATISTICS_FINISHED_USERCOUNT = "FinishedUserCount";
        public const String STATISTICS_RACECOUNT = "RaceCount";
        public const String STATISTICS_MOST_USER_ON_SERVER = "MostUserOnServer";
        public const String STATISTICS_FLOWN_KM = "FlownKM";
        public const String STATISTICS_TODAY = "Today";
        public const String STATISTICS_TOTAL = "Total";
        public const String STATISTICS_CLOSE = "Close";

        public const String TASKHISTORY_TASKS = "Tasks";
        public const String TASKHISTORY_FLIGHTCOUNT = "FlightCount";
        public const String TASKHISTORY_PILOTCOUNT = "PilotCount";
        public const String TASKHISTORY_FINISHERCOUNT = "FinisherCount";
        public const String TASKHISTORY_FLOWNKM = "FlownKM";
        public const String TASKHISTORY_AVERAGETIME = "AverageTime";
        public const String TASKHISTORY_AVERAGESPEED = "AverageSpeed";
        public const String TASKHISTORY_FLIGHTS = "Flights";
        public const String TASKHISTORY_OVERALLRECORDS = "OverallRecords";
        public const String TASKHISTORY_SERVERLOG = "ServerLog";
        public const String TASKHISTORY_RESULTS = "Results";
        public const String TASKHISTORY_CLOSE = "Close";
        /// <summary>
        /// Seventeen column caption keys, each beginning with Column, so none of them collides with
        /// the plain task history keys above.
        /// </summary>
        public const String TASKHISTORY_COLUMN_START = "ColumnStart";
        public const String TASKHISTORY_COLUMN_DURATION = "ColumnDuration";
        public const String TASKHISTORY_COLUMN_PILOTS = "ColumnPilots";
        public const String TASKHISTORY_COLUMN_FINISHED = "ColumnFinished";
        public const String TASKHISTORY_COLUMN_PILOT = "ColumnPilot";
        public const String TASKHISTORY_COLUMN_PLANE = "ColumnPlane";
        public const String TASKHISTORY_COLUMN_TIME = "ColumnTime";
        public const String TASKHISTORY_COLUMN_PENALTY = "ColumnPenalty";
        public const String TASKHISTORY_COLUMN_RANK = "ColumnRank";
        public const String TASKHISTORY_COLUMN_STATUS = "ColumnStatus";
        public const String TASKHISTORY_COLUMN_CN = "ColumnCN";
        public const String TASKHISTORY_COLUMN_RN = "ColumnRN";
        public const String TASKHISTORY_COLUMN_DISTANCE = "ColumnDistance";
        public const String TASKHISTORY_COLUMN_SPEED = "ColumnSpeed";
        public const String TASKHISTORY_COLUMN_SCORE = "ColumnScore";
        public const String TASKHISTORY_COLUMN_TEAMSCORE = "ColumnTeamscore";
        public const String TASKHISTORY_COLUMN_TEAM = "ColumnTeam";

        /// <summary>
        /// Singular and plural keys.
        /// </summary>
        public const String DBTASKEXPORT_FLIGHTPLAN = "Flightplan";
        public const String DBTASKEXPORT_FLIGHTPLANS = "Flightplans";
        public const String DBTASKEXPORT_ALLFILES = "AllFiles";
        public const String DBTASKEXPORT_EXPORT = "Export";
        public const String DBTASKEXPORT_CLOSE = "Close";
        public const String DBTASKEXPORT_EXPORTED = "Exported";

        /// <summary>
        /// Interacting keys are labels, columns and one button. LabelMinute is singular and
        /// separate from the task editor's LabelMinutes.
        /// </summary>
        public const String INTERACTING_LABEL_EVENTS = "LabelEvents";
        public const String INTERACTING_COLUMN_EVENT = "ColumnEvent";
        public const String INTERACTING_COLUMN_ACTION = "ColumnAction";
        public const String INTERACTING_LABEL_EVENT = "LabelEvent";
        public const String INTERACTING_LABEL_ACTION = "LabelAction";
        public const String INTERACTING_LABEL_FILENAME = "LabelFilename";
        public const String INTERACTING_LABEL_ARGUMENTS = "LabelArguments";
        public const String INTERACTING_LABEL_WORKINGDIRECTORY = "LabelWorkingDirectory";
        public const String INTERACTING_LABEL_WINDOWSTYLE = "LabelWindowstyle";
        public const String INTERACTING_LABEL_REPEATEVERY = "LabelRepeatEvery";
        public const String INTERACTING_LABEL_MINUTE = "LabelMinute";
        public const String INTERACTING_LABEL_TASKINFOLANGUAGE = "LabelTaskinfoLanguage";
        public const String INTERACTING_LABEL_SAYTEXT = "LabelSayText";
        public const String INTERACTING_BUTTON_VARIABLES = "ButtonVariables";
        public const String INTERACTING_LABEL_URL = "LabelUrl";

        /// <summary>
        /// Six server settings tabs. "TabLogs" repeats TASKEDITOR_TAB_LOGS and "Server" repeats
        /// MAINWINDOW_MENU_SERVER, so each pair shares one text when looked up by value.
        /// </summary>
        public const String SERVERSETTINGS_TAB_SETTINGS = "TabSettings";
        public const String SERVERSETTINGS_TAB_ADDITIONAL_SETTINGS = "TabAdditionalSettings";
        public const String SERVERSETTINGS_TAB_RACERESULTS = "TabRaceResults";
        public const String SERVERSETTINGS_TAB_SERVERLISTS = "TabServerlists";
        public const String SERVERSETTINGS_TAB_LOGS = "TabLogs";
        public const String SERVERSETTINGS_TAB_UPLOAD = "TabUpload";
        public const String SERVERSETTINGS_LABEL_SERVER = "Server";
        public const String SERVERSETTINGS_ROW_DISPLAYNAME = "Displayname";
        public const String SERVERSETTINGS_ROW_RUNNING = "Running";
        public const String SERVERSETTINGS_BUTTON_CREATESERVER = "CreateServer";
        public const String SERVERSETTINGS_BUTTON_ADDSERVER = "AddServer";
        public const String SERVERSETTINGS_BUTTON_DELETESERVER = "DeleteServer";
        public const String SERVERSETTINGS_BUTTON_CLOSE = "Close";
        public const String SERVERSETTINGS_LABEL_PATH = "Path";
        /// <summary>
        /// Both Displayname constants hold the same value "Displayname", so the row heading and the
        /// field label always find the same text.
        /// </summary>
        public const String SERVERSETTINGS_LABEL_DISPLAYNAME = "Displayname";
        public const String SERVERSETTINGS_LABEL_SERVERNAME = "Servername";
        public const String SERVERSETTINGS_LABEL_PORT = "Port";
        public const String SERVERSETTINGS_LABEL_MAXPING = "MaxPing";
        public const String SERVERSETTINGS_LABEL_MINPLAYER = "MinPlayer";
        public const String SERVERSETTINGS_LABEL_MAXPLAYER = "MaxPlayer";
        public const String SERVERSETTINGS_LABEL_JOINTIMELIMIT = "JointimeLimit";
        public const String SERVERSETTINGS_LABEL_PASSWORD = "Password";
        public const String SERVERSETTINGS_LABEL_ADMINPASSWORD = "AdminPassword";
        public const String SERVERSETTINGS_LABEL_MANUALIP = "ManualIP";
        public const String SERVERSETTINGS_LABEL_COMPETITION_NAME = "CompetitionName";
        public const String SERVERSETTINGS_LABEL_COMPETITION_PASSWORD = "CompetitionPassword";
        public const String SERVERSETTINGS_LABEL_MAXTOWPLANE = "MaxTowPlane";
        public const String SERVERSETTINGS_LABEL_MAXSPECTATORS = "MaxSpectators";
        public const String SERVERSETTINGS_LABEL_SERVERVERSION = "ServerVersion";
        /// <summary>
        /// WaitBeforeRestart is the last server settings key. Like the other labels here, its value
        /// has no Label prefix.
        /// </summary>
        public const String SERVERSETTINGS_LABEL_WAIT_BEFORE_RESTART = "WaitBeforeRestart";
    }
}
