/*
 * Holds only string constants, with no logic or state: first the section names of the language
 * files, then the caption keys and message template keys of the server events, and last extra
 * names whose values repeat other keys. Callers pass one section constant and one key constant
 * together to SetText or GetText. Because the values are const, the compiler copies them into
 * every caller, so after a value changes, each assembly that uses it must be rebuilt to see the
 * new value.
 */
using System;

namespace ValneVex.LanguageSupport
{
    public partial class CreateDefaultLanguage
    {
        /// <summary>
        /// Section names of the language files. Every SetText and GetText call names one of them.
        /// </summary>
        public const String SECTION_SERVER_EVENTS = "ServerEvents";
        /// <summary>
        /// A key value only has to be told apart from the other keys of the section it is used
        /// with, so the same string can serve as a key under several sections.
        /// </summary>
        public const String SECTION_ADMIN_COMMANDS = "AdminCommands";
        public const String SECTION_EVENT_ACTIONS = "EventActions";
        public const String SECTION_SERVERLIST = "Serverlist";
        public const String SECTION_WINDOWSTYLES = "Windowstyles";
        public const String SECTION_SCHEDULER = "Scheduler";
        public const String SECTION_COMMON = "Common";
        public const String SECTION_MAINWINDOW = "MainWindow";
        public const String SECTION_SERVER_STATUS_MESSAGES = "ServerStatusMessages";
        /// <summary>
        /// SECTION_TASKINFO holds "Taskinfo", the same string as the key TASKINFO further down; one
        /// is used as a section name and the other as a key, so the two play different roles
        /// despite the equal text.
        /// </summary>
        public const String SECTION_TASKINFO = "Taskinfo";
        public const String SECTION_SERVER_MESSAGES = "ServerMessages";
        public const String SECTION_SMTPSERVER = "SMTPServer";
        public const String SECTION_PROGRAM_SETTINGS_PAGE = "ProgramSettingsPage";
        public const String SECTION_EMAIL_INPUT_FORM = "EmailInputForm";
        public const String SECTION_FILE_FILTERS = "FileFilters";
        public const String SECTION_ERROR_PARTS = "ErrorParts";
        public const String SECTION_TASKEDITOR = "TaskEditor";
        /// <summary>
        /// SECTION_CTDB holds "CTDB", which is also the value of the event key CTDB; one names a
        /// section and the other a key.
        /// </summary>
        public const String SECTION_CTDB = "CTDB";
        public const String SECTION_USERVARIABLES = "UserVariables";
        public const String SECTION_DB = "DB";
        public const String SECTION_UPDATECDS = "UpdateCDS";
        public const String SECTION_SERVERWINDOW = "ServerWindow";
        public const String SECTION_ONLINEUPDATE = "OnlineUpdate";
        public const String SECTION_STATISTICS = "Statistics";
        public const String SECTION_TASKHISTORY = "TaskHistory";
        public const String SECTION_DBTASKEXPORT = "DBTaskExport";
        public const String SECTION_CONDOR_INTERACTING = "CondorInteracting";
        /// <summary>
        /// Each section value is the literal section name in the language files, so changing it
        /// here changes which section those calls write to and read from.
        /// </summary>
        public const String SECTION_SERVER_SETTINGS_WINDOW = "ServerSettingsWindow";

        /// <summary>
        /// Server event keys (SECTION_SERVER_EVENTS). The _CAPTION keys hold the short name of the
        /// event type, the keys without the suffix the message template.
        /// </summary>
        public const String USERCONNECTED_CAPTION = "UserConnectedCaption";
        /// <summary>
        /// Each caption key is its event key with "Caption" appended; for example,
        /// USERCONNECTED_CAPTION is "UserConnectedCaption" beside USERCONNECTED "UserConnected".
        /// Both lists follow the same order, which makes a missing or mistyped pair easy to spot
        /// when comparing them.
        /// </summary>
        public const String USERDISCONNECTED_CAPTION = "UserDisconnectedCaption";
        public const String JOINTIMEISOVER_CAPTION = "JoinTimeIsOverCaption";
        public const String COMPETITIONSTARTED_CAPTION = "CompetitionStartedCaption";
        public const String USERCRASHED_CAPTION = "UserCrashedCaption";
        public const String USERCOMPLETEDTASK_CAPTION = "UserCompletedTaskCaption";
        public const String TASKINFO_CAPTION = "TaskinfoCaption";
        public const String USERTURNED_CAPTION = "UserTurnedCaption";
        public const String USERENTEREDCLOUD_CAPTION = "UserEnteredCloudCaption";
        public const String USERTESTEDFLUTTER_CAPTION = "UserTestedFlutterCaption";
        public const String USERRELEASED_CAPTION = "UserReleasedCaption";
        public const String USERENTEREDPENALTY_CAPTION = "UserEnteredPenaltyCaption";
        public const String USERLEFTPENALTY_CAPTION = "UserLeftPenaltyCaption";
        public const String USERLIFTED_CAPTION = "UserLiftedCaption";
        public const String USERBROKETOW_CAPTION = "UserBrokeTowCaption";
        public const String USERGOTTROUBLEWITHTOWPLANE_CAPTION = "UserGotTroubleWithTowplaneCaption";
        public const String USERREPAIREDONTHEFLY_CAPTION = "UserRepairedOnTheFlyCaption";
        public const String SERVERINFO_CAPTION = "ServerInfoCaption";
        public const String USERLANDED_CAPTION = "UserLandedCaption";
        public const String USEROUTLANDED_CAPTION = "UserOutlandedCaption";
        public const String USERJOINED_CAPTION = "UserJoinedCaption";
        public const String CTDB_CAPTION = "CTDBCaption";
        public const String USERASKRULES_CAPTION = "UserAskRulesCaption";
        public const String USERSTARTEDTASK_CAPTION = "UserStartedTaskCaption";
        public const String USERLEFTCLOUD_CAPTION = "UserLeftCloudCaption";
        public const String USERPENALTYWRONGWINDOWENTRANCE_CAPTION = "UserPenaltyWrongWindowEntranceCaption";
        public const String USERPENALTYTOUCHINGWINDOW_CAPTION = "UserPenaltyTouchingWindowCaption";
        public const String USEREATINGTAILKNUCKLE_CAPTION = "UserEatingTailKnuckleCaption";
        public const String USERLIKESGFORCES_CAPTION = "UserLikesGForcesCaption";
        public const String USERRIPPEDWING_CAPTION = "UserRippedWingCaption";
        public const String USERCOLLIDEDWITH_CAPTION = "UserCollidedWithCaption";
        public const String USERCOLLIDEDWITHTREES_CAPTION = "UserCollidedWithTreesCaption";
        public const String USERGOTTROUBLEWITHWINCH_CAPTION = "UserGotTroubleWithWinchCaption";
        public const String USERTALK_CAPTION = "UserTalkCaption";
        public const String SERVERSTARTED_CAPTION = "ServerStartedCaption";
        public const String SERVERRESTARTED_CAPTION = "ServerRestartedCaption";
        public const String AEROTOWSTARTED_CAPTION = "AerotowStartedCaption";
        public const String FLIGHTSTARTED_CAPTION = "FlightStartedCaption";
        public const String UNKNOWNADMINCOMMAND_CAPTION = "UnknownAdminCommandCaption";
        public const String JOINTIMECHANGED_CAPTION = "JoinTimeChangedCaption";
        public const String INFINITEJOINTIME_CAPTION = "InfiniteJoinTimeCaption";
        public const String PLANEROCKSWING_CAPTION = "PlaneRocksWingCaption";
        public const String USERRESTARTEDTASK_CAPTION = "UserRestartedTaskCaption";
        public const String USERRESTARTEDFLIGHT_CAPTION = "UserRestartedFlightCaption";
        public const String UNKNOWNEVENT_CAPTION = "UnknownEventCaption";
        public const String ADMINPASSWORDSETTO_CAPTION = "AdminPasswordSetToCaption";
        public const String PLAYERDOESNOTEXIST_CAPTION = "PlayerDoesNotExistCaption";
        public const String MODIFIEDLANDSCAPEDETECTED_CAPTION = "ModifiedLandscapeDetectedCaption";
        public const String MODIFIEDPLANEDETECTED_CAPTION = "ModifiedPlaneDetectedCaption";
        public const String DSCOULDNOTSTART_CAPTION = "DSCouldNotStartCaption";
        /// <summary>
        /// The value keeps the same spelling as the constant name, and the template key
        /// MODIFIECONDOREXEDETECTED further down matches it, so the pair stays consistent.
        /// </summary>
        public const String MODIFIECONDOREXEDETECTED_CAPTION = "ModifieCondorExeDetectedCaption";
        public const String SWITCHEDTHERMALHELPERS_CAPTION = "SwitchedThermalHelpersCaption";
        public const String CANTLOADFLIGHTPLAN_CAPTION = "CantLoadFlightplanCaption";
        public const String TOOLATETOCHANGESTOPJOIN_CAPTION = "TooLateToChangeStopJoinCaption";
        public const String ROPEBREAK_CAPTION = "RopeBreakCaption";
        public const String STARTEDMOTOR_CAPTION = "StartedMotorCaption";
        /// <summary>
        /// REPEATINGEVENT_CAPTION closes the caption list; its template key REPEATINGEVENT closes
        /// the same stretch of the template list.
        /// </summary>
        public const String REPEATINGEVENT_CAPTION = "RepeatingEventCaption";

        /// <summary>
        /// Template keys, in the same order as the caption keys above; each value equals its
        /// caption key's value without the trailing "Caption".
        /// </summary>
        public const String USERCONNECTED = "UserConnected";
        public const String USERDISCONNECTED = "UserDisconnected";
        public const String JOINTIMEISOVER = "JoinTimeIsOver";
        public const String COMPETITIONSTARTED = "CompetitionStarted";
        public const String USERCRASHED = "UserCrashed";
        public const String USERCOMPLETEDTASK = "UserCompletedTask";
        /// <summary>
        /// TASKINFO has the value "Taskinfo", identical to SECTION_TASKINFO; within the server
        /// event section it acts only as a key.
        /// </summary>
        public const String TASKINFO = "Taskinfo";
        public const String USERTURNED = "UserTurned";
        public const String USERENTEREDCLOUD = "UserEnteredCloud";
        public const String USERTESTEDFLUTTER = "UserTestedFlutter";
        public const String USERRELEASED = "UserReleased";
        public const String USERENTEREDPENALTY = "UserEnteredPenalty";
        public const String USERLEFTPENALTY = "UserLeftPenalty";
        public const String USERLIFTED = "UserLifted";
        public const String USERBROKETOW = "UserBrokeTow";
        public const String USERGOTTROUBLEWITHTOWPLANE = "UserGotTroubleWithTowplane";
        public const String USERREPAIREDONTHEFLY = "UserRepairedOnTheFly";
        public const String SERVERINFO = "ServerInfo";
        public const String USERLANDED = "UserLanded";
        public const String USEROUTLANDED = "UserOutlanded";
        public const String USERJOINED = "UserJoined";
        /// <summary>
        /// CTDB shares its value with SECTION_CTDB and is the prefix of CTDB_CAPTION "CTDBCaption".
        /// </summary>
        public const String CTDB = "CTDB";
        public const String USERASKRULES = "UserAskRules";
        public const String USERSTARTEDTASK = "UserStartedTask";
        public const String USERLEFTCLOUD = "UserLeftCloud";
        public const String USERPENALTYWRONGWINDOWENTRANCE = "UserPenaltyWrongWindowEntrance";
        public const String USERPENALTYTOUCHINGWINDOW = "UserPenaltyTouchingWindow";
        public const String USEREATINGTAILKNUCKLE = "UserEatingTailKnuckle";
        public const String USERLIKESGFORCES = "UserLikesGForces";
        public const String USERRIPPEDWING = "UserRippedWing";
        public const String USERCOLLIDEDWITH = "UserCollidedWith";
        public const String USERCOLLIDEDWITHTREES = "UserCollidedWithTrees";
        public const String USERGOTTROUBLEWITHWINCH = "UserGotTroubleWithWinch";
        public const String USERTALK = "UserTalk";
        public const String SERVERSTARTED = "ServerStarted";
        public const String SERVERRESTARTED = "ServerRestarted";
        public const String AEROTOWSTARTED = "AerotowStarted";
        public const String FLIGHTSTARTED = "FlightStarted";
        public const String UNKNOWNADMINCOMMAND = "UnknownAdminCommand";
        public const String JOINTIMECHANGED = "JoinTimeChanged";
        public const String INFINITEJOINTIME = "InfiniteJoinTime";
        public const String PLANEROCKSWING = "PlaneRocksWing";
        public const String USERRESTARTEDTASK = "UserRestartedTask";
        public const String USERRESTARTEDFLIGHT = "UserRestartedFlight";
        public const String UNKNOWNEVENT = "UnknownEvent";
        public const String ADMINPASSWORDSETTO = "AdminPasswordSetTo";
        public const String PLAYERDOESNOTEXIST = "PlayerDoesNotExist";
        public const String MODIFIEDLANDSCAPEDETECTED = "ModifiedLandscapeDetected";
        public const String MODIFIEDPLANEDETECTED = "ModifiedPlaneDetected";
        public const String DSCOULDNOTSTART = "DSCouldNotStart";
        public const String MODIFIECONDOREXEDETECTED = "ModifieCondorExeDetected";
        public const String SWITCHEDTHERMALHELPERS = "SwitchedThermalHelpers";
        public const String CANTLOADFLIGHTPLAN = "CantLoadFlightplan";
        public const String TOOLATETOCHANGESTOPJOIN = "TooLateToChangeStopJoin";
        public const String ROPEBREAK = "RopeBreak";
        public const String STARTEDMOTOR = "StartedMotor";
        public const String REPEATINGEVENT = "RepeatingEvent";
        /// <summary>
        /// The two serverlist crawler keys close the template list and, unlike every event key
        /// above them, have no matching _CAPTION constant in the caption list.
        /// </summary>
        public const String SERVERLISTCRAWLERCONNECT = "ServerlistCrawlerConnect";
        public const String SERVERLISTCRAWLERDISCONNECT = "ServerlistCrawlerDisconnect";

        /// <summary>
        /// The English generator names these keys differently from the German one and from the
        /// code that reads them. Each holds the same value as the key named in its comment, so
        /// both languages store the text under the key that is read.
        /// </summary>
        public const String SCHEDULER_CLOSE_CAPTION = "Close"; // same value as SCHEDULER_CLOSE
        /// <summary>
        /// COMMON_FLIGHTPLANS_FILES here and DBTASKEXPORT_FILTER further down both hold
        /// "Flightplans"; which text either one gives depends on the section passed with it.
        /// </summary>
        public const String COMMON_FLIGHTPLANS_FILES = "Flightplans"; // same value as COMMON_FLIGHTPLANS
        /// <summary>
        /// COMMON_ALLFILES and FILEFILTERS_ALLFILES both hold "AllFiles", so only their sections
        /// separate them.
        /// </summary>
        public const String COMMON_ALLFILES = "AllFiles"; // same value as COMMON_ALL_FILES
        public const String TASKINFO_CTDB_TASKNAME = "CTDBTask"; // same value as TASKINFO_CTDB_TASK
        public const String FILEFILTERS_ALLFILES = "AllFiles"; // same value as FILEFILTERS_ALL_FILES
        public const String SERVERWINDOW_SERVER_LOG = "ServerLog"; // same value as SERVERWINDOW_SERVERLOG
        /// <summary>
        /// The value is the bare word "Caption", not a suffix, so it is a key in its own right and
        /// does not follow the event caption naming pattern.
        /// </summary>
        public const String ONLINEUPDATE_FORM_CAPTION = "Caption"; // same value as ONLINEUPDATE_CAPTION
        /// <summary>
        /// "Close" is held by four names in this block, SCHEDULER_CLOSE_CAPTION,
        /// STATISTICS_CLOSE_CAPTION, TASKHISTORY_CLOSE_CAPTION and SERVERSETTINGS_CLOSE; each pairs
        /// with its own section in the calls that use it.
        /// </summary>
        public const String STATISTICS_CLOSE_CAPTION = "Close"; // same value as STATISTICS_CLOSE
        public const String TASKHISTORY_CLOSE_CAPTION = "Close"; // same value as TASKHISTORY_CLOSE
        /// <summary>
        /// DBTASKEXPORT_TASK holds the singular "Flightplan" while DBTASKEXPORT_FILTER holds the
        /// plural "Flightplans"; the two are distinct keys that differ by one letter.
        /// </summary>
        public const String DBTASKEXPORT_TASK = "Flightplan"; // same value as DBTASKEXPORT_FLIGHTPLAN
        public const String DBTASKEXPORT_FILTER = "Flightplans"; // same value as DBTASKEXPORT_FLIGHTPLANS
        /// <summary>
        /// SERVERSETTINGS_SERVER and SERVERSETTINGS_DISPLAYNAME are shorter names for values that
        /// the names in their comments also carry.
        /// </summary>
        public const String SERVERSETTINGS_SERVER = "Server"; // same value as SERVERSETTINGS_LABEL_SERVER
        public const String SERVERSETTINGS_DISPLAYNAME = "Displayname"; // same value as SERVERSETTINGS_LABEL_DISPLAYNAME
        /// <summary>
        /// Each name in this block must keep exactly the value of the key named in its comment. If
        /// only one of the two is changed, the language files end up storing the text under a key
        /// other than the one that is read.
        /// </summary>
        public const String SERVERSETTINGS_CLOSE = "Close"; // same value as SERVERSETTINGS_BUTTON_CLOSE
    }
}
