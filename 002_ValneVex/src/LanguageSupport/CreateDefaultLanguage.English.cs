/*
 * Builds and saves the default English language file in one static method: it makes a LanguageAPI
 * without reading any file, creates and loads a file for LCID_ENGLISH, stores several hundred
 * English texts with SetText, and finally calls SaveSelectedLanguageFile. The order matters:
 * create and load first, set texts next, save last. Each SetText call takes a section, a key and a
 * text, grouped by the window or feature the texts belong to. The static using of LanguageAPI lets
 * its section and key constants be written without a class prefix.
 */
using System;
using static ValneVex.LanguageSupport.LanguageAPI;

namespace ValneVex.LanguageSupport
{
    /// <summary>
    /// This part writes the default language English.
    /// </summary>
    public partial class CreateDefaultLanguage
    {
        /// <summary>
        /// Creates and saves a new language file with the key-value pairs from the constants (section_, ....)
        /// </summary>
        public static void CreateAndSaveEnglish()
        {
            // false: no language file is read or written before CreateAndLoadLanguageFile.
            LanguageAPI api = new LanguageAPI(false);
            // A language file must be created and loaded first, because every SetText call below
            // writes into the selected file.
            api.CreateAndLoadLanguageFile(LCID_ENGLISH, "John Doe");

            // Server Events
            api.SetText(SECTION_SERVER_EVENTS, USERCONNECTED_CAPTION, "Pilot connected");
            // Keys ending in _CAPTION hold the short label for a server event. The same events get
            // a second entry in this section further down, under the key without _CAPTION, holding
            // the message template with %name% tokens. Adding an event therefore means adding two
            // SetText calls in SECTION_SERVER_EVENTS, one in each block, with different keys.
            api.SetText(SECTION_SERVER_EVENTS, USERDISCONNECTED_CAPTION, "Pilot disconnected");
            // Caption texts here carry no %name% tokens; the user name appears only in the message
            // templates set under the bare keys below, where "%user% connected" matches the
            // caption "Pilot connected".
            api.SetText(SECTION_SERVER_EVENTS, JOINTIMEISOVER_CAPTION, "Join time is over");
            api.SetText(SECTION_SERVER_EVENTS, COMPETITIONSTARTED_CAPTION, "Task starts");
            api.SetText(SECTION_SERVER_EVENTS, USERCRASHED_CAPTION, "Pilot crashed");
            api.SetText(SECTION_SERVER_EVENTS, USERCOMPLETEDTASK_CAPTION, "Pilot completed task");
            // TASKINFO_CAPTION sits in SECTION_SERVER_EVENTS and is a different key from the
            // TASKINFO_* keys used later in SECTION_TASKINFO. The section is part of each entry's
            // address, so similar names in different sections do not collide.
            api.SetText(SECTION_SERVER_EVENTS, TASKINFO_CAPTION, "Pilot ask for taskinfos");
            api.SetText(SECTION_SERVER_EVENTS, USERTURNED_CAPTION, "Pilot turned turnpoint");
            api.SetText(SECTION_SERVER_EVENTS, USERENTEREDCLOUD_CAPTION, "Pilot entered cloud");
            api.SetText(SECTION_SERVER_EVENTS, USERTESTEDFLUTTER_CAPTION, "Pilot tested flutter");
            api.SetText(SECTION_SERVER_EVENTS, USERRELEASED_CAPTION, "Pilot released");
            api.SetText(SECTION_SERVER_EVENTS, USERENTEREDPENALTY_CAPTION, "Pilot entered penalty zone");
            api.SetText(SECTION_SERVER_EVENTS, USERLEFTPENALTY_CAPTION, "Pilot left penalty zone");
            // Each caption is a literal passed straight through, so whatever is typed here becomes
            // the English label for that event.
            api.SetText(SECTION_SERVER_EVENTS, USERLIFTED_CAPTION, "Pilot found an outstanding lift");
            api.SetText(SECTION_SERVER_EVENTS, USERBROKETOW_CAPTION, "Pilot broke the tow rope");
            api.SetText(SECTION_SERVER_EVENTS, USERGOTTROUBLEWITHTOWPLANE_CAPTION, "Pilot got trouble with the towplane");
            api.SetText(SECTION_SERVER_EVENTS, USERREPAIREDONTHEFLY_CAPTION, "Pilot repaired plane on the fly");
            api.SetText(SECTION_SERVER_EVENTS, SERVERINFO_CAPTION, "Pilot aks for serverinfo");
            api.SetText(SECTION_SERVER_EVENTS, USERLANDED_CAPTION, "Pilot landed");
            api.SetText(SECTION_SERVER_EVENTS, USEROUTLANDED_CAPTION, "Pilot landed without finishing");
            api.SetText(SECTION_SERVER_EVENTS, USERJOINED_CAPTION, "Pilot entered the game");
            // CTDB_CAPTION and the bare CTDB key further down both store "CTDB" in this section.
            // SECTION_CTDB at the end of the method is a separate section whose CTDB_NAME key
            // holds "Condor-Club", so changing one of these texts leaves the others as they are.
            api.SetText(SECTION_SERVER_EVENTS, CTDB_CAPTION, "CTDB");
            api.SetText(SECTION_SERVER_EVENTS, USERASKRULES_CAPTION, "Pilot ask for rules");
            api.SetText(SECTION_SERVER_EVENTS, USERSTARTEDTASK_CAPTION, "Pilot started task");
            api.SetText(SECTION_SERVER_EVENTS, USERLEFTCLOUD_CAPTION, "Pilot left cloud");
            // The two window penalty events have separate keys, so each can be labelled
            // differently even though both captions begin with the same words.
            api.SetText(SECTION_SERVER_EVENTS, USERPENALTYWRONGWINDOWENTRANCE_CAPTION, "Pilot got penalty for wrong window entrance");
            api.SetText(SECTION_SERVER_EVENTS, USERPENALTYTOUCHINGWINDOW_CAPTION, "Pilot got penalty for touching window");
            api.SetText(SECTION_SERVER_EVENTS, USEREATINGTAILKNUCKLE_CAPTION, "Pilot eating tail knuckle");
            api.SetText(SECTION_SERVER_EVENTS, USERLIKESGFORCES_CAPTION, "Pilot likes gforces");
            api.SetText(SECTION_SERVER_EVENTS, USERRIPPEDWING_CAPTION, "Pilot ripped wing");
            api.SetText(SECTION_SERVER_EVENTS, USERCOLLIDEDWITH_CAPTION, "Pilot collided with another pilot");
            api.SetText(SECTION_SERVER_EVENTS, USERCOLLIDEDWITHTREES_CAPTION, "Pilot collided with trees");
            api.SetText(SECTION_SERVER_EVENTS, USERGOTTROUBLEWITHWINCH_CAPTION, "Pilot has trouble with winch");
            // The caption has no quotes, but the matching USERTALK message template further down
            // wraps %text% in escaped quotes.
            api.SetText(SECTION_SERVER_EVENTS, USERTALK_CAPTION, "Pilot says something");
            // Server start and restart events have no pilot involved, so neither their captions
            // nor their message templates start with a pilot or %user% token.
            api.SetText(SECTION_SERVER_EVENTS, SERVERSTARTED_CAPTION, "Dedicated server started");
            api.SetText(SECTION_SERVER_EVENTS, SERVERRESTARTED_CAPTION, "Dedicated server restarted");
            api.SetText(SECTION_SERVER_EVENTS, AEROTOWSTARTED_CAPTION, "Aerotow started");
            api.SetText(SECTION_SERVER_EVENTS, FLIGHTSTARTED_CAPTION, "Flight started");
            api.SetText(SECTION_SERVER_EVENTS, UNKNOWNADMINCOMMAND_CAPTION, "Unknown admin command");
            api.SetText(SECTION_SERVER_EVENTS, JOINTIMECHANGED_CAPTION, "Join time changed");
            api.SetText(SECTION_SERVER_EVENTS, INFINITEJOINTIME_CAPTION, "Infite join time");
            // PLANEROCKSWING_CAPTION names the tow plane action; its message template further down
            // places the pilot first with a %user% token.
            api.SetText(SECTION_SERVER_EVENTS, PLANEROCKSWING_CAPTION, "Tow plane rocks wing");
            api.SetText(SECTION_SERVER_EVENTS, USERRESTARTEDTASK_CAPTION, "User restarted task");
            api.SetText(SECTION_SERVER_EVENTS, USERRESTARTEDFLIGHT_CAPTION, "User restarted flight");
            api.SetText(SECTION_SERVER_EVENTS, UNKNOWNEVENT_CAPTION, "Unknow event");
            api.SetText(SECTION_SERVER_EVENTS, ADMINPASSWORDSETTO_CAPTION, "Admin Password set");
            // Several caption texts are the same as their message templates, such as
            // PLAYERDOESNOTEXIST here and further down. The two are still separate entries, so
            // either can be changed without touching the other.
            api.SetText(SECTION_SERVER_EVENTS, PLAYERDOESNOTEXIST_CAPTION, "Player does not exist");
            api.SetText(SECTION_SERVER_EVENTS, MODIFIEDLANDSCAPEDETECTED_CAPTION, "Modified landscape detected");
            api.SetText(SECTION_SERVER_EVENTS, MODIFIEDPLANEDETECTED_CAPTION, "Modified plane detected");
            api.SetText(SECTION_SERVER_EVENTS, DSCOULDNOTSTART_CAPTION, "Dedicated server could not be started");
            api.SetText(SECTION_SERVER_EVENTS, MODIFIECONDOREXEDETECTED_CAPTION, "Modified Condor.exe detected");
            api.SetText(SECTION_SERVER_EVENTS, SWITCHEDTHERMALHELPERS_CAPTION, "Thermal helpers switched on");
            api.SetText(SECTION_SERVER_EVENTS, CANTLOADFLIGHTPLAN_CAPTION, "Can't load flightplan");
            api.SetText(SECTION_SERVER_EVENTS, TOOLATETOCHANGESTOPJOIN_CAPTION, "Too late to change stopjoin");
            api.SetText(SECTION_SERVER_EVENTS, ROPEBREAK_CAPTION, "User had a ropebreak");
            api.SetText(SECTION_SERVER_EVENTS, STARTEDMOTOR_CAPTION, "User started motor");
            // REPEATINGEVENT_CAPTION closes the caption block of this section; after this the
            // method turns to other sections before coming back to SECTION_SERVER_EVENTS for the
            // message templates.
            api.SetText(SECTION_SERVER_EVENTS, REPEATINGEVENT_CAPTION, "Repeating Event");

            // Admin Commands
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_PASSWORD_CAPTION, "Password");
            // As with server events, admin commands get a _CAPTION key for the short label here
            // and a bare key further down for a help text that lists the command's parameters.
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_LISTIDS_CAPTION, "List IDs");
            // The text passed here is the constant ADMINCOMMAND_KICK itself, so the stored caption
            // is that constant's own string value. The same constant is used as the key for the
            // kick help text further down and as the text of SERVERWINDOW_USER_KICK, so changing
            // its value changes all three entries at once.
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_KICK_CAPTION, ADMINCOMMAND_KICK);
            // ADMINCOMMAND_BAN works the same way: its string value is the ban caption here, the
            // key for the ban help text below, and the text of SERVERWINDOW_USER_BAN in the server
            // window section.
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_BAN_CAPTION, ADMINCOMMAND_BAN);
            // ADMINCOMMAND_STOPJOIN is used both as the caption text here and as the key of its
            // help text further down in this section.
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_STOPJOIN_CAPTION, ADMINCOMMAND_STOPJOIN);
            // ADMINCOMMAND_START's string value is passed as text in four places: here, at
            // SCHEDULER_TRIGGERDIALOG_START_CAPTION, at SCHEDULER_LOG_START and at
            // TASKHISTORY_COLUMN_START. A different English word for any one of those labels needs
            // a literal in that call instead of the constant.
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_START_CAPTION, ADMINCOMMAND_START);

            // Event Actions
            api.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_SAY_CAPTION, "Say text");
            // The event action captions are labels only; none of them carries a %name% token or a
            // {0} index.
            api.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_STARTFILE_CAPTION, "Start local file");
            api.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_STARTURL_CAPTION, "Start Url");
            api.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_EMAIL_CAPTION, "Send Email");
            api.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_TASKINFO_CAPTION, "Say default Taskinfo");
            // The program's own name appears as a literal in this and other English texts, so
            // renaming it means changing each of these literals.
            api.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_VALNEVEXACTION_CAPTION, "ValneVex action");

            // Server Events
            api.SetText(SECTION_SERVER_EVENTS, USERCONNECTED, "%user% connected");
            api.SetText(SECTION_SERVER_EVENTS, USERDISCONNECTED, "%user% disconnected");
            // Events not tied to one pilot, such as join time ending or the task starting, have
            // templates without a %user% token.
            api.SetText(SECTION_SERVER_EVENTS, JOINTIMEISOVER, "join time is over");
            api.SetText(SECTION_SERVER_EVENTS, COMPETITIONSTARTED, "task starts");
            api.SetText(SECTION_SERVER_EVENTS, USERCRASHED, "%user% crashed");
            api.SetText(SECTION_SERVER_EVENTS, USERCOMPLETEDTASK, "%user% completed task");
            api.SetText(SECTION_SERVER_EVENTS, TASKINFO, "%user% ask for taskinfos");
            // A template may hold more than one token: this one holds %user% and %waypointname%.
            // Every token written here becomes part of the stored English text, so other language
            // files for this key need the same token names to get the same details.
            api.SetText(SECTION_SERVER_EVENTS, USERTURNED, "%user% turned turnpoint %waypointname%");
            api.SetText(SECTION_SERVER_EVENTS, USERENTEREDCLOUD, "%user% entered cloud");
            api.SetText(SECTION_SERVER_EVENTS, USERTESTEDFLUTTER, "%user% tested flutter");
            api.SetText(SECTION_SERVER_EVENTS, USERRELEASED, "%user% released");
            api.SetText(SECTION_SERVER_EVENTS, USERENTEREDPENALTY, "%user% entered penalty zone");
            api.SetText(SECTION_SERVER_EVENTS, USERLEFTPENALTY, "%user% left penalty zone");
            api.SetText(SECTION_SERVER_EVENTS, USERLIFTED, "%user% found an outstanding lift");
            api.SetText(SECTION_SERVER_EVENTS, USERBROKETOW, "%user% broke the tow rope");
            api.SetText(SECTION_SERVER_EVENTS, USERGOTTROUBLEWITHTOWPLANE, "%user% got trouble with the towplane");
            api.SetText(SECTION_SERVER_EVENTS, USERREPAIREDONTHEFLY, "%user% repaired plane on the fly");
            api.SetText(SECTION_SERVER_EVENTS, SERVERINFO, "%user% aks for serverinfo");
            api.SetText(SECTION_SERVER_EVENTS, USERLANDED, "%user% landed");
            api.SetText(SECTION_SERVER_EVENTS, USEROUTLANDED, "%user% landed without finishing");
            api.SetText(SECTION_SERVER_EVENTS, USERJOINED, "%user% entered the game");
            api.SetText(SECTION_SERVER_EVENTS, CTDB, "CTDB");
            api.SetText(SECTION_SERVER_EVENTS, USERASKRULES, "%user% ask for rules");
            api.SetText(SECTION_SERVER_EVENTS, USERSTARTEDTASK, "%user% started task");
            api.SetText(SECTION_SERVER_EVENTS, USERLEFTCLOUD, "%user% left cloud");
            api.SetText(SECTION_SERVER_EVENTS, USERPENALTYWRONGWINDOWENTRANCE, "%user% got penalty for wrong window entrance");
            api.SetText(SECTION_SERVER_EVENTS, USERPENALTYTOUCHINGWINDOW, "%user% got penalty for touching window");
            api.SetText(SECTION_SERVER_EVENTS, USEREATINGTAILKNUCKLE, "%user% eating tail knuckle");
            api.SetText(SECTION_SERVER_EVENTS, USERLIKESGFORCES, "%user% likes gforces");
            api.SetText(SECTION_SERVER_EVENTS, USERRIPPEDWING, "%user% ripped wing");
            // The collision template uses %seconduser% for the other pilot;
            // USERVARIABLES_SECONDUSER further down stores the label "Second User".
            api.SetText(SECTION_SERVER_EVENTS, USERCOLLIDEDWITH, "%user% collided with %seconduser%");
            api.SetText(SECTION_SERVER_EVENTS, USERCOLLIDEDWITHTREES, "%user% collided with trees");
            api.SetText(SECTION_SERVER_EVENTS, USERGOTTROUBLEWITHWINCH, "%user% has trouble with winch");
            // The backslash-quote pairs are C# escapes, so the stored text is %user% says "%text%"
            // with real double quotes around the token.
            api.SetText(SECTION_SERVER_EVENTS, USERTALK, "%user% says \"%text%\"");
            // SERVERSTARTED's template adds a %flightplan% token, while its caption further up
            // stays plain.
            api.SetText(SECTION_SERVER_EVENTS, SERVERSTARTED, "Dedicated server started flightplan %flightplan%");
            api.SetText(SECTION_SERVER_EVENTS, SERVERRESTARTED, "Dedicated server restarted");
            api.SetText(SECTION_SERVER_EVENTS, AEROTOWSTARTED, "Aerotow started");
            api.SetText(SECTION_SERVER_EVENTS, FLIGHTSTARTED, "Flight started");
            api.SetText(SECTION_SERVER_EVENTS, UNKNOWNADMINCOMMAND, "Unknown admin command");
            // The %jointime% token sits before the word "minutes", so the unit is part of the
            // English text.
            api.SetText(SECTION_SERVER_EVENTS, JOINTIMECHANGED, "Join time changed to %jointime% minutes");
            // INFINITEJOINTIME's template describes the limit as turned off, which matches the
            // "inf" value named in the stopjoin help text and the task editor label below.
            api.SetText(SECTION_SERVER_EVENTS, INFINITEJOINTIME, "Join time limit turned off");
            api.SetText(SECTION_SERVER_EVENTS, PLANEROCKSWING, "%user%  doesn't care if towplane rocks its wings");
            api.SetText(SECTION_SERVER_EVENTS, USERRESTARTEDTASK, "%user% restarted task");
            api.SetText(SECTION_SERVER_EVENTS, USERRESTARTEDFLIGHT, "%user% restarted flight");
            // The UNKNOWNEVENT template quotes %text% with escaped quotes the same way USERTALK
            // does.
            api.SetText(SECTION_SERVER_EVENTS, UNKNOWNEVENT, "Unknow event: \"%text%\"");
            // The admin password template stores the token %adminpassword% inside escaped quotes.
            api.SetText(SECTION_SERVER_EVENTS, ADMINPASSWORDSETTO, "Admin Password set to \"%adminpassword%\"");
            api.SetText(SECTION_SERVER_EVENTS, PLAYERDOESNOTEXIST, "Player does not exist");
            // The three "Modified ... detected" templates each put %user% in the middle of the
            // sentence, which shows that tokens need not come first.
            api.SetText(SECTION_SERVER_EVENTS, MODIFIEDLANDSCAPEDETECTED, "Modified landscape by %user% detected");
            api.SetText(SECTION_SERVER_EVENTS, MODIFIEDPLANEDETECTED, "Modified plane by %user% detected");
            api.SetText(SECTION_SERVER_EVENTS, DSCOULDNOTSTART, "Dedicated server could not be started");
            api.SetText(SECTION_SERVER_EVENTS, MODIFIECONDOREXEDETECTED, "Modified Condor.exe by %user% detected");
            api.SetText(SECTION_SERVER_EVENTS, SWITCHEDTHERMALHELPERS, "%user% switched on thermal helpers.");
            // CANTLOADFLIGHTPLAN uses %flightplanpath%, a different token from the %flightplan%
            // used by SERVERSTARTED.
            api.SetText(SECTION_SERVER_EVENTS, CANTLOADFLIGHTPLAN, "Can't load flightplan %flightplanpath%");
            api.SetText(SECTION_SERVER_EVENTS, TOOLATETOCHANGESTOPJOIN, "It's too late to change join time limit.");
            api.SetText(SECTION_SERVER_EVENTS, ROPEBREAK, "%user% had a rope break.");
            api.SetText(SECTION_SERVER_EVENTS, STARTEDMOTOR, "%user% started motor.");
            api.SetText(SECTION_SERVER_EVENTS, REPEATINGEVENT, "Repeating Event");
            // The serverlist crawler connect and disconnect entries have message templates under
            // bare keys, without _CAPTION counterparts in the caption block above.
            api.SetText(SECTION_SERVER_EVENTS, SERVERLISTCRAWLERCONNECT, "Serverlist Crawler connected");
            api.SetText(SECTION_SERVER_EVENTS, SERVERLISTCRAWLERDISCONNECT, "Serverlist Crawler disconnected");

            // Admin Commands
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_PASSWORD, "Sets dedicated server password. Parameter: Password");
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_LISTIDS, "Lists IDs of all players. Parameter: No parameters");
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_KICK, "Kicks player from the game. Parameter: Player ID or Player CN");
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_BAN, "Kicks player and adds it to ban list. Parameter: Player ID or Player CN");
            // The stopjoin help lists three parameter forms separated by slashes: no parameter, a
            // number of minutes, or the word inf.
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_STOPJOIN, "Sets stop join time. Parameter: No parameters / minutes / inf");
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_START, "Starts tow procedure or airborne flight. Parameter: No parameters");
            // ADMINCOMMAND_PARAMETER is both the key and the text, so the stored English text is
            // the constant's own string value.
            api.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_PARAMETER, ADMINCOMMAND_PARAMETER);

            // Serverlist
            api.SetText(SECTION_SERVERLIST, SERVERLIST_OFFICIAL_SERVERLIST, "Offical");
            api.SetText(SECTION_SERVERLIST, SERVERLIST_ALTERNATE_SERVERLIST_V2, "Alternate V2");
            api.SetText(SECTION_SERVERLIST, SERVERLIST_NEW_SERVERLIST_NAME, "New serverlist");
            api.SetText(SECTION_SERVERLIST, SERVERLIST_OFFICIAL_SERVERLIST_NAME, "Official Serverlist");
            // The key named after one serverlist stores the text "Community Serverlist"; the key
            // name and the English text differ, and the key stays as it stands.
            api.SetText(SECTION_SERVERLIST, SERVERLIST_HITZIS_SERVERLIST_NAME, "Community Serverlist");

            // Windowstyles
            api.SetText(SECTION_WINDOWSTYLES, WINDOWSSTYLE_NORMAL, "Normal");
            // Passing the key constant as the text makes the stored label equal to the key's
            // string value; to show a different word, a literal has to replace the constant in the
            // third argument.
            api.SetText(SECTION_WINDOWSTYLES, WINDOWSSTYLE_MINIMIZED, WINDOWSSTYLE_MINIMIZED);
            api.SetText(SECTION_WINDOWSTYLES, WINDOWSSTYLE_MAXIMIZED, WINDOWSSTYLE_MAXIMIZED);
            api.SetText(SECTION_WINDOWSTYLES, WINDOWSSTYLE_HIDDEN, WINDOWSSTYLE_HIDDEN);

            // Scheduler
            api.SetText(SECTION_SCHEDULER, SCHEDULER_CLOSE_CAPTION, "Close Scheduler");
            // The text here is the string value of the constant TASKHISTORY_TASKS, not the text
            // "Flightplan" that is stored under that key in SECTION_TASKHISTORY further down.
            // SetText receives only the constant's value, and no lookup of other entries happens
            // at this point.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_CAPTION, TASKHISTORY_TASKS);
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_BUTTON_ADD_CAPTION, "Add");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_BUTTON_REMOVE_CAPTION, "Remove");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_BUTTON_DUPLICATE_CAPTION, "Duplicate");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_DESCRIPTION_CAPTION, "Description");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_NEXTSTART_CAPTION, "Next Starttime");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_LASTRUN_CAPTION, "Last Run");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TAB_GENERAL_CAPTION, "General");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TAB_ACTIONS_CAPTION, "Actions");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TAB_TRIGGER_CAPTION, "Trigger");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TAB_LOG_CAPTION, "Log");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_GENERAL_DESCRIPTION_CAPTION, "Description");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_ACTIONS_CAPTION, "Actions");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_DETAILS_CAPTION, "Details");
            // SERVERWINDOW_STATUS is passed as text here, in the trigger tab, in the server window
            // (as both key and text) and in the task history status column, so all four labels
            // show that constant's own string value.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_STATUS_CAPTION, SERVERWINDOW_STATUS);
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_BUTTON_ADD_CAPTION, "Add");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_BUTTON_REMOVE_CAPTION, "Remove");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_BUTTON_DUPLICATE_CAPTION, "Duplicate");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_TRIGGER_CAPTION, "Trigger");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_DETAILS_CAPTION, "Details");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_STATUS_CAPTION, SERVERWINDOW_STATUS);
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_BUTTON_ADD_CAPTION, "Add");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_BUTTON_REMOVE_CAPTION, "Remove");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_BUTTON_DUPLICATE_CAPTION, "Duplicate");
            // SCHEDULER_DEFAULT_DESCRIPTION supplies the text "New Task", while the next entry
            // holds the template used for duplicated tasks.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_DEFAULT_DESCRIPTION, "New Task");
            // This template uses a positional {0} instead of a %name% token. Filled with the
            // description "New Task", it reads "Copy of New Task".
            api.SetText(SECTION_SCHEDULER, SCHEDULER_DUPLICATED_DESCRIPTION, "Copy of {0}");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_SERVER_CAPTION, "Server");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_LOCALFLIGHTPLAN_CAPTION, "Local flightplan");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_FTPFLIGHTPLAN_CAPTION, "Flightplan from FTP");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_FTPFLIGHTPLAN_FILENAME_CAPTION, "Complete ftp filename");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_STOPAFTERONEFLIGHT, "Stop after one flight");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_CREATE_NEW_SERVER, "Create a new server");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_USE_EXISTING_SERVER, "Use a existing server");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_ACTION_CAPTION, "Action");
            // The two closing modes are separate keys: one text describes waiting until all users
            // have left, the other describes stopping even with users connected, and a third key
            // holds the warning caption for the forced mode.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_TRYSTOP_CAPTION, "Try to stop server at given time but wait until all users left");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_FORCECLOSE_CAPTION, "Force the stop of the server even if there are users connected");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_FORCECLOSEWARNING_CAPTION, "Force close warning");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_STARTSERVER, "Start a server");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_CLOSESERVER, "Close a server");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_BUTTON_SAVE, "Save");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_BUTTON_CANCEL, "Cancel");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_ACTIVE_CAPTION, "Action is active");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_CAPTION_NEW_ACTION, "Create a new action");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_CAPTION_EDIT_ACTION, "Edit the action");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_USE_ORIGINAL_SERVERNAME_CAPTION, "Use original servername");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_SERVERNAME_CAPTION, "Servername");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_USE_ORIGINAL_PASSWORD_CAPTION, "Use original password");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_PASSWORD_CAPTION, "Password");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_CONDORVERSION_CAPTION, "Condorversion");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_TRIGGER_CAPTION, "Trigger");
            // The trigger dialog's start label reuses the string value of ADMINCOMMAND_START, the
            // same value as the start command caption.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_START_CAPTION, ADMINCOMMAND_START);
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_BUTTON_SAVE, "Save");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_BUTTON_CANCEL, "Cancel");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_ACTIVE_CAPTION, "Trigger is active");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_CAPTION_NEW_TRIGGER, "Create a new trigger");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_CAPTION_EDIT_TRIGGER, "Edit the trigger");
            // The four trigger kinds (one time, daily, weekly, monthly) each get their own caption
            // key in this section.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_ONETIME_CAPTION, "One time");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_DAILY_CAPTION, "Daily");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_WEEKLY_CAPTION, "Weekly");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_CAPTION, "Monthly");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_DAILY_EVERY_CAPTION, "Repeat every");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_DAILY_DAYS_CAPTION, "days");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_WEEKLY_EVERY_CAPTION, "Every");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_WEEKLY_WEEKSREPEATON_CAPTION, "weeks repeat on");
            // SCHEDULER_TRIGGERDIALOG_MONTHLY_LASTDAY_CAPTION and
            // SCHEDULER_TRIGGERDIALOG_MONTHLY_LAST_CAPTION both store "Last"; they are different
            // keys, so each can be changed on its own.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_LASTDAY_CAPTION, "Last");
            // First, Second, Third, Fourth and Last are ordinal labels stored under five separate
            // keys for the monthly trigger.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_FIRST_CAPTION, "First");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_SECOND_CAPTION, "Second");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_THIRD_CAPTION, "Third");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_FOURTH_CAPTION, "Fourth");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_LAST_CAPTION, "Last");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_MONTHS_CAPTION, "Months");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_DAYS_CAPTION, "Days");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_ON_CAPTION, "On");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ENABLED_CAPTION, "Enabled");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_DISABLED_CAPTION, "Disabled");
            // The schedule descriptions use positional indices {0}, {1} and so on. This one has
            // two; filled with "08:00" and "2024-01-01", it reads "At 08:00 on 2024-01-01". A
            // language file for the same key needs the same indices to be filled the same way.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ONETIMETEXT_CAPTION, "At {0} on {1}");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYDAYTEXT_CAPTION, "Every day at {0}");
            // Filled with "08:00" and "3", this template reads "At 08:00 every 3 days"; the
            // everyday template above uses only {0}.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYXDAYTEXT_CAPTION, "At {0} every {1} days");
            // The weekly template uses three indices, {0} to {2}, while the every-x-weeks template
            // below uses four, {0} to {3}.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYWEEKTEXT_CAPTION, "Weekly at {0} every {1}, starting with the {2}");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYXWEEKTEXT_CAPTION, "At {0} every {1} every {2} week, beginning with the {3}");
            // The every-month-day template uses four indices, and the full stop after {2} is part
            // of the stored text.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYMONTHDAYTEXT_CAPTION, "At {0} on {1} {2}., starting with the {3}");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYMONTHEVERYTEXT_CAPTION, "Runs on {0} {1} every {2} starting with the {3}");
            // The action description templates differ in index count: starting a named server
            // takes {0} and {1}, while the new-server, existing-server and close-server texts take
            // only {0}.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_STARTSERVERTEXT_CAPTION, "Start Server {0} with flightplan {1}");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_STARTNEWSERVERTEXT_CAPTION, "Start a new Server with flightplan {0}");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_STARTEXISTINGSERVERTEXT_CAPTION, "Start any existing Server with flightplan {0}");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_CLOSESERVERTEXT_CAPTION, "Close Server {0}");
            // The three scheduler validation messages are full sentences without indices.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ERROR_DESCRIPTION_MISSING, "The description is missing.");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ERROR_ACTION_MISSING, "You have to enter at least one action.");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_ERROR_TRIGGER_MISSING, "You have to enter at least one trigger.");
            // SCHEDULER_NO_NEXT_START stores the single word "expired", in lower case, for a task
            // that has no next start.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_NO_NEXT_START, "expired");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_DATETIME_CAPTION, "Datetime");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_RESULT_CAPTION, "Result");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_MESSAGE_CAPTION, "Message");
            // The log's start entry again reuses ADMINCOMMAND_START's string value, while the end
            // and error entries use literals.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_START, ADMINCOMMAND_START);
            api.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_END, "End");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_ERROR, "Error");
            // The not-found errors wrap {0} in escaped quotes; with {0} = "Alps.fpl" the text
            // reads Flightplan "Alps.fpl" not found.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_FLIGHTPLAN_NOT_FOUND_ERROR, "Flightplan \"{0}\" not found.");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_SERVER_NOT_FOUND_ERROR, "Server \"{0}\" not found.");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_SERVER_ALREADY_INUSE_ERROR, "Server already in use.");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_NO_FREE_SERVER_FOUND_ERROR, "No unused Server found.");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_CANT_CREATE_NEW_SERVER_ERROR, "Could not create a new server.");
            // The new-server directory and free-port errors end by pointing the reader to the
            // program settings, with the program name written as a literal.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_NEW_SERVER_DIRECTORY_MISSING_ERROR, "New server directory is missing. Check the ValneVex settings.");
            api.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_NEW_SERVER_NO_FREE_PORT_ERROR, "There is no free port available. Check the ValneVex settings.");
            // SCHEDULER_RUN_SERVER_NOT_RUNNING_ERROR puts {0} inside escaped quotes in the first
            // sentence and adds a second sentence without indices.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_SERVER_NOT_RUNNING_ERROR, "Could not close server \"{0}\". It's not running.");
            // SCHEDULER_USING_UTC is a plain label; the word UTC is part of the English text.
            api.SetText(SECTION_SCHEDULER, SCHEDULER_USING_UTC, "Time: UTC");

            // Common
            api.SetText(SECTION_COMMON, COMMON_MONDAY_CAPTION, "Monday");
            // The key name COMMON_THUESDAY_CAPTION is used as it stands.
            api.SetText(SECTION_COMMON, COMMON_THUESDAY_CAPTION, "Thuesday");
            api.SetText(SECTION_COMMON, COMMON_WEDNESDAY_CAPTION, "Wednesday");
            api.SetText(SECTION_COMMON, COMMON_THURSDAY_CAPTION, "Thursday");
            api.SetText(SECTION_COMMON, COMMON_FRIDAY_CAPTION, "Friday");
            api.SetText(SECTION_COMMON, COMMON_SATURDAY_CAPTION, "Saturday");
            api.SetText(SECTION_COMMON, COMMON_SUNDAY_CAPTION, "Sunday");
            // The twelve month keys are set in calendar order, January through December.
            api.SetText(SECTION_COMMON, COMMON_JANUARY_CAPTION, "January");
            api.SetText(SECTION_COMMON, COMMON_FEBRUARY_CAPTION, "February");
            api.SetText(SECTION_COMMON, COMMON_MARCH_CAPTION, "March");
            api.SetText(SECTION_COMMON, COMMON_APRIL_CAPTION, "April");
            api.SetText(SECTION_COMMON, COMMON_MAY_CAPTION, "May");
            api.SetText(SECTION_COMMON, COMMON_JUNE_CAPTION, "June");
            api.SetText(SECTION_COMMON, COMMON_JULY_CAPTION, "July");
            api.SetText(SECTION_COMMON, COMMON_AUGUST_CAPTION, "August");
            api.SetText(SECTION_COMMON, COMMON_SEPTEMBER_CAPTION, "September");
            api.SetText(SECTION_COMMON, COMMON_OCTOBER_CAPTION, "October");
            api.SetText(SECTION_COMMON, COMMON_NOVEMBER_CAPTION, "November");
            api.SetText(SECTION_COMMON, COMMON_DECEMBER_CAPTION, "December");
            // COMMON_ERROR_CAPTION and COMMON_WARNING_CAPTION are general caption words kept in
            // SECTION_COMMON, apart from the error texts of the other sections.
            api.SetText(SECTION_COMMON, COMMON_ERROR_CAPTION, "Error");
            api.SetText(SECTION_COMMON, COMMON_WARNING_CAPTION, "Warning");
            // The two Condor Dedicated Server version labels and the default server name are
            // stored as separate literals; nothing links the default name to the version texts.
            api.SetText(SECTION_COMMON, COMMON_CONDOR_VERSION1, "Condor Dedicated Server Version 1");
            api.SetText(SECTION_COMMON, COMMON_CONDOR_VERSION2, "Condor Dedicated Server Version 2");
            api.SetText(SECTION_COMMON, COMMON_DEFAULT_SERVERNAME, "Condor Dedicated Server");
            // The five state labels run from "Not set" through "Race in progress"; the race-start
            // wording here is the same as SERVER_STATUS_MESSAGES_WAITING_FOR_RACESTART, but the
            // two are separate entries.
            api.SetText(SECTION_COMMON, COMMON_STATE_NOTSET, "Not set");
            api.SetText(SECTION_COMMON, COMMON_STATE_NOTRUNNING, "Server not running");
            api.SetText(SECTION_COMMON, COMMON_STATE_JOININGENABLED, "Joining enabled");
            api.SetText(SECTION_COMMON, COMMON_STATE_WAITINGFORRACESTART, "Waiting for racestart");
            api.SetText(SECTION_COMMON, COMMON_STATE_RACEINPROGRESS, "Race in progress");
            // COMMON_QUESTION stores its own string value as its text.
            api.SetText(SECTION_COMMON, COMMON_QUESTION, COMMON_QUESTION);
            // The flightplan and all-files filter texts appear here, again in SECTION_FILE_FILTERS
            // and once more in SECTION_DBTASKEXPORT, the last one spelled "All Files". Each is a
            // separate entry, so changing one leaves the others unchanged.
            api.SetText(SECTION_COMMON, COMMON_FLIGHTPLANS_FILES, "Flightplans");
            api.SetText(SECTION_COMMON, COMMON_ALLFILES, "All files");

            // MainWindow
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_PROGRAM, MAINWINDOW_MENU_PROGRAM);
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_PROGRAM_SETTINGS, MAINWINDOW_MENU_PROGRAM_SETTINGS);
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_PROGRAM_STATISTICS, MAINWINDOW_MENU_PROGRAM_STATISTICS);
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_PROGRAM_EXIT, MAINWINDOW_MENU_PROGRAM_EXIT);
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER, "Server");
            // The server menu texts (management, start, stop, hide and show window) are all
            // literals.
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_MANAGEMENT, "Server Management");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_STARTSERVER, "Start Server");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_STOPSERVER, "Stop Server");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_HIDE_SERVER_WINDOW, "Hide Server Window");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_SHOW_SERVER_WINDOW, "Show Server Window");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_FLIGHTPLANS, "Flightplans");
            // MAINWINDOW_MENU_FLIGHTPLANS_HISTORY's string value is also passed as text for
            // SERVERWINDOW_FLIGHTPLAN_HISTORY in the server window section.
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_FLIGHTPLANS_HISTORY, MAINWINDOW_MENU_FLIGHTPLANS_HISTORY);
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_FLIGHTPLANS_EXPORTFROMDB, "Export from DB");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_TOOLS, MAINWINDOW_MENU_TOOLS);
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_TOOLS_SCHEDULER, MAINWINDOW_MENU_TOOLS_SCHEDULER);
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_TOOLS_TASKEDITOR, "Task Editor");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_TOOLS_SERVERLIST, "Alternate Serverlist");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_HELP, MAINWINDOW_MENU_HELP);
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_HELP_ABOUT, "About ValneVex");
            // Two close prompts exist: a plain one and one that also mentions running servers;
            // which one is shown is decided outside this method.
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MESSAGE_CLOSE_DSH, "Close ValneVex?");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_MESSAGE_CLOSE_DSH_RUNNING_SERVER, "Close ValneVex? There are still server(s) running.");
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_BUTTON_SUBMIT_BUG, "Submit a bug");
            // MAINWINDOW_SHOULD_WAIT_WITH_CLOSE spells out in the text itself that yes means wait
            // for users to disconnect and no means close now.
            api.SetText(SECTION_MAINWINDOW, MAINWINDOW_SHOULD_WAIT_WITH_CLOSE, "There are still users on the server. Do you want to wait until all users disconnected (yes) or do you want to close right now (no)?");

            // Server Status Messages
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_IS_STARTING, "Condor Dedicated Server is starting");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_IS_STARTING, "Task is starting");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_FLIGHT_IS_STARTING, "Flight is starting");
            // TASKINFO_CTDB_TASKNAME is set here in SECTION_SERVER_STATUS_MESSAGES with a
            // %taskname% token, and set again in SECTION_TASKINFO with a different sentence that
            // has no token. The section decides which text a lookup returns.
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, TASKINFO_CTDB_TASKNAME, "CondorClub Task: %taskname%");
            // The task file message puts %taskname% inside a two-sentence text.
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASKFILE_NOT_FOUND, "Taskfile %taskname% not found. Please control the flightplan directories settings.");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_NOT_RUNNING, "CDS isn't running");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_EXECUTED, "CDS is executed");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_TIMEOUT, "CDS start timeout");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_FLIGHT_RUNNING, "Flight is running");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_IS_STOPPING, "Task is stopping");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_IS_CLOSING, "CDS is closing");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_RACE_IS_RUNNING, "Race is started");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_WAITING_FOR_RACESTART, "Waiting for racestart");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_RUNNING, "Task is started");
            // The serverlist error status and its URL label are separate keys, so the status text
            // and the word "Url" can be translated on their own.
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_SERVERLIST_ERROR, "Serverlist error - Status");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_SERVERLIST_ERROR_URL, "Url");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_STARTED, "Task started");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_STOPPED, "Task stopped");
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_RESTORE_SERVER, "Restore server tasklist and settings");
            // The backup and restore status texts are stored as literals exactly as written.
            api.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_BACKUP_SERVER, "Backup server tasktlist and settings");

            // Taskinfo
            api.SetText(SECTION_TASKINFO, TASKINFO_WELCOME, "Welcome to the wonderful %landscapename%.");
            api.SetText(SECTION_TASKINFO, TASKINFO_TASKNAME, "Todays task is called \"%flightplan%\".");
            // This text uses two tokens, %waypointcount% and %taskdistance%, and writes the unit
            // km directly after the distance token; with 5 and 300 it reads "through 5 waypoints
            // over a distance of 300km".
            api.SetText(SECTION_TASKINFO, TASKINFO_FLIGHT_SUMMARY, "According to the flightplan you have to fly through %waypointcount% waypoints over a distance of %taskdistance%km.");
            // Under the same key as in the status section, this text is a full sentence without a
            // token.
            api.SetText(SECTION_TASKINFO, TASKINFO_CTDB_TASKNAME, "The task is a official Condor-Club Task.");
            api.SetText(SECTION_TASKINFO, TASKINFO_CTDB_RESULTS_TASKNAME, "Best results for %taskname%:");
            // TASKINFO_CTDB_RESULTS carries two tokens, one for offline and one for online
            // results.
            api.SetText(SECTION_TASKINFO, TASKINFO_CTDB_RESULTS, "Offline = %ctdbofflineresults% and Online = %ctdbonlineresults%");
            // The two race-start texts are alternatives: one with %restjointime% and
            // %startwindowtime%, the other for a regatta start with only %restjointime%.
            api.SetText(SECTION_TASKINFO, TASKINFO_RACESTART_WITH_STARTWINDOW, "The race will start in %restjointime% minutes with a open start window for %startwindowtime% minutes.");
            api.SetText(SECTION_TASKINFO, TASKINFO_RACESTART_WITH_REGATTA, "The race will start with a regatta start in %restjointime% minutes.");
            // The start point, waypoint and end point texts end in "a " with a trailing space, and
            // the sector texts (classic sector, window, ground) start in lower case, so putting
            // one after the other reads as one sentence, for example "The start at X goes through
            // a window between 500m and 1500m".
            api.SetText(SECTION_TASKINFO, TASKINFO_STARTPOINT, "The start at %waypointname% goes through a ");
            api.SetText(SECTION_TASKINFO, TASKINFO_WAYPOINT, "Waypoint %waypointnumber% - %waypointname% - is a ");
            // The sector texts put the metre unit right after %waypointbottom% and %waypointtop%.
            api.SetText(SECTION_TASKINFO, TASKINFO_CLASSIC_SECTOR, "classic sector from %waypointbottom%m up to %waypointtop%m");
            api.SetText(SECTION_TASKINFO, TASKINFO_WINDOW_SECTOR, "window between %waypointbottom%m and %waypointtop%m");
            api.SetText(SECTION_TASKINFO, TASKINFO_GROUND, "ground");
            api.SetText(SECTION_TASKINFO, TASKINFO_ENDPOINT, "You will finish at %waypointname% which is a ");
            // The wind text uses three tokens: direction, speed in km/h and turbulence.
            api.SetText(SECTION_TASKINFO, TASKINFO_WIND, "Wind from %winddirection% with %windspeed%km/h and %turbulences% turbulences.");
            // TASKINFO_NOWIND has no full stop, and TASKINFO_NOWIND_BUT_TURBULENCES starts in
            // lower case with "but", so the second reads as a continuation of the first.
            api.SetText(SECTION_TASKINFO, TASKINFO_NOWIND, "No wind expected");
            api.SetText(SECTION_TASKINFO, TASKINFO_NOWIND_BUT_TURBULENCES, "but there are %turbulences% turbulences");
            // The three cloud texts (none, small, cumulus) are full sentences under separate keys.
            api.SetText(SECTION_TASKINFO, TASKINFO_NOCLOUDS, "No clouds expected today.");
            api.SetText(SECTION_TASKINFO, TASKINFO_SMALLCLOUDS, "Only small clouds expected today.");
            api.SetText(SECTION_TASKINFO, TASKINFO_CUMMULUS, "Some good cumulus clouds expected today.");
            // TASKINFO_THERMALS takes three tokens for strength, width and height, with the height
            // followed by m.
            api.SetText(SECTION_TASKINFO, TASKINFO_THERMALS, "The %thermalsstrength% and %thermalwidth% thermals could go up to %thermalsheight%m.");
            api.SetText(SECTION_TASKINFO, TASKINFO_NOTHERMALS, "There is no expected thermal activity today.");
            // The cloud-flying warning, the missing task file note and the wait notice are plain
            // sentences without tokens.
            api.SetText(SECTION_TASKINFO, TASKINFO_NO_CLOUD_FLYING, "Be carefull. Cloud flying is not allowed.");
            api.SetText(SECTION_TASKINFO, TASKINFO_NO_TASKFILE, "Taskfile not found. Can't display taskinfo.");
            api.SetText(SECTION_TASKINFO, TASKINFO_WAIT, "Taskinfo was already asked before. Please wait some time before you ask again.");
            // Five turbulence words, from none to severe, are stored in lower case, matching their
            // use in the middle of the wind sentences.
            api.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_NONE, "none");
            api.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_LIGHT, "light");
            api.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_MODERATE, "moderate");
            api.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_STRONG, "strong");
            api.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_SEVERE, "severe");
            // Sixteen direction abbreviations follow, from N clockwise to NNW; on a compass rose
            // each names a 22.5-degree step, since 360 / 16 = 22.5.
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_N, "N");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_NNE, "NNE");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_NE, "NE");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_ENE, "ENE");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_E, "E");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_ESE, "ESE");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_SE, "SE");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_SSE, "SSE");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_S, "S");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_SSW, "SSW");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_SW, "SW");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_WSW, "WSW");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_W, "W");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_WNW, "WNW");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_NW, "NW");
            api.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_NNW, "NNW");
            // Five strength words and five width words follow, each from "very weak" or "very
            // narrow" up to "very strong" or "very wide", in lower case for use in the thermals
            // sentence.
            api.SetText(SECTION_TASKINFO, TASKINFO_VERYWEAK, "very weak");
            api.SetText(SECTION_TASKINFO, TASKINFO_WEAK, "weak");
            // TASKINFO_MODERATE stores "moderate", the same word as TASKINFO_TURBULENCES_MODERATE,
            // but under a different key.
            api.SetText(SECTION_TASKINFO, TASKINFO_MODERATE, "moderate");
            api.SetText(SECTION_TASKINFO, TASKINFO_STRONG, "strong");
            api.SetText(SECTION_TASKINFO, TASKINFO_VERYSTRONG, "very strong");
            api.SetText(SECTION_TASKINFO, TASKINFO_VERYNARROW, "very narrow");
            api.SetText(SECTION_TASKINFO, TASKINFO_NARROW, "narrow");
            api.SetText(SECTION_TASKINFO, TASKINFO_NORMAL, "normal");
            api.SetText(SECTION_TASKINFO, TASKINFO_WIDE, "wide");
            api.SetText(SECTION_TASKINFO, TASKINFO_VERYWIDE, "very wide");
            
            // ServerMessages
            api.SetText(SECTION_SERVER_MESSAGES, SERVERMESSAGES_USER_KICKED, "Server kicked %user%.");
            api.SetText(SECTION_SERVER_MESSAGES, SERVERMESSAGES_USER_BANNED, "Server banned %user%.");
            
            // SMTPSERVER
            api.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_NONE, "None");
            api.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_AUTO, "Auto");
            api.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_STARTTLS, "Start TLS");
            api.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_STARTTLSWHENAVAILABLE, "Start TLS when available");
            api.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_SSLONCONNECT, "SSL on connect");

            // PROGRAMSETTINGSPAGES
            api.SetText(SECTION_PROGRAM_SETTINGS_PAGE, PROGRAMSETTINGSPAGES_FTP_DEFAULT_NEW_NAME, "New FTP Server");
            api.SetText(SECTION_PROGRAM_SETTINGS_PAGE, PROGRAMSETTINGSPAGES_FTP_COLUMN_NAME, "Servername");
            api.SetText(SECTION_PROGRAM_SETTINGS_PAGE, PROGRAMSETTINGSPAGES_FTP_COLUMN_HOST, "Host");
            // This error text holds C# escapes \r\n for line breaks and ends with a {0} index
            // after "Errormessage: ".
            api.SetText(SECTION_PROGRAM_SETTINGS_PAGE, PROGRAMSETTINGSPAGES_ERROR_EMAIL_USERNAME_PASSWORD, "Can't decode email user/password. It's only possible with the same windows user at the moment.\r\nPlease enter email username/password again.\r\n\r\nErrormessage: {0}");

            // EmailInputForm
            api.SetText(SECTION_EMAIL_INPUT_FORM, "Caption", ERRORPARTS_EMAIL);
            api.SetText(SECTION_EMAIL_INPUT_FORM, EMAILINPUTFORM_EMAIL_LABEL, "Emailaddress");
            api.SetText(SECTION_EMAIL_INPUT_FORM, EMAILINPUTFORM_DISPLAYNAME_LABEL, "Displayname");
            api.SetText(SECTION_EMAIL_INPUT_FORM, EMAILINPUTFORM_OK_BUTTON, "Ok");
            api.SetText(SECTION_EMAIL_INPUT_FORM, EMAILINPUTFORM_CANCEL_BUTTON, "Cancel");

            // FileFilter
            api.SetText(SECTION_FILE_FILTERS, FILEFILTERS_ALLFILES, "All files");
            api.SetText(SECTION_FILE_FILTERS, FILEFILTERS_FLIGHTPLAN_FILES, "Flightplans");

            // Error Parts
            api.SetText(SECTION_ERROR_PARTS, ERRORPARTS_EMAIL, ERRORPARTS_EMAIL);
            api.SetText(SECTION_ERROR_PARTS, ERRORPARTS_FTP, ERRORPARTS_FTP);

            // TaskEditor
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_USEIT_HINT, "This setting will overwrite the default server setting");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_DONTUSEIT_HINT, "The default server setting will be used");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_DISABLED_HINT, "Another options needs to enabled first");
            // Five task editor tab names follow, from "Dedicated Server" to "Interacting".
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_DEDICATEDSERVER, "Dedicated Server");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_FLIGHTSETTINGS, "Flight settings");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_LOGS, "Logs");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_COMPETITION, "Competition");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_INTERACTING, "Interacting");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_BUTTON_CLOSE, "Close Task Editor");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SERVERNAME, "Servername");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_PASSWORD, "Password");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_ADMINPASSWORD, "Admin password");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_MAXPING, "Max ping");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_MINPLAYERS, "Min players");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_MAXPLAYERS, "Max players");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_ALLOWSAVEFLIGHTPLAN, "Allow clients to save flightplan");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_JOINTIMELIMIT, "Join time limit");
            // The join time label tells the user in its text that "inf" means no join time limit,
            // the same word the stopjoin help text lists.
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_JOINTIMELIMIT_MINUTES, "Minutes (Enter \"inf\" for no join time limit)");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_RACESTART, "Racestart");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_MINUTES, "Minutes");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_STARTTIMEWINDOW, "Start time window");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_AUTOMATICSTART, "Automatic start procedure");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_RESETSTOPJOINWITHFIRSTUSER, "Reset stopjoin when first user connects");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_FLIGHTDESCRIPTION, "Flightdescription");
            // Four log option labels follow: save logs, events only, use UTC and skip empty logs,
            // plus a language label.
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG, "Save logs");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG_EVENTSONLY, "Save events only");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG_USEUTC, "Use UTC");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG_DONTSAVEEMPTY, "Don't save empty logs");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG_LANGUAGE, "Language");
            api.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_USE_OWN_INTERACTING, "Use own Condor interacting");

            // CTDB
            api.SetText(SECTION_CTDB, CTDB_NAME, "Condor-Club");
            api.SetText(SECTION_CTDB, CTDB_ERROR_DOWNLOAD, "CTDB Error with download: {0}");
            api.SetText(SECTION_CTDB, CTDB_ERROR_UPLOAD, "CTDB Error with upload: {0}");
            // The bad CRC, unknown task and not-accepted errors carry no index and are complete
            // texts.
            api.SetText(SECTION_CTDB, CTDB_ERROR_BADCRC, "CTDB Error - Bad CRC");
            api.SetText(SECTION_CTDB, CTDB_ERROR_TASKUNKNOWN, "CTDB Error - Task unknown");
            api.SetText(SECTION_CTDB, CTDB_ERROR_UPLOADNOTACCEPTED, "CTDB Error - RaceResult upload not accepted");
            api.SetText(SECTION_CTDB, CTDB_ERROR_COULD_NOT_FIND_RACERESULT, "CTDB Error - Could not find the raceresult file: {0}");
            api.SetText(SECTION_CTDB, CTDB_ERROR_COPY_RACERESULT, "CTDB Error - Could'nt copy raceresult file: {0}");
            // The two upload texts mark the start and the success of the upload.
            api.SetText(SECTION_CTDB, CTDB_UPLOAD_STARTED, "Upload to CondorClub started");
            api.SetText(SECTION_CTDB, CTDB_UPLOAD_SUCCESS, "Upload to CondorClub successful");

            // UserVariables
            api.SetText(SECTION_USERVARIABLES, "User", "Username");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_SECONDUSER, "Second User");
            // USERVARIABLES_TEXT, USERVARIABLES_JOINTIME, USERVARIABLES_ADMINPASSWORD,
            // USERVARIABLES_LANDSCAPENAME and USERVARIABLES_TURBULENCES store their own constant's
            // string value as text.
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_TEXT, USERVARIABLES_TEXT);
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_FLIGHTPLAN, "Flightplan");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_JOINTIME, USERVARIABLES_JOINTIME);
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_ADMINPASSWORD, USERVARIABLES_ADMINPASSWORD);
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_FLIGHTPLANPATH, "Flightplanpath");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_SERVERNAME, "Servername");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_LANDSCAPENAME, USERVARIABLES_LANDSCAPENAME);
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_TASKNAME, "Taskname");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTCOUNT, "Waypoint count");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_TASKDISTANCE, "Task distance");
            // The two CondorClub results labels sit under separate keys for offline and online
            // results, like the two tokens in TASKINFO_CTDB_RESULTS.
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_CTDBOFFLINERESULTS, "CondorClub offline results");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_CTDBONLINERESULTS, "CondorClub online results");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_RESTJOINTIME, "Restjointime");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_STARTWINDOWTIME, "Startwindow time");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTNAME, "Waypoint name");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTNUMBER, "Waypoint number");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTBOTTOM, "Waypoint bottom");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTTOP, "Waypoint top");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_WINDDIRECTION, "Wind direction");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_WINDSPEED, "Wind speed");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_TURBULENCES, USERVARIABLES_TURBULENCES);
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_THERMALSSTRENGTH, "Thermals strength");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_THERMALSWIDTH, "Thermals width");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_THERMALSHEIGHT, "Thermals height");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_DSHVERSION, "ValneVex version");
            // Four local result labels follow: first, second and third place, and the current
            // pilot.
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_LOCALRESULT1, "Local result first place");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_LOCALRESULT2, "Local result second place");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_LOCALRESULT3, "Local result third place");
            api.SetText(SECTION_USERVARIABLES, USERVARIABLES_LOCALRESULTPILOT, "Local result for current pilot");

            // DB
            api.SetText(SECTION_DB, DB_NO_PENALTY, "no penalty");
            api.SetText(SECTION_DB, DB_WITH_PENALTY, "%db_penaltypoints% penaltypoints");
            // DB_LOCALRESULT holds eight tokens, all with the db_ prefix; with place 1, tasktime
            // 2:10:05 and "no penalty" the tail reads "finished the task in 2:10:05 with no
            // penalty".
            api.SetText(SECTION_DB, DB_LOCALRESULT, "%db_place% place: %db_user% (%db_rn%, %db_cn%) with a %db_plane% finished the task in %db_tasktime% with %db_penaltytext%");

            // UpdateCDS
            api.SetText(SECTION_UPDATECDS, UPDATECDS_UPDATE_AVAILABLE, "There is a newer CDS available.");
            api.SetText(SECTION_UPDATECDS, UPDATECDS_UPDATE_DONE, "CDS updated to the newest version.");
            api.SetText(SECTION_UPDATECDS, UPDATECDS_UPDATE_CANT_UPDATE, "Cannot update CDS because it is in use. Try again later.");

            // ServerWindow
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_SERVER_ALREADY_RUNS, "Server is already runing. When you want to start this task the server will be closed. Continue?");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_WRONG_VERSION, "Task version don't match the server main version.");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_SERVER_LOG, "Server log");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_CANTSTART, "Can't start server. Port is in use.");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_USER, "User");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLANS, "Flightplans");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_INGAMETIME, "Ingame time");
            // SERVERWINDOW_STATUS is both key and text here; the scheduler and task history
            // entries that pass it as text get this same string value.
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_STATUS, SERVERWINDOW_STATUS);
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_RESTTIME, "Estimated time until end of race");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_STOPJOININ, "Stopjoin in");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_RACESTARTIN, "Racestart in");
            // SERVERWINDOW_LEADER, SERVERWINDOW_DISTANCE, SERVERWINDOW_SEND and SERVERWINDOW_KM
            // all store their own constant's string value.
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_LEADER, SERVERWINDOW_LEADER);
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_DISTANCE, SERVERWINDOW_DISTANCE);
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_MESSAGES, "Messages from current flight");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_SEND, SERVERWINDOW_SEND);
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_NEVER, "never");
            // The flightplan list actions (start, add, remove, edit, move up, move down) are
            // literals; only the history entry reuses another constant.
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_STARTTASK, "Start task");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_ADDFLIGHTPLAN, "Add flightplan");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_REMOVEFLIGHTPLAN, "Remove flightplan");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_EDITFLIGHTPLAN, "Edit flightplan");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_MOVEUP, "Move up");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_MOVEDOWN, "Move down");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_HISTORY, MAINWINDOW_MENU_FLIGHTPLANS_HISTORY);
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_USER_INFO, "Info");
            // The kick and ban entries of the user list reuse ADMINCOMMAND_KICK and
            // ADMINCOMMAND_BAN as text, matching the admin command captions.
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_USER_KICK, ADMINCOMMAND_KICK);
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_USER_BAN, ADMINCOMMAND_BAN);
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_NO_TASK, "no task");
            api.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_KM, SERVERWINDOW_KM);

            // OnlineUpdate
            api.SetText(SECTION_ONLINEUPDATE, ONLINEUPDATE_NEW_UPDATE, "There is the new version %dshversion% of ValneVex available.");
            api.SetText(SECTION_ONLINEUPDATE, ONLINEUPDATE_NEW_UPDATE_INSTALL, "Would you like to install this version now?");
            api.SetText(SECTION_ONLINEUPDATE, ONLINEUPDATE_FORM_CAPTION, "Update");
            // The restart question is a separate key from the install question, so each step gets
            // its own prompt.
            api.SetText(SECTION_ONLINEUPDATE, ONLINEUPDATE_RESTART, "It's necessary to restart ValneVex to finish the update. Do you want to restart now?");

            // Statistics
            api.SetText(SECTION_STATISTICS, STATISTICS_COMPLETE_USERCOUNT, "Complete user count:");
            api.SetText(SECTION_STATISTICS, STATISTICS_FINISHED_USERCOUNT, "Finished user count:");
            api.SetText(SECTION_STATISTICS, STATISTICS_RACECOUNT, "Race count:");
            api.SetText(SECTION_STATISTICS, STATISTICS_MOST_USER_ON_SERVER, "Most user on server:");
            api.SetText(SECTION_STATISTICS, STATISTICS_FLOWN_KM, "Flown kilometer:");
            api.SetText(SECTION_STATISTICS, STATISTICS_TODAY, STATISTICS_TODAY);
            api.SetText(SECTION_STATISTICS, STATISTICS_TOTAL, STATISTICS_TOTAL);
            api.SetText(SECTION_STATISTICS, STATISTICS_CLOSE_CAPTION, "Close Statistics");

            // TaskHistory
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_TASKS, "Flightplan");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_FLIGHTCOUNT, "Flight count");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_PILOTCOUNT, "Pilot count");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_FINISHERCOUNT, "Finisher count");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_FLOWNKM, "Flown KM");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_AVERAGETIME, "Average time");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_AVERAGESPEED, "Average speed");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_FLIGHTS, TASKHISTORY_FLIGHTS);
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_OVERALLRECORDS, "Overall Records");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_SERVERLOG, "Server Log");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_RESULTS, "Result");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_CLOSE_CAPTION, "Close History");
            // The task history start column reuses ADMINCOMMAND_START's string value, while the
            // other columns use literals.
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_START, ADMINCOMMAND_START);
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_DURATION, "Duration");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_PILOTS, "Pilots");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_FINISHED, "Finsihed");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_PILOT, "Pilot");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_PLANE, "Plane");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_TIME, "Time");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_PENALTY, "Penalty");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_RANK, "Rank");
            // The status and distance columns reuse SERVERWINDOW_STATUS and SERVERWINDOW_DISTANCE
            // as text, so they show those constants' string values.
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_STATUS, SERVERWINDOW_STATUS);
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_CN, "CN");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_RN, "RN");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_DISTANCE, SERVERWINDOW_DISTANCE);
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_SPEED, "Speed");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_SCORE, "Score");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_TEAMSCORE, "Teamscore");
            api.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_TEAM, "Team");

            //DBTaskExport
            api.SetText(SECTION_DBTASKEXPORT, DBTASKEXPORT_TASK, "Flightplan");
            api.SetText(SECTION_DBTASKEXPORT, DBTASKEXPORT_FILTER, "Flightplans");
            api.SetText(SECTION_DBTASKEXPORT, DBTASKEXPORT_ALLFILES, "All Files");
            api.SetText(SECTION_DBTASKEXPORT, DBTASKEXPORT_EXPORT, "Save to File");
            api.SetText(SECTION_DBTASKEXPORT, DBTASKEXPORT_CLOSE, "Close Export");
            api.SetText(SECTION_DBTASKEXPORT, DBTASKEXPORT_EXPORTED, "Flightplan exported");

            //CondorInteracting
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_EVENTS, "Events");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_COLUMN_EVENT, "Event");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_COLUMN_ACTION, "Action");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_EVENT, "Event");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_ACTION, "Action");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_FILENAME, "Filename");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_ARGUMENTS, "Arguments");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_WORKINGDIRECTORY, "Working directory");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_WINDOWSTYLE, "Windowstyle");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_REPEATEVERY, "Repeat every");
            // INTERACTING_LABEL_MINUTE stores the short form "min", shown next to the repeat-every
            // field.
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_MINUTE, "min");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_TASKINFOLANGUAGE, "Taskinfo language");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_SAYTEXT, "Say text");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_BUTTON_VARIABLES, "Variables");
            api.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_URL, "Url");

            // ServerSettingsWindow
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_SETTINGS, MAINWINDOW_MENU_PROGRAM_SETTINGS);
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_ADDITIONAL_SETTINGS, "Additional Settings");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_RACERESULTS, "RaceResult");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_SERVERLISTS, "Serverlists");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_LOGS, "Logs");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_UPLOAD, "Upload");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_SERVER, "Server");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_DISPLAYNAME, "Displayname");
            // SERVERSETTINGS_ROW_RUNNING, SERVERSETTINGS_LABEL_PATH and SERVERSETTINGS_LABEL_PORT
            // store their own constant's string value as text.
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_ROW_RUNNING, SERVERSETTINGS_ROW_RUNNING);
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_BUTTON_CREATESERVER, "Create new server");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_BUTTON_ADDSERVER, "Add existing server");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_BUTTON_DELETESERVER, "Delete this server");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_CLOSE, "Close Server Management");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_PATH, SERVERSETTINGS_LABEL_PATH);
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_DISPLAYNAME, "Displayname");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_SERVERNAME, "Servername");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_PORT, SERVERSETTINGS_LABEL_PORT);
            // Units are part of some labels: max ping in ms here and join time limit in minutes
            // below.
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MAXPING, "Max ping (ms)");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MINPLAYER, "Min players");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MAXPLAYER, "Max players");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_JOINTIMELIMIT, "Join time limit (minutes)");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_PASSWORD, "Password");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_ADMINPASSWORD, "Admin password");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MANUALIP, "Advertise manual IP");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_COMPETITION_NAME, "Competition name");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_COMPETITION_PASSWORD, "Competition password");
            // The tow plane, spectator, server version and restart delay labels finish the server
            // settings section; the restart delay label names seconds as its unit.
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MAXTOWPLANE, "Max towplanes");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MAXSPECTATORS,"Max spectators");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_SERVERVERSION, "Serverversion");
            api.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_WAIT_BEFORE_RESTART, "Seconds before server restart");

            // Runs once, after the last SetText call, so the saved file holds every entry set
            // above; an entry added after this line would not be part of this save.
            api.SaveSelectedLanguageFile();
        }
    }
}
