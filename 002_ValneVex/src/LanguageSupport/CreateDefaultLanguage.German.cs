/*
 * Builds the German text table for the program's language system and writes it out in one pass. A
 * local LanguageAPI instance first creates and loads a German language file. Each SetText call
 * then stores one text under a section and a key, and SaveSelectedLanguageFile persists everything
 * at the end. Texts are grouped into sections for server events, admin commands, the scheduler,
 * task info, windows and settings pages, and the same key can appear in several sections with
 * different wording. Values use two placeholder styles: percent tokens such as %user% and numbered
 * composite-format slots such as {0}.
 */
using System;
using System.Threading.Tasks;

namespace ValneVex.LanguageSupport
{
    public partial class CreateDefaultLanguage
    {
        /// <summary>
        /// The only object the method uses is the local LanguageAPI instance l, which is never
        /// returned or stored. The required order is fixed: create and load first, then all SetText
        /// calls, and the single save at the very end.
        /// </summary>
        public static void CreateAndSaveGerman()
        {
            LanguageAPI l = new LanguageAPI(false);
			// The file must be created and loaded before any SetText call, because every later
			// call writes into this selected language.
			l.CreateAndLoadLanguageFile(LanguageAPI.LCID_GERMAN, "Jan Beispiel");

            #region SECTION_SERVER_EVENTS

            // The *_CAPTION keys hold short titles that use the generic word "Pilot" and contain
            // no tokens. The matching keys without the suffix, in the next block, hold the full
            // message. For example, USERCRASHED_CAPTION is "Pilot ist abgestürzt" while
            // USERCRASHED is "%user% ist abgestürzt", so changing an event's wording usually means
            // editing both entries.
            l.SetText(SECTION_SERVER_EVENTS, USERCONNECTED_CAPTION, "Pilot ist verbunden");
            l.SetText(SECTION_SERVER_EVENTS, USERDISCONNECTED_CAPTION, "Pilot hat das Spiel verlassen");
            // Events that name no pilot, such as JOINTIMEISOVER and COMPETITIONSTARTED, have the
            // same text in both their caption and their message entry.
            l.SetText(SECTION_SERVER_EVENTS, JOINTIMEISOVER_CAPTION, "Jointime ist vorbei");
            l.SetText(SECTION_SERVER_EVENTS, COMPETITIONSTARTED_CAPTION, "Wettkampf ist gestartet");
            l.SetText(SECTION_SERVER_EVENTS, USERCRASHED_CAPTION, "Pilot ist abgestürzt");
            l.SetText(SECTION_SERVER_EVENTS, USERCOMPLETEDTASK_CAPTION, "Pilot beendet den Task");
            l.SetText(SECTION_SERVER_EVENTS, TASKINFO_CAPTION, "Pilot fragt nach den Taskinfos");
            // The caption reads "Pilot wendet am Wendepunkt" without a name. The message entry
            // further down fills the waypoint in through %waypointname%.
            l.SetText(SECTION_SERVER_EVENTS, USERTURNED_CAPTION, "Pilot wendet am Wendepunkt");
            l.SetText(SECTION_SERVER_EVENTS, USERENTEREDCLOUD_CAPTION, "Pilot fliegt in eine Wolke");
            l.SetText(SECTION_SERVER_EVENTS, USERTESTEDFLUTTER_CAPTION, "Pilot probiert das Flattern");
            l.SetText(SECTION_SERVER_EVENTS, USERRELEASED_CAPTION, "Pilot hat ausgeklinkt");
            l.SetText(SECTION_SERVER_EVENTS, USERENTEREDPENALTY_CAPTION, "Pilot fliegt in Flugverbotszone");
            l.SetText(SECTION_SERVER_EVENTS, USERLEFTPENALTY_CAPTION, "Pilot verlässt die Flugverbotszone");
            l.SetText(SECTION_SERVER_EVENTS, USERLIFTED_CAPTION, "Pilot hat besondere Thermik gefunden");
            l.SetText(SECTION_SERVER_EVENTS, USERBROKETOW_CAPTION, "Pilot hat einen Seilriss");
            l.SetText(SECTION_SERVER_EVENTS, USERGOTTROUBLEWITHTOWPLANE_CAPTION, "Pilot hat Probleme mit dem Schleppflugzeug");
            l.SetText(SECTION_SERVER_EVENTS, USERREPAIREDONTHEFLY_CAPTION, "Pilot hat sein Flugzeug im Flug repariert");
            l.SetText(SECTION_SERVER_EVENTS, SERVERINFO_CAPTION, "Pilot fragt nach den Serverinfos");
            l.SetText(SECTION_SERVER_EVENTS, USERLANDED_CAPTION, "Pilot ist gelandet");
            l.SetText(SECTION_SERVER_EVENTS, USEROUTLANDED_CAPTION, "Pilot ist gelandet ohne den Task zu beenden");
            l.SetText(SECTION_SERVER_EVENTS, USERJOINED_CAPTION, "Pilot betritt das Spiel");
            // The value "CTDB" is kept as the literal term in both the caption and the message
            // entry; no German wording replaces it.
            l.SetText(SECTION_SERVER_EVENTS, CTDB_CAPTION, "CTDB");
            l.SetText(SECTION_SERVER_EVENTS, USERASKRULES_CAPTION, "Pilot fragt nach den Regeln");
            l.SetText(SECTION_SERVER_EVENTS, USERSTARTEDTASK_CAPTION, "Pilot startet den Task");
            l.SetText(SECTION_SERVER_EVENTS, USERLEFTCLOUD_CAPTION, "Pilot verlässt die Wolke");
            // These two penalty captions are the longest in the block. Their message counterparts
            // differ only in starting with %user% instead of "Pilot".
            l.SetText(SECTION_SERVER_EVENTS, USERPENALTYWRONGWINDOWENTRANCE_CAPTION, "Pilot bekommt eine Strafe für den falschen Fenstereingang");
            l.SetText(SECTION_SERVER_EVENTS, USERPENALTYTOUCHINGWINDOW_CAPTION, "Pilot bekommt eine Strafe für das Berühren des Fensters");
            l.SetText(SECTION_SERVER_EVENTS, USEREATINGTAILKNUCKLE_CAPTION, "Pilot fängt ein Tailknuckle");
            l.SetText(SECTION_SERVER_EVENTS, USERLIKESGFORCES_CAPTION, "Pilot mag die G-Kräfte");
            l.SetText(SECTION_SERVER_EVENTS, USERRIPPEDWING_CAPTION, "Pilot hat die Tragfläche verloren");
            // The caption speaks of another pilot in general terms. The message entry names both
            // sides through %user% and %seconduser%.
            l.SetText(SECTION_SERVER_EVENTS, USERCOLLIDEDWITH_CAPTION, "Pilot ist mit anderen Pilot zusammengestossen");
            l.SetText(SECTION_SERVER_EVENTS, USERCOLLIDEDWITHTREES_CAPTION, "Pilot ist mit Bäumen zusammengestossen");
            l.SetText(SECTION_SERVER_EVENTS, USERGOTTROUBLEWITHWINCH_CAPTION, "Pilot hat Probleme mit der Winde");
            l.SetText(SECTION_SERVER_EVENTS, USERTALK_CAPTION, "Pilot sagt etwas");
            // These server-level captions name no pilot, because the events concern the dedicated
            // server, a tow, the flight or admin input rather than one user.
            l.SetText(SECTION_SERVER_EVENTS, SERVERSTARTED_CAPTION, "Dedicated Server ist gestarted");
            l.SetText(SECTION_SERVER_EVENTS, SERVERRESTARTED_CAPTION, "Dedicated Server started neu");
            l.SetText(SECTION_SERVER_EVENTS, AEROTOWSTARTED_CAPTION, "F-Schlepp wurde gestartet");
            l.SetText(SECTION_SERVER_EVENTS, FLIGHTSTARTED_CAPTION, "Flug wurde gestartet");
            l.SetText(SECTION_SERVER_EVENTS, UNKNOWNADMINCOMMAND_CAPTION, "Unbekannter Admin Befehl");
            l.SetText(SECTION_SERVER_EVENTS, JOINTIMECHANGED_CAPTION, "Jointime geändert");
            l.SetText(SECTION_SERVER_EVENTS, INFINITEJOINTIME_CAPTION, "Unbegrenzte Jointime");
            l.SetText(SECTION_SERVER_EVENTS, PLANEROCKSWING_CAPTION, "Motorflieger wackelt mit Fläche");
            l.SetText(SECTION_SERVER_EVENTS, USERRESTARTEDTASK_CAPTION, "Pilot startet Task erneut");
            l.SetText(SECTION_SERVER_EVENTS, USERRESTARTEDFLIGHT_CAPTION, "Pilot startet Flug erneut");
            l.SetText(SECTION_SERVER_EVENTS, UNKNOWNEVENT_CAPTION, "Unbekanntes Ereignis");
            // The caption only says that the admin password changed. The message entry
            // ADMINPASSWORDSETTO includes the new value through %adminpassword%, wrapped in
            // quotes.
            l.SetText(SECTION_SERVER_EVENTS, ADMINPASSWORDSETTO_CAPTION, "Admin Passwort geändert");
            l.SetText(SECTION_SERVER_EVENTS, PLAYERDOESNOTEXIST_CAPTION, "Pilot existiert nicht");
            l.SetText(SECTION_SERVER_EVENTS, MODIFIEDLANDSCAPEDETECTED_CAPTION, "Modifizierte Szenerie erkannt");
            l.SetText(SECTION_SERVER_EVENTS, MODIFIEDPLANEDETECTED_CAPTION, "Modifiziertes Flugzeug erkannt");
            l.SetText(SECTION_SERVER_EVENTS, DSCOULDNOTSTART_CAPTION, "Dedicated Server konnte nicht gestartet werden");
            l.SetText(SECTION_SERVER_EVENTS, MODIFIECONDOREXEDETECTED_CAPTION, "Modifizierte Condor.exe erkannt");
            l.SetText(SECTION_SERVER_EVENTS, SWITCHEDTHERMALHELPERS_CAPTION, "Thermikhilfe eingeschaltet");
            l.SetText(SECTION_SERVER_EVENTS, CANTLOADFLIGHTPLAN_CAPTION, "Flugplan kann nicht geladen werden");
            l.SetText(SECTION_SERVER_EVENTS, TOOLATETOCHANGESTOPJOIN_CAPTION, "Zu spät um Stopjoin zu ändern");
            // ROPEBREAK_CAPTION repeats the wording of USERBROKETOW_CAPTION. The two keys are
            // separate entries, so changing one German text leaves the other as it is.
            l.SetText(SECTION_SERVER_EVENTS, ROPEBREAK_CAPTION, "Pilot hat einen Seilriss");
            l.SetText(SECTION_SERVER_EVENTS, STARTEDMOTOR_CAPTION, "Pilot startet Motor");
            // This is the last caption of the block. The caption list and the message list below
            // cover the same event keys in the same order.
            l.SetText(SECTION_SERVER_EVENTS, REPEATINGEVENT_CAPTION, "Wiederholendes Ereignis");

            // Each token is part of the stored text itself and reaches SetText unchanged. The
            // German word order can put the token wherever the grammar needs it, but its spelling,
            // including the surrounding percent signs, is kept exactly as written.
            l.SetText(SECTION_SERVER_EVENTS, USERCONNECTED, "%user% ist verbunden");
            l.SetText(SECTION_SERVER_EVENTS, USERDISCONNECTED, "%user% hat den Server verlassen");
            l.SetText(SECTION_SERVER_EVENTS, JOINTIMEISOVER, "Jointime ist vorbei");
            l.SetText(SECTION_SERVER_EVENTS, COMPETITIONSTARTED, "Wettkampf ist gestartet");
            l.SetText(SECTION_SERVER_EVENTS, USERCRASHED, "%user% ist abgestürzt");
            l.SetText(SECTION_SERVER_EVENTS, USERCOMPLETEDTASK, "%user% beendet den Task");
            l.SetText(SECTION_SERVER_EVENTS, TASKINFO, "%user% fragt nach den Taskinfos");
            // This message combines two tokens in one sentence. With %user% as a pilot name and
            // %waypointname% as a turnpoint name, the result reads "<name> wendet am Wendepunkt
            // <turnpoint>".
            l.SetText(SECTION_SERVER_EVENTS, USERTURNED, "%user% wendet am Wendepunkt %waypointname%");
            l.SetText(SECTION_SERVER_EVENTS, USERENTEREDCLOUD, "%user% fliegt in eine Wolke");
            l.SetText(SECTION_SERVER_EVENTS, USERTESTEDFLUTTER, "%user% probiert das Flattern");
            l.SetText(SECTION_SERVER_EVENTS, USERRELEASED, "%user% hat ausgeklinkt");
            l.SetText(SECTION_SERVER_EVENTS, USERENTEREDPENALTY, "%user% fliegt in Flugverbotszone");
            l.SetText(SECTION_SERVER_EVENTS, USERLEFTPENALTY, "%user% verlässt die Flugverbotszone");
            l.SetText(SECTION_SERVER_EVENTS, USERLIFTED, "%user% hat besondere Thermik gefunden");
            l.SetText(SECTION_SERVER_EVENTS, USERBROKETOW, "%user% hat einen Seilriss");
            l.SetText(SECTION_SERVER_EVENTS, USERGOTTROUBLEWITHTOWPLANE, "%user% hat Probleme mit dem Schleppflugzeug");
            l.SetText(SECTION_SERVER_EVENTS, USERREPAIREDONTHEFLY, "%user% hat sein Flugzeug im Flug repariert");
            l.SetText(SECTION_SERVER_EVENTS, SERVERINFO, "%user% fragt nach den Serverinfos");
            l.SetText(SECTION_SERVER_EVENTS, USERLANDED, "%user% ist gelandet");
            l.SetText(SECTION_SERVER_EVENTS, USEROUTLANDED, "%user% ist gelandet ohne den Task zu beenden");
            l.SetText(SECTION_SERVER_EVENTS, USERJOINED, "%user% betritt das Spiel");
            l.SetText(SECTION_SERVER_EVENTS, CTDB, "CTDB");
            l.SetText(SECTION_SERVER_EVENTS, USERASKRULES, "%user% fragt nach den Regeln");
            l.SetText(SECTION_SERVER_EVENTS, USERSTARTEDTASK, "%user% startet den Task");
            l.SetText(SECTION_SERVER_EVENTS, USERLEFTCLOUD, "%user% verlässt die Wolke");
            l.SetText(SECTION_SERVER_EVENTS, USERPENALTYWRONGWINDOWENTRANCE, "%user% bekommt eine Strafe für den falschen Fenstereingang");
            l.SetText(SECTION_SERVER_EVENTS, USERPENALTYTOUCHINGWINDOW, "%user% bekommt eine Strafe für das Berühren des Fensters");
            l.SetText(SECTION_SERVER_EVENTS, USEREATINGTAILKNUCKLE, "%user% fängt ein Tailknuckle");
            l.SetText(SECTION_SERVER_EVENTS, USERLIKESGFORCES, "%user% mag die G-Kräfte");
            l.SetText(SECTION_SERVER_EVENTS, USERRIPPEDWING, "%user% hat die Tragfläche verloren");
            // %seconduser% takes the place of the generic "anderen Pilot" from the caption, so the
            // message names both pilots in the collision.
            l.SetText(SECTION_SERVER_EVENTS, USERCOLLIDEDWITH, "%user% ist mit %seconduser% zusammengestossen");
            l.SetText(SECTION_SERVER_EVENTS, USERCOLLIDEDWITHTREES, "%user% ist mit Bäumen zusammengestossen");
            l.SetText(SECTION_SERVER_EVENTS, USERGOTTROUBLEWITHWINCH, "%user% hat Probleme mit der Winde");
            // The escaped \" characters become literal quote marks, so the stored value is %user%
            // sagt "%text%" with the spoken text shown in quotes.
            l.SetText(SECTION_SERVER_EVENTS, USERTALK, "%user% sagt \"%text%\"");
            // %flightplan% is a separate token from %flightplanpath%, which is used in
            // CANTLOADFLIGHTPLAN below. One stands for the plan's name and the other for its path,
            // and the two are not interchangeable.
            l.SetText(SECTION_SERVER_EVENTS, SERVERSTARTED, "Dedicated Server wurde mit dem Flugplan %flightplan% gestartet");
            l.SetText(SECTION_SERVER_EVENTS, SERVERRESTARTED, "Dedicated Server wurde neugestartet");
            l.SetText(SECTION_SERVER_EVENTS, AEROTOWSTARTED, "F-Schlepp wurde gestartet");
            l.SetText(SECTION_SERVER_EVENTS, FLIGHTSTARTED, "Flug wurde gestartet");
            l.SetText(SECTION_SERVER_EVENTS, UNKNOWNADMINCOMMAND, "Unbekannter Admin Befehl");
            // The text supplies the word "Minuten" itself, so %jointime% is expected to be a bare
            // number. For example, 15 gives "Jointime wurde in 15 Minuten geändert".
            l.SetText(SECTION_SERVER_EVENTS, JOINTIMECHANGED, "Jointime wurde in %jointime% Minuten geändert");
            l.SetText(SECTION_SERVER_EVENTS, INFINITEJOINTIME, "Jointime Limit wurde ausgeschalten");
            l.SetText(SECTION_SERVER_EVENTS, PLANEROCKSWING, "%user%  ist es egal, ob der Motorflieger mit seiner Fläche wackelt");
            l.SetText(SECTION_SERVER_EVENTS, USERRESTARTEDTASK, "%user% startet Task erneut");
            l.SetText(SECTION_SERVER_EVENTS, USERRESTARTEDFLIGHT, "%user% startet Flug erneut");
            // Unknown events quote their raw text through %text%, using the same escaped-quote
            // pattern as USERTALK.
            l.SetText(SECTION_SERVER_EVENTS, UNKNOWNEVENT, "Unbekanntes Ereignis: \"%text%\"");
            // This is the only message in the block that repeats a password value. It is wrapped
            // in escaped quotes, like %text% above.
            l.SetText(SECTION_SERVER_EVENTS, ADMINPASSWORDSETTO, "Admin Password geändert in \"%adminpassword%\"");
            // PLAYERDOESNOTEXIST uses no token, so its message is identical to its caption.
            l.SetText(SECTION_SERVER_EVENTS, PLAYERDOESNOTEXIST, "Pilot existiert nicht");
            l.SetText(SECTION_SERVER_EVENTS, MODIFIEDLANDSCAPEDETECTED, "Modifizierte Szenerie bei %user% erkannt");
            l.SetText(SECTION_SERVER_EVENTS, MODIFIEDPLANEDETECTED, "Modifiziertes Flugzeug bei %user% erkannt");
            l.SetText(SECTION_SERVER_EVENTS, DSCOULDNOTSTART, "Dedicated Server konnte nicht gestartet werden");
            l.SetText(SECTION_SERVER_EVENTS, MODIFIECONDOREXEDETECTED, "Modifizierte Condor.exe bei %user% erkannt");
            l.SetText(SECTION_SERVER_EVENTS, SWITCHEDTHERMALHELPERS, "%user% hat die Thermikhilfe eingeschaltet.");
            // %flightplanpath% is wrapped in plain words, not quotes. If the path contains spaces,
            // the sentence still reads in one piece.
            l.SetText(SECTION_SERVER_EVENTS, CANTLOADFLIGHTPLAN, "Flugplan %flightplanpath% konnte nicht geladen werden");
            l.SetText(SECTION_SERVER_EVENTS, TOOLATETOCHANGESTOPJOIN, "Es ist zu spät um die JoinTime zu ändern");
            l.SetText(SECTION_SERVER_EVENTS, ROPEBREAK, "%user% hatte einen Seilriss.");
            l.SetText(SECTION_SERVER_EVENTS, STARTEDMOTOR, "%user% started den Motor.");
            l.SetText(SECTION_SERVER_EVENTS, REPEATINGEVENT, "Wiederholendes Ereignis");

            // The two crawler keys have only a message form; the caption block above has no
            // *_CAPTION entry for them.
            l.SetText(SECTION_SERVER_EVENTS, SERVERLISTCRAWLERCONNECT, "Serverlist Crawler ist mit dem Server verbunden");
            l.SetText(SECTION_SERVER_EVENTS, SERVERLISTCRAWLERDISCONNECT, "Serverlist Crawler hat den Server verlassen");

            #endregion

            #region SECTION_ADMIN_COMMANDS

            // The first two captions get German words. The next four store the command key
            // constants themselves as their values, so those captions show each constant's own
            // string unchanged.
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_PASSWORD_CAPTION, "Passwort");
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_LISTIDS_CAPTION, "Liste alle IDs");
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_KICK_CAPTION, ADMINCOMMAND_KICK);
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_BAN_CAPTION, ADMINCOMMAND_BAN);
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_STOPJOIN_CAPTION, ADMINCOMMAND_STOPJOIN);
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_START_CAPTION, ADMINCOMMAND_START);

            // The literal key "Password" sits beside the constant-keyed descriptions. Each
            // description ends with "Parameter:" followed by what the command accepts. The same
            // literal key appears again in SECTION_SERVER_SETTINGS_WINDOW with the value
            // "Passwort", and because every call names its section, the two entries do not share a
            // value.
            l.SetText(SECTION_ADMIN_COMMANDS, "Password", "Stellt Passwort ein. Parameter: Passwort");
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_LISTIDS, "Listet die IDs aller Spieler auf. Parameter: Kein Parameter");
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_KICK, "Schmeißt Spieler raus. Parameter: Spieler ID or Spieler WK");
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_BAN, "Schmeißt Spieler raus und bannt ihn. Parameter: Spieler ID or Spieler WK");
            // The three accepted forms listed here are none, a minute count, or inf. The same
            // "inf" keyword appears in TASKEDITOR_LABEL_JOINTIMELIMIT_MINUTES as the way to switch
            // the jointime limit off.
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_STOPJOIN, "Stellt die Einklinkzeit ein. Parameter: Kein Parameter / Minuten / inf");
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_START, "Startet Startprozedur. Parameter: Kein Parameter");

            // Key and value are the same constant here, so the stored text equals the key string.
            l.SetText(SECTION_ADMIN_COMMANDS, ADMINCOMMAND_PARAMETER, ADMINCOMMAND_PARAMETER);

            #endregion

            #region SECTION_EVENT_ACTIONS

            // These are the display names for the event action types. "Sage Text" is also stored
            // separately as INTERACTING_LABEL_SAYTEXT in SECTION_CONDOR_INTERACTING, so changing
            // one leaves the other unchanged.
            l.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_SAY_CAPTION, "Sage Text");
            l.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_STARTFILE_CAPTION, "Starte lokale Datei");
            l.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_STARTURL_CAPTION, "Starte Url");
            l.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_EMAIL_CAPTION, "Sende Email");
            l.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_TASKINFO_CAPTION, "Sage Standard Taskinfo");
            l.SetText(SECTION_EVENT_ACTIONS, EVENTACTION_VALNEVEXACTION_CAPTION, "ValneVex Aktion");

            #endregion

            #region SECTION_SERVERLIST

            // The first two entries are short labels, and the *_NAME entries are full list names.
            // SERVERLIST_NEW_SERVERLIST_NAME provides the default name text "Neue Serverliste".
            l.SetText(SECTION_SERVERLIST, SERVERLIST_OFFICIAL_SERVERLIST, "Offiziell");
            l.SetText(SECTION_SERVERLIST, SERVERLIST_ALTERNATE_SERVERLIST_V2, "Alternativ V2");
            l.SetText(SECTION_SERVERLIST, SERVERLIST_NEW_SERVERLIST_NAME, "Neue Serverliste");
            l.SetText(SECTION_SERVERLIST, SERVERLIST_OFFICIAL_SERVERLIST_NAME, "Offizielle Serverliste");
            l.SetText(SECTION_SERVERLIST, SERVERLIST_HITZIS_SERVERLIST_NAME, "Jans Serverliste");

            #endregion

            #region SECTION_WINDOWSTYLES

            // The literal key "Normal" stores the same word as its value. SECTION_TASKINFO also
            // uses the key "Normal" with the value "normale", and the section argument keeps the
            // two apart.
            l.SetText(SECTION_WINDOWSTYLES, "Normal", "Normal");
            l.SetText(SECTION_WINDOWSTYLES, WINDOWSSTYLE_MINIMIZED, "Minimiert");
            l.SetText(SECTION_WINDOWSTYLES, WINDOWSSTYLE_MAXIMIZED, "Maximiert");
            l.SetText(SECTION_WINDOWSTYLES, WINDOWSSTYLE_HIDDEN, "Versteckt");

            #endregion

            #region SECTION_SCHEDULER

            // Four recurrence kinds get names: one time, daily, weekly and monthly. Their detail
            // labels follow further down in the same section.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_ONETIME_CAPTION, "Einmal");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_DAILY_CAPTION, "Täglich");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_WEEKLY_CAPTION, "Wöchentlich");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_CAPTION, "Monatlich");

            // The literal key "Close" is set in five sections: scheduler, statistics, task
            // history, database export and server settings. Each holds its own button text naming
            // the window it closes.
            l.SetText(SECTION_SCHEDULER, "Close", "Aufgabenplanung schließen");

            l.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_CAPTION, "Aufgaben");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_BUTTON_ADD_CAPTION, "Hinzufügen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_BUTTON_REMOVE_CAPTION, "Löschen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_BUTTON_DUPLICATE_CAPTION, "Duplizieren");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_DESCRIPTION_CAPTION, "Beschreibung");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_NEXTSTART_CAPTION, "Nächster Start");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TASKS_LASTRUN_CAPTION, "Letzter Lauf");

            // These are the four tab captions of the scheduler task view: general, actions,
            // trigger and log.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TAB_GENERAL_CAPTION, "General");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TAB_ACTIONS_CAPTION, "Aktionen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TAB_TRIGGER_CAPTION, "Trigger");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TAB_LOG_CAPTION, "Log");

            l.SetText(SECTION_SCHEDULER, SCHEDULER_GENERAL_DESCRIPTION_CAPTION, "Beschreibung");

            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_ACTIONS_CAPTION, "Aktionen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_DETAILS_CAPTION, "Details");
            // The value is the SERVERWINDOW_STATUS constant, not a German word, so this status
            // caption shows that constant's string. SCHEDULER_TRIGGER_STATUS_CAPTION and
            // TASKHISTORY_COLUMN_STATUS do the same, and SECTION_SERVERWINDOW stores it as both
            // key and value.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_STATUS_CAPTION, SERVERWINDOW_STATUS);
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_BUTTON_ADD_CAPTION, "Hinzufügen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_BUTTON_REMOVE_CAPTION, "Löschen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONS_BUTTON_DUPLICATE_CAPTION, "Duplizieren");

            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_TRIGGER_CAPTION, "Trigger");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_DETAILS_CAPTION, "Details");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_STATUS_CAPTION, SERVERWINDOW_STATUS);
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_BUTTON_ADD_CAPTION, "Hinzufügen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_BUTTON_REMOVE_CAPTION, "Löschen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGER_BUTTON_DUPLICATE_CAPTION, "Duplizieren");

            // This is the description text given to a new scheduler task.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_DEFAULT_DESCRIPTION, "Neue Aufgabe");
            // {0} is a composite-format slot. Passing "Neue Aufgabe" to string.Format with this
            // text yields "Kopie von Neue Aufgabe".
            l.SetText(SECTION_SCHEDULER, SCHEDULER_DUPLICATED_DESCRIPTION, "Kopie von {0}");

            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_SERVER_CAPTION, "Server");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_LOCALFLIGHTPLAN_CAPTION, "Lokaler Flugplan");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_FTPFLIGHTPLAN_CAPTION, "Flugplan vom FTP");
            // The label asks for the complete file name on the FTP server, as opposed to the local
            // flight plan option above it.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_FTPFLIGHTPLAN_FILENAME_CAPTION, "Kompletter FTP Dateiname");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_STOPAFTERONEFLIGHT, "Nach einem Flug anhalten");

            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_CREATE_NEW_SERVER, "Einen neuen Server erstellen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_USE_EXISTING_SERVER, "Einen vorhandenen Server benutzen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_ACTION_CAPTION, "Aktion");
            // TRYSTOP and FORCECLOSE are the two opposite ways of closing a server: wait until all
            // users have left, or close while users are still connected. FORCECLOSEWARNING labels
            // the warning option for the second case.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_TRYSTOP_CAPTION, "Server erst beenden, wenn alle Benutzer den Server verlassen haben");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_FORCECLOSE_CAPTION, "Beende den Server auch wenn noch Benutzer verbunden sind");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_FORCECLOSEWARNING_CAPTION, "Warnung vorm Beenden");
            // Each "use original" checkbox label is paired with a field label right after it,
            // first for the server name and then for the password.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_USE_ORIGINAL_SERVERNAME_CAPTION, "Benutze ursprünglichen Servernamen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_SERVERNAME_CAPTION, "Servername");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_USE_ORIGINAL_PASSWORD_CAPTION, "Benutze ursprüngliches Passwort");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_PASSWORD_CAPTION, "Passwort");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_CONDORVERSION_CAPTION, "Condorversion");
            // The literal key "StartServer" is also set in SECTION_MAINWINDOW with the value
            // "Starte Server". Here in the scheduler it reads "Starte einen Server".
            l.SetText(SECTION_SCHEDULER, "StartServer", "Starte einen Server");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_CLOSESERVER, "Beende einen Server");

            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_BUTTON_SAVE, "Speichern");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_BUTTON_CANCEL, "Abbrechen");
            // This label marks an action as enabled. SCHEDULER_TRIGGERDIALOG_ACTIVE_CAPTION below
            // plays the same role for triggers.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_ACTIVE_CAPTION, "Aktion wird ausgeführt");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_CAPTION_NEW_ACTION, "Eine neue Aktion erstellen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ACTIONDIALOG_CAPTION_EDIT_ACTION, "Aktion bearbeiten");

            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_TRIGGER_CAPTION, "Trigger");
            // The trigger start caption reuses ADMINCOMMAND_START as its value.
            // SCHEDULER_LOG_START and TASKHISTORY_COLUMN_START do the same, so all three show that
            // constant's string.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_START_CAPTION, ADMINCOMMAND_START);
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_BUTTON_SAVE, "Speichern");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_BUTTON_CANCEL, "Abbrechen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_ACTIVE_CAPTION, "Trigger ist aktiv");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_CAPTION_NEW_TRIGGER, "Einen Trigger erstellen");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_CAPTION_EDIT_TRIGGER, "Trigger bearbeiten");

            // The daily and weekly labels read as the words before and after an entered number.
            // For example, "Wiederhole jeden" then 2 then "Tag", or "Jede" then 2 then "Woche
            // wiederholen am".
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_DAILY_EVERY_CAPTION, "Wiederhole jeden");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_DAILY_DAYS_CAPTION, "Tag");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_WEEKLY_EVERY_CAPTION,"Jede");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_WEEKLY_WEEKSREPEATON_CAPTION,"Woche wiederholen am");
            // MONTHLY_LASTDAY_CAPTION and MONTHLY_LAST_CAPTION are separate keys that both hold
            // "Letzter". Between them come the ordinals first through fourth.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_LASTDAY_CAPTION, "Letzter");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_FIRST_CAPTION,"Erster");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_SECOND_CAPTION,"Zweiter");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_THIRD_CAPTION,"Dritter");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_FOURTH_CAPTION,"Vierter");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_LAST_CAPTION,"Letzter");
            // "Monate" and "Tage" are the unit words for the monthly interval and the day
            // selection. "Am" introduces the chosen day.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_MONTHS_CAPTION,"Monate");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_DAYS_CAPTION,"Tage");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_TRIGGERDIALOG_MONTHLY_ON_CAPTION, "Am");

            // These two state words label whether a scheduled task is switched on or off.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ENABLED_CAPTION, "Aktiviert");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_DISABLED_CAPTION, "Deaktiviert");

            // These summary texts are composite format strings with numbered slots. In this one,
            // {0} is followed by "Uhr" and {1} by the day part. Any call must pass at least as
            // many arguments as the highest slot index plus one; otherwise string.Format throws a
            // FormatException.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ONETIMETEXT_CAPTION, "Um {0} Uhr am {1}");
            // With one argument "14:00", this text formats to "Jeden Tag um 14:00 Uhr".
            l.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYDAYTEXT_CAPTION, "Jeden Tag um {0} Uhr");
            // With the arguments "14:00" and 3, this text formats to "Um 14:00 Uhr alle 3 Tage".
            // Slot {1} is the day interval.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYXDAYTEXT_CAPTION, "Um {0} Uhr alle {1} Tage");
            // This weekly text needs three arguments and the next one needs four. In the next one,
            // {2} is the week interval placed between "alle" and "Wochen", and {3} is the first
            // run.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYWEEKTEXT_CAPTION, "Wöchentlich um {0} Uhr jeden {1}, beginnend mit dem {2}");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYXWEEKTEXT_CAPTION, "Um {0} Uhr jeden {1} alle {2} Wochen, beginnend mit dem {3}");
            // The period right after {2} marks the number as a German ordinal, so {2} = 3 is
            // printed as "3.".
            l.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYMONTHDAYTEXT_CAPTION, "Um {0} Uhr am {1} {2}., beginnend mit dem {3}");
            // Here {0} is not followed by "Uhr", so it is not the time. Each of these strings
            // fixes its own argument order, and the numbers cannot be assumed to mean the same
            // thing across them.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_EVERYMONTHEVERYTEXT_CAPTION, "Wird am {0} {1} jeden {2} beginnend mit dem {3} ausgeführt");

            // The three start texts differ in whether a named server ({0} plus plan {1}), a new
            // server, or any existing server is meant. The last two take only the plan as {0}.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_STARTSERVERTEXT_CAPTION, "Starte Server {0} mit dem Flugplan {1}");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_STARTNEWSERVERTEXT_CAPTION, "Starte einen neuen Server mit dem Flugplan {0}");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_STARTEXISTINGSERVERTEXT_CAPTION, "Starte irgendeinen vorhandenen Server mit dem Flugplan {0}");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_CLOSESERVERTEXT_CAPTION, "Beende Server {0}");

            // These are the three validation messages for a scheduler task, covering its
            // description, its actions and its triggers.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ERROR_DESCRIPTION_MISSING, "Es fehlt die Beschreibung.");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ERROR_ACTION_MISSING, "Es muss mindestens eine Aktion eingegeben werden.");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_ERROR_TRIGGER_MISSING, "Es muss mindestens ein Trigger eingegeben werden.");
            // The text "abgelaufen" is stored for the next-start display when no next start
            // exists.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_NO_NEXT_START, "abgelaufen");

            // These are the log column headers, followed by the three result words start, end and
            // error.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_DATETIME_CAPTION, "Zeitpunkt");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_RESULT_CAPTION, "Resultat");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_MESSAGE_CAPTION, "Nachricht");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_START, ADMINCOMMAND_START);
            l.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_END, "Ende");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_LOG_ERROR, "Fehler");

            // {0} is wrapped in escaped quotes, so a flight plan or server name containing spaces
            // stays visibly grouped in the message.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_FLIGHTPLAN_NOT_FOUND_ERROR, "Flugplan \"{0}\" nicht gefunden.");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_SERVER_NOT_FOUND_ERROR, "Server \"{0}\" nicht gefunden.");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_SERVER_ALREADY_INUSE_ERROR, "Server ist schon in Benutzung.");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_NO_FREE_SERVER_FOUND_ERROR, "Es wurde kein ungenutzter Server gefunden.");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_CANT_CREATE_NEW_SERVER_ERROR, "Konnte keinen neuen Server erstellen.");
            // Both messages point the user to the program settings, because a new-server directory
            // or a free port is read from there.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_NEW_SERVER_DIRECTORY_MISSING_ERROR, "Das Neue Server Verzeichnis fehlt. Überprüfe die ValneVex Einstellungen.");
            l.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_NEW_SERVER_NO_FREE_PORT_ERROR, "Es wurde kein freier Port gefunden. Überprüfe die ValneVex Einstellungen.");
            // {0} is the server name, quoted as in the not-found messages above.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_RUN_SERVER_NOT_RUNNING_ERROR, "Konnte Server \"{0}\" nicht beenden. Der Server läuft nicht.");

            // This label says that the scheduler times are shown in UTC.
            l.SetText(SECTION_SCHEDULER, SCHEDULER_USING_UTC, "Zeit: UTC");

            #endregion

            #region SECTION_COMMON

            // Seven weekday names follow, from Monday to Sunday, and then twelve month names from
            // January to December. The keys are used exactly as declared, including
            // COMMON_THUESDAY_CAPTION.
            l.SetText(SECTION_COMMON, COMMON_MONDAY_CAPTION, "Montag");
            l.SetText(SECTION_COMMON, COMMON_THUESDAY_CAPTION, "Dienstag");
            l.SetText(SECTION_COMMON, COMMON_WEDNESDAY_CAPTION, "Mittwoch");
            l.SetText(SECTION_COMMON, COMMON_THURSDAY_CAPTION, "Donnerstag");
            l.SetText(SECTION_COMMON, COMMON_FRIDAY_CAPTION, "Freitag");
            l.SetText(SECTION_COMMON, COMMON_SATURDAY_CAPTION, "Samstag");
            l.SetText(SECTION_COMMON, COMMON_SUNDAY_CAPTION, "Sonntag");
            l.SetText(SECTION_COMMON, COMMON_JANUARY_CAPTION, "Januar");
            l.SetText(SECTION_COMMON, COMMON_FEBRUARY_CAPTION, "Februar");
            l.SetText(SECTION_COMMON, COMMON_MARCH_CAPTION, "März");
            l.SetText(SECTION_COMMON, COMMON_APRIL_CAPTION, "April");
            l.SetText(SECTION_COMMON, COMMON_MAY_CAPTION, "Mai");
            l.SetText(SECTION_COMMON, COMMON_JUNE_CAPTION, "Juni");
            l.SetText(SECTION_COMMON, COMMON_JULY_CAPTION, "Juli");
            l.SetText(SECTION_COMMON, COMMON_AUGUST_CAPTION, "August");
            l.SetText(SECTION_COMMON, COMMON_SEPTEMBER_CAPTION, "September");
            l.SetText(SECTION_COMMON, COMMON_OCTOBER_CAPTION, "Oktober");
            l.SetText(SECTION_COMMON, COMMON_NOVEMBER_CAPTION, "November");
            l.SetText(SECTION_COMMON, COMMON_DECEMBER_CAPTION, "Dezember");

            // These are generic message box titles for errors and warnings, with COMMON_QUESTION
            // added a few lines below.
            l.SetText(SECTION_COMMON, COMMON_ERROR_CAPTION, "Fehler");
            l.SetText(SECTION_COMMON, COMMON_WARNING_CAPTION, "Warnung");
            // The two version labels describe the first and second server generations.
            // COMMON_DEFAULT_SERVERNAME stores the plain server name text.
            l.SetText(SECTION_COMMON, COMMON_CONDOR_VERSION1, "Condor Dedicated Server Version 1");
            l.SetText(SECTION_COMMON, COMMON_CONDOR_VERSION2, "Condor Dedicated Server Version 2");
            l.SetText(SECTION_COMMON, COMMON_DEFAULT_SERVERNAME, "Condor Dedicated Server");
            // Five server state texts follow, ending with a race in progress.
            l.SetText(SECTION_COMMON, COMMON_STATE_NOTSET, "Nicht gesetzt");
            l.SetText(SECTION_COMMON, COMMON_STATE_NOTRUNNING, "Server läuft nicht");
            l.SetText(SECTION_COMMON, COMMON_STATE_JOININGENABLED, "Beitreten aktiviert");
            l.SetText(SECTION_COMMON, COMMON_STATE_WAITINGFORRACESTART, "Warte auf den Wettkampfstart");
            l.SetText(SECTION_COMMON, COMMON_STATE_RACEINPROGRESS, "Wettkampf läuft");
            l.SetText(SECTION_COMMON, COMMON_QUESTION, "Frage");

            // The literal keys "Flightplans" and "AllFiles" recur in SECTION_MAINWINDOW,
            // SECTION_FILE_FILTERS, SECTION_DBTASKEXPORT and SECTION_SERVERWINDOW. Each copy is
            // its own entry, and the one in SECTION_SERVERWINDOW is the singular "Flugplan".
            l.SetText(SECTION_COMMON, "Flightplans", "Flugpläne");
            l.SetText(SECTION_COMMON, "AllFiles", "Alle Dateien");

            #endregion

            #region SECTION_MAINWINDOW

            // These are the Program menu and its items, followed by the Server, Flight plans,
            // Tools and Help menus below.
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_PROGRAM, "Programm");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_PROGRAM_SETTINGS, "Einstellungen");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_PROGRAM_STATISTICS, "Statistik");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_PROGRAM_EXIT, "Beenden");

            // The literal key "Server" holds the same word as its value, both here and in
            // SECTION_SERVER_SETTINGS_WINDOW.
            l.SetText(SECTION_MAINWINDOW, "Server", "Server");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_MANAGEMENT, "Server Management");
            l.SetText(SECTION_MAINWINDOW, "StartServer", "Starte Server");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_STOPSERVER, "Stoppe Server");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_HIDE_SERVER_WINDOW, "Verstecke das Serverfenster");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_SERVER_SHOW_SERVER_WINDOW, "Zeige das Serverfenster");

            l.SetText(SECTION_MAINWINDOW, "Flightplans", "Flugpläne");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_FLIGHTPLANS_HISTORY, "Historie");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_FLIGHTPLANS_EXPORTFROMDB, "Exportiere aus DB");

            // The Tools menu title stores its key constant as its value.
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_TOOLS, MAINWINDOW_MENU_TOOLS);
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_TOOLS_SCHEDULER, "Aufgabenplanung");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_TOOLS_TASKEDITOR, "Task Editor");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_TOOLS_SERVERLIST, "Alternative Serverliste");

            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_HELP, "Hilfe");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MENU_HELP_ABOUT, "Über ValneVex");

            // There are two close prompts: one when nothing is running and one when servers are
            // still running.
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MESSAGE_CLOSE_DSH, "ValneVex beenden?");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_MESSAGE_CLOSE_DSH_RUNNING_SERVER, "ValneVex beenden? Es sind noch Server in Betrieb.");
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_BUTTON_SUBMIT_BUG, "Einen Bug einreichen");

            // The brackets tie each answer to a button. "Ja" means waiting until all users have
            // left, and "Nein" means closing at once. Any rewording has to keep that pairing.
            l.SetText(SECTION_MAINWINDOW, MAINWINDOW_SHOULD_WAIT_WITH_CLOSE, "Es sind immer Benutzer auf dem Server. Möchtest du warten bis alle Benutzer den Server verlassen haben (Ja) oder möchtest du den Server sofort schließen (Nein)?");

            #endregion

            #region SECTION_SERVER_STATUS_MESSAGES

            // These status messages trace a server's life from starting through running to
            // closing, and include the backup and restore steps.
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_IS_STARTING, "CDS wird gestartet");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_IS_STARTING, "Task wird gestartet");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_FLIGHT_IS_STARTING, "Flug wird gestartet");
            // The literal key "CTDBTask" is also set in SECTION_TASKINFO with a full sentence.
            // Here it carries %taskname% as a one-line status.
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, "CTDBTask", "CondorClub Task: %taskname%");
            // %taskname% names the task file that was not found. The message sends the user to the
            // flight plan folder settings.
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASKFILE_NOT_FOUND, "Task %taskname% nicht gefunden. Bitte die Einstellungenfür die Flugplanverzeichnisse überprüfen.");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_NOT_RUNNING, "CDS wird nicht ausgeführt");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_EXECUTED, "CDS läuft");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_TIMEOUT, "CDS Start Timeout");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_FLIGHT_RUNNING, "Flug ist gestartet");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_IS_STOPPING, "Task wird gestoppt");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_CDS_IS_CLOSING, "CDS wird geschlossen");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_RACE_IS_RUNNING, "Wettkampf ist gestartet");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_WAITING_FOR_RACESTART, "Warte auf Wettkampfstart");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_RUNNING, "Task ist gestartet");
            // These two labels form the server list error display: a status label and a Url label.
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_SERVERLIST_ERROR, "Serverlist Fehler - Status");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_SERVERLIST_ERROR_URL, "Url");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_STARTED, "Task gestartet");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_TASK_STOPPED, "Task gestoppt");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_RESTORE_SERVER, "Server Taskliste und Einstellungen wiederherstellen");
            l.SetText(SECTION_SERVER_STATUS_MESSAGES, SERVER_STATUS_MESSAGES_BACKUP_SERVER, "Server Tasktliste und Einstellungen sichern");

            #endregion

            #region SECTION_TASKINFO

            // The welcome line takes %landscapename%. The task name line under the literal key
            // "Taskname" takes %flightplan%, wrapped in escaped quotes.
            l.SetText(SECTION_TASKINFO, TASKINFO_WELCOME, "Willkommen im wunderbaren %landscapename%.");
            l.SetText(SECTION_TASKINFO, "Taskname", "Der heutige Task heißt \"%flightplan%\".");
            // The units follow the tokens directly, so %taskdistance% is expected to be a bare
            // number. For example, 5 and 300 give "durch 5 Wegpunkte über eine Distanz von 300km".
            l.SetText(SECTION_TASKINFO, TASKINFO_FLIGHT_SUMMARY, "Laut Flugplan musst du durch %waypointcount% Wegpunkte über eine Distanz von %taskdistance%km fliegen.");
            l.SetText(SECTION_TASKINFO, "CTDBTask", "Dieser Task ist ein offizieller Condor-Club Task.");
            l.SetText(SECTION_TASKINFO, TASKINFO_CTDB_RESULTS_TASKNAME, "Beste Ergebnisse für %taskname%:");
            // The offline and online result tokens are joined by "und" in one line below the task
            // name header above.
            l.SetText(SECTION_TASKINFO, TASKINFO_CTDB_RESULTS, "Offline = %ctdbofflineresults% und Online = %ctdbonlineresults%");
            // The start-window and regatta texts are two alternative openings. Both take
            // %restjointime% in minutes, and only the first adds %startwindowtime%.
            l.SetText(SECTION_TASKINFO, TASKINFO_RACESTART_WITH_STARTWINDOW, "Das Rennen startet in %restjointime% Minuten mit einem offenen Startfenster von %startwindowtime% Minuten.");
            l.SetText(SECTION_TASKINFO, TASKINFO_RACESTART_WITH_REGATTA, "Das Rennen beginnt mit einem Regattastart in %restjointime% Minuten.");

            // The value ends in a trailing space and stops after the article. The space is part of
            // the text, so if a sector or window description is appended, the words stay
            // separated.
            l.SetText(SECTION_TASKINFO, TASKINFO_STARTPOINT, "Der Start bei %waypointname% geht durch ein ");
            l.SetText(SECTION_TASKINFO, TASKINFO_WAYPOINT, "Wegpunkt %waypointnumber% - %waypointname% - ist ein ");
            // Both sector texts put "m" straight after %waypointbottom% and %waypointtop%, so
            // heights are expected as bare numbers, such as 0 and 1500.
            l.SetText(SECTION_TASKINFO, TASKINFO_CLASSIC_SECTOR, "klassischer Sektor von %waypointbottom%m hoch zu %waypointtop%m");
            l.SetText(SECTION_TASKINFO, TASKINFO_WINDOW_SECTOR, "Fenster zwischen %waypointbottom%m und %waypointtop%m");
            // "Boden" is a single word kept apart from the sector texts.
            l.SetText(SECTION_TASKINFO, TASKINFO_GROUND, "Boden");
            l.SetText(SECTION_TASKINFO, TASKINFO_ENDPOINT, "Das Rennen endet bei %waypointname%, mit einem ");
            // The lowercase adjectives stored as TASKINFO_TURBULENCES_* fit the %turbulences% slot
            // mid-sentence. For example, "leichte" gives "es werden leichte Turbulenzen
            // auftreten".
            l.SetText(SECTION_TASKINFO, TASKINFO_WIND, "Der Wind kommt aus %winddirection% mit %windspeed%km/h und es werden %turbulences% Turbulenzen auftreten.");
            l.SetText(SECTION_TASKINFO, TASKINFO_NOWIND, "Es wird kein Wind erwartet");
            // This text starts in lower case, and TASKINFO_NOWIND has no closing period. The two
            // read as one sentence when joined by a comma or a space.
            l.SetText(SECTION_TASKINFO, TASKINFO_NOWIND_BUT_TURBULENCES, "dafür aber %turbulences% Turbulenzen.");
            // Three cloud levels follow: none, small, and good cumulus.
            l.SetText(SECTION_TASKINFO, TASKINFO_NOCLOUDS, "Heute werden keine Wolken erwartet.");
            l.SetText(SECTION_TASKINFO, TASKINFO_SMALLCLOUDS, "Heute werden nur kleine Wolken erwartet.");
            l.SetText(SECTION_TASKINFO, TASKINFO_CUMMULUS, "Heute werden gute Cumulus Wolken erwartet.");
            // The thermal strength and width tokens take the lowercase adjectives stored at the
            // end of this section, and %thermalsheight% is followed by "m".
            l.SetText(SECTION_TASKINFO, TASKINFO_THERMALS, "Die %thermalsstrength% und %thermalwidth% Thermik kann bis zu %thermalsheight%m hoch gehen.");
            l.SetText(SECTION_TASKINFO, TASKINFO_NOTHERMALS, "Heute wird keine Thermik erwartet.");
            l.SetText(SECTION_TASKINFO, TASKINFO_NO_CLOUD_FLYING, "Sei vorsichtig. Wolkenflug ist nicht erlaubt.");
            // TASKINFO_NO_TASKFILE and TASKINFO_WAIT are the two texts given instead of task info,
            // one when the task file is not found and one when the info was shown too recently.
            l.SetText(SECTION_TASKINFO, TASKINFO_NO_TASKFILE, "Taskdatei nicht gefunden. Taskinfo kann nicht angezeigt werden.");
            l.SetText(SECTION_TASKINFO, TASKINFO_WAIT, "Taskinfo wurde vor kurzem erst angezeigt. Bitte warte einen Moment.");

            // These are five turbulence grades from none to severe, all as lowercase German
            // adjectives.
            l.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_NONE, "keine");
            l.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_LIGHT, "leichte");
            l.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_MODERATE, "mäßige");
            l.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_STRONG, "starke");
            l.SetText(SECTION_TASKINFO, TASKINFO_TURBULENCES_SEVERE, "schwere");

            // Sixteen direction abbreviations follow, in clockwise order from N to NNW.
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_N, "N");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_NNE, "NNE");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_NE, "NE");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_ENE, "ENE");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_E, "E");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_ESE, "ESE");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_SE, "SE");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_SSE, "SSE");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_S, "S");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_SSW, "SSW");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_SW, "SW");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_WSW, "WSW");
            // "DirectionW" and "DirectionNW" are passed as literal keys within a run that
            // otherwise uses TASKINFO_DIRECTION_* constants.
            l.SetText(SECTION_TASKINFO, "DirectionW", "W");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_WNW, "WNW");
            l.SetText(SECTION_TASKINFO, "DirectionNW", "NW");
            l.SetText(SECTION_TASKINFO, TASKINFO_DIRECTION_NNW, "NNW");

            // These are five strength grades and five width grades as inflected adjectives. The
            // middle width grade uses the literal key "Normal", which has a different value in
            // SECTION_WINDOWSTYLES.
            l.SetText(SECTION_TASKINFO, TASKINFO_VERYWEAK, "sehr schwache");
            l.SetText(SECTION_TASKINFO, TASKINFO_WEAK, "schwache");
            l.SetText(SECTION_TASKINFO, TASKINFO_MODERATE, "moderate");
            l.SetText(SECTION_TASKINFO, TASKINFO_STRONG, "starke");
            l.SetText(SECTION_TASKINFO, TASKINFO_VERYSTRONG, "sehr starke");
            l.SetText(SECTION_TASKINFO, TASKINFO_VERYNARROW, "sehr enge");
            l.SetText(SECTION_TASKINFO, TASKINFO_NARROW, "enge");
            l.SetText(SECTION_TASKINFO, "Normal", "normale");
            l.SetText(SECTION_TASKINFO, TASKINFO_WIDE, "große");
            l.SetText(SECTION_TASKINFO, TASKINFO_VERYWIDE, "sehr große");

            #endregion

            #region SECTION_SERVER_MESSAGES


            // Both texts take %user% and state that the server, not a named admin, removed the
            // pilot.
            l.SetText(SECTION_SERVER_MESSAGES, SERVERMESSAGES_USER_KICKED, "Server hat %user% gekickt.");
            l.SetText(SECTION_SERVER_MESSAGES, SERVERMESSAGES_USER_BANNED, "Server hat %user% gebannt.");

            #endregion

            #region SECTION_SMTPSERVER

            // Five connection security choices follow: none, automatic, STARTTLS, STARTTLS when
            // available, and SSL at connect.
            l.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_NONE, "Keine");
            l.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_AUTO, "Auto");
            l.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_STARTTLS, "Starte TLS");
            l.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_STARTTLSWHENAVAILABLE, "Starte TLS wenn verfügbar");
            l.SetText(SECTION_SMTPSERVER, SMTPSERVER_SECURITY_CONNECTION_SSLONCONNECT, "SSL beim Verbinden");

            #endregion

            #region SECTION_PROGRAM_SETTINGS_PAGE

            // The first entry is the default name given to a new FTP server entry, followed by the
            // list's two column headers.
            l.SetText(SECTION_PROGRAM_SETTINGS_PAGE, PROGRAMSETTINGSPAGES_FTP_DEFAULT_NEW_NAME, "Neuer FTP Server");
            l.SetText(SECTION_PROGRAM_SETTINGS_PAGE, PROGRAMSETTINGSPAGES_FTP_COLUMN_NAME, "Servername");
            l.SetText(SECTION_PROGRAM_SETTINGS_PAGE, PROGRAMSETTINGSPAGES_FTP_COLUMN_HOST, "Host");

            // The \r\n pairs produce a line break and then a blank line before "Fehlertext", and
            // {0} receives the error text in that final paragraph.
            l.SetText(SECTION_PROGRAM_SETTINGS_PAGE, PROGRAMSETTINGSPAGES_ERROR_EMAIL_USERNAME_PASSWORD, "Kann Email Benutzer/Passwort nicht decodieren. Das ist im Moment nur mit den gleichen Windowsbenutzer möglich.\r\nBitte gib Email Benutzername/Passwort erneut ein.\r\n\r\nFehlertext: {0}");

            #endregion

            #region SECTION_EMAIL_INPUT_FORM

            // The literal key "Caption" stores ERRORPARTS_EMAIL as its value, so this form's title
            // equals that constant's string. SECTION_ONLINEUPDATE uses the same literal key for
            // its own title.
            l.SetText(SECTION_EMAIL_INPUT_FORM, "Caption", ERRORPARTS_EMAIL);
            l.SetText(SECTION_EMAIL_INPUT_FORM, EMAILINPUTFORM_EMAIL_LABEL, "Emailadresse");
            l.SetText(SECTION_EMAIL_INPUT_FORM, EMAILINPUTFORM_DISPLAYNAME_LABEL, "Angezeigter Name");
            l.SetText(SECTION_EMAIL_INPUT_FORM, EMAILINPUTFORM_OK_BUTTON, "Ok");
            l.SetText(SECTION_EMAIL_INPUT_FORM, EMAILINPUTFORM_CANCEL_BUTTON, "Abbrechen");

            #endregion

            #region FILE_FILTERS

            // These are the file dialog filter names, all files and flight plans.
            l.SetText(SECTION_FILE_FILTERS, "AllFiles", "Alle Dateien");
            l.SetText(SECTION_FILE_FILTERS, FILEFILTERS_FLIGHTPLAN_FILES, "Flugpläne");

            #endregion

            #region ERROR_PARTS

            // Both error-part entries store their key constant as their value.
            l.SetText(SECTION_ERROR_PARTS, ERRORPARTS_EMAIL, ERRORPARTS_EMAIL);
            l.SetText(SECTION_ERROR_PARTS, ERRORPARTS_FTP, ERRORPARTS_FTP);

            #endregion

            #region SECTION_TASKEDITOR

            // These three hints describe the override states of a task editor option: overrides
            // the default, uses the default, or blocked until another option is enabled.
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_USEIT_HINT, "Diese Einstellung wird die Standardservereinstellung überschreiben");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_DONTUSEIT_HINT, "Es wird die Standardservereinstellung genutzt");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_DISABLED_HINT, "Eine andere Option muss zuerst aktiviert werden");

            // The literal key "TabLogs" is also set in SECTION_SERVER_SETTINGS_WINDOW, with the
            // singular value "Log".
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_DEDICATEDSERVER, "Dedicated Server");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_FLIGHTSETTINGS, "Flugoptionen");
            l.SetText(SECTION_TASKEDITOR, "TabLogs", "Logs");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_COMPETITION, "Wettkampf");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_TAB_INTERACTING, "Interaktion");

            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_BUTTON_CLOSE, "Task Editor schließen");

            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SERVERNAME, "Servername");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_PASSWORD, "Passwort");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_ADMINPASSWORD, "Admin Passwort");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_MAXPING, "Max Ping");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_MINPLAYERS, "Min Spieler");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_MAXPLAYERS, "Max Spieler");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_ALLOWSAVEFLIGHTPLAN, "Erlaube den Flugplan zu speichern");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_JOINTIMELIMIT, "Jointime Limit");
            // The label tells users to enter "inf" to switch the limit off, the same keyword
            // listed for ADMINCOMMAND_STOPJOIN.
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_JOINTIMELIMIT_MINUTES, "Minuten (Trage \"inf\" ein um das Jointime Limit abzuschalten)");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_RACESTART, "Wettkampfstart");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_MINUTES, "Minuten");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_STARTTIMEWINDOW, "Start Zeitfenster");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_AUTOMATICSTART, "Automatischer Flugstart");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_RESETSTOPJOINWITHFIRSTUSER, "Setze das Stopjoin zurück sobald sich der erste Benutzer verbindet");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_FLIGHTDESCRIPTION, "Flugbeschreibung");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG, "Logs speichern");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG_EVENTSONLY, "Speichere nur die Events");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG_USEUTC, "Benutze UTC");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG_DONTSAVEEMPTY, "Leere Logs nicht speichern");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_SAVE_LOG_LANGUAGE, "Sprache");
            l.SetText(SECTION_TASKEDITOR, TASKEDITOR_LABEL_USE_OWN_INTERACTING, "Benutze eigene Condor Interaktion");

            #endregion

            #region SECTION_CTDB

            // Errors with details take the detail as {0}. The CRC and unknown task errors have
            // fixed text.
            l.SetText(SECTION_CTDB, CTDB_NAME, "Condor-Club");
            l.SetText(SECTION_CTDB, CTDB_ERROR_DOWNLOAD, "CTDB Fehler beim Download: {0}");
            l.SetText(SECTION_CTDB, CTDB_ERROR_UPLOAD, "CTDB Fehler beim Upload: {0}");
            l.SetText(SECTION_CTDB, CTDB_ERROR_BADCRC, "CTDB Fehler - Falscher CRC");
            l.SetText(SECTION_CTDB, CTDB_ERROR_TASKUNKNOWN, "CTDB Fehler - Flugplan unbekannt");
            l.SetText(SECTION_CTDB, CTDB_ERROR_UPLOADNOTACCEPTED, "CTDB Fehler - RaceResult Upload wurde nicht aktzeptiert");
            // {0} is the race result file that could not be found.
            l.SetText(SECTION_CTDB, CTDB_ERROR_COULD_NOT_FIND_RACERESULT, "CTDB Fehler - Konnte die RaceResult Datei nicht finden: {0}");
            // These two texts mark the start and the successful end of an upload.
            l.SetText(SECTION_CTDB, CTDB_UPLOAD_STARTED, "Beginne Upload zu CondorClub");
            l.SetText(SECTION_CTDB, CTDB_UPLOAD_SUCCESS, "Upload zu CondorClub erfolgreich abgeschlossen");

            #endregion

            #region SECTION_VARIABLES

            // These entries give German display names to variable keys, and several share their
            // names with tokens used above, such as USERVARIABLES_WAYPOINTNAME and %waypointname%.
            // USERVARIABLES_TEXT and USERVARIABLES_JOINTIME store their key constant as their
            // value.
            l.SetText(SECTION_USERVARIABLES, "User", "Nutzername");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_SECONDUSER, "Zweiter Benutzer");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_TEXT, USERVARIABLES_TEXT);
            l.SetText(SECTION_USERVARIABLES, "Flightplan", "Flugplan");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_JOINTIME, USERVARIABLES_JOINTIME);
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_ADMINPASSWORD, "Adminpasswort");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_FLIGHTPLANPATH, "Flugplanpfad");
            l.SetText(SECTION_USERVARIABLES, "Servername", "Servername");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_LANDSCAPENAME, "Landschaftsname");
            l.SetText(SECTION_USERVARIABLES, "Taskname", "Taskname");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTCOUNT, "Anzahl Wegpunkte");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_TASKDISTANCE, "Taskdistanz");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_CTDBOFFLINERESULTS, "CondorClub Offline Ergebnis");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_CTDBONLINERESULTS, "CondorClub Online Ergebnis");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_RESTJOINTIME, "Restliche Jointime");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_STARTWINDOWTIME, "Startfensterzeit");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTNAME, "Wegpunktname");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTNUMBER, "Wegpunktnummer");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTBOTTOM, "Unteres Ende vom Wegpunkt");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_WAYPOINTTOP, "Oberes Ende vom Wegpunkt");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_WINDDIRECTION, "Windrichtung");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_WINDSPEED, "Windgeschwindigkeit");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_TURBULENCES, "Turbulenzen");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_THERMALSSTRENGTH, "Thermikstärke");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_THERMALSWIDTH, "Thermikbreite");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_THERMALSHEIGHT, "Thermikhöhe");
            // USERVARIABLES_DSHVERSION shares its name with the %dshversion% token in
            // SECTION_ONLINEUPDATE.
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_DSHVERSION, "ValneVex Version");
            // Three fixed places and one entry for the current pilot follow.
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_LOCALRESULT1, "Lokales Ergebnis 1. Platz");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_LOCALRESULT2, "Lokales Ergebnis 2. Platz");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_LOCALRESULT3, "Lokales Ergebnis 3. Platz");
            l.SetText(SECTION_USERVARIABLES, USERVARIABLES_LOCALRESULTPILOT, "Lokales Ergebnis für aktuellen Pilot");
            // These three calls write to SECTION_DB, not SECTION_USERVARIABLES, even though they
            // sit inside the variables region. DB_WITH_PENALTY carries its own %db_penaltypoints%
            // token.
            l.SetText(SECTION_DB, DB_NO_PENALTY, "ohne Strafpunkte");
            l.SetText(SECTION_DB, DB_WITH_PENALTY, "mit %db_penaltypoints% Strafpunkten");
            // This sentence carries %db_penaltytext% next to the other %db_*% tokens. With the
            // no-penalty text inserted there, the sentence ends "... %db_tasktime% ohne
            // Strafpunkte beendet".
            l.SetText(SECTION_DB, DB_LOCALRESULT, "%db_place% Platz: %db_user% (%db_rn%, %db_cn%) mit %db_plane% hat den Task in %db_tasktime% %db_penaltytext% beendet");

            #endregion

            #region SECTION_UPDATECDS

            // There are three update states: available, done, and postponed because the server is
            // in use.
            l.SetText(SECTION_UPDATECDS, UPDATECDS_UPDATE_AVAILABLE, "Es ist eine neue CDS Version verfügbar.");
            l.SetText(SECTION_UPDATECDS, UPDATECDS_UPDATE_DONE, "CDS wurde auf die neueste Version geupdated.");
            l.SetText(SECTION_UPDATECDS, UPDATECDS_UPDATE_CANT_UPDATE, "Kann das Update von CDS nicht durchführen, weil der Server in Benutzung ist. Ich probiere es später noch einmal.");

            #endregion

            #region SECTION_SERVERWINDOW

            // This is a confirmation question, because starting a flight plan stops the running
            // server first.
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_SERVER_ALREADY_RUNS, "Der Server läuft schon. Wenn der Flugplan gestartet wird, dann wird der Server zuvor gestoppt. Fortfahren?");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_WRONG_VERSION, "Task Version passt nicht zur Server Hauptversion.");
            // The literal key "ServerLog" is also set in SECTION_TASKHISTORY, with different
            // capitalisation of "Log".
            l.SetText(SECTION_SERVERWINDOW, "ServerLog", "Server log");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_CANTSTART, "Server kann nicht gestartet werden. Port wird benutzt.");
            l.SetText(SECTION_SERVERWINDOW, "User", "Benutzer");
            // In this section the literal key "Flightplans" holds the singular "Flugplan", unlike
            // the plural used for it elsewhere.
            l.SetText(SECTION_SERVERWINDOW, "Flightplans", "Flugplan");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_INGAMETIME, "Zeit im Spiel");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_STATUS, SERVERWINDOW_STATUS);
            // These labels make up the running-flight display: estimated time to the end, stopjoin
            // countdown, start countdown, leader and distance.
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_RESTTIME, "Geschätzte Zeit bis zum Ende");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_STOPJOININ, "Stopjoin in");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_RACESTARTIN, "Start in");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_LEADER, "Führender");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_DISTANCE, "Distanz");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_MESSAGES, "Nachrichten im Flug");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_SEND, "Senden");
            // "nie" is a standalone word.
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_NEVER, "nie");

            // These are the flight plan list commands, including moving an entry one place up or
            // down.
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_STARTTASK, "Starte Task");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_ADDFLIGHTPLAN, "Flugplan hinzufügen");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_REMOVEFLIGHTPLAN, "Flugplan entfernen");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_EDITFLIGHTPLAN, "Flugplan bearbeiten");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_MOVEUP, "Eins nach oben");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_MOVEDOWN, "Eins nach unten");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_FLIGHTPLAN_HISTORY, "Historie");

            // The kick and ban items reuse the admin command constants as their values, so they
            // show the same strings as the ADMINCOMMAND captions.
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_USER_INFO, "Info");
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_USER_KICK, ADMINCOMMAND_KICK);
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_USER_BAN, ADMINCOMMAND_BAN);

            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_NO_TASK, "kein Task");
            // The km unit stores its key constant as its value.
            l.SetText(SECTION_SERVERWINDOW, SERVERWINDOW_KM, SERVERWINDOW_KM);

            #endregion

            #region SECTION_ONLINEUPDATE

            // %dshversion% is the new version number in the update notice, and the next text asks
            // whether to install it.
            l.SetText(SECTION_ONLINEUPDATE, ONLINEUPDATE_NEW_UPDATE, "Es ist die neue Version %dshversion% von ValneVex verfügbar.");
            l.SetText(SECTION_ONLINEUPDATE, ONLINEUPDATE_NEW_UPDATE_INSTALL, "Möchtest du diese Version jetzt installieren?");
            // The literal key "Caption" holds this section's window title, just as it does in
            // SECTION_EMAIL_INPUT_FORM.
            l.SetText(SECTION_ONLINEUPDATE, "Caption", "Update");
            l.SetText(SECTION_ONLINEUPDATE, ONLINEUPDATE_RESTART, "Es notwendig ValneVex zu beenden und wieder zu starten um das Update einzuspielen. Möchtest du jetzt neustarten?");

            #endregion

            #region SECTION_STATISTICS

            // The statistics labels end in a colon, so a value can follow directly. "FlownKM" is a
            // literal key, also used in SECTION_TASKHISTORY without a colon.
            l.SetText(SECTION_STATISTICS, STATISTICS_COMPLETE_USERCOUNT, "Komplette Benutzeranzahl:");
            l.SetText(SECTION_STATISTICS, STATISTICS_FINISHED_USERCOUNT, "Gefinishte Benutzeranzahl:");
            l.SetText(SECTION_STATISTICS, STATISTICS_RACECOUNT, "Anzahl der Rennen:");
            l.SetText(SECTION_STATISTICS, STATISTICS_MOST_USER_ON_SERVER, "Meiste Benutzer auf Server:");
            l.SetText(SECTION_STATISTICS, "FlownKM", "Geflogene Kilometer:");
            l.SetText(SECTION_STATISTICS, STATISTICS_TODAY, "Heute");
            l.SetText(SECTION_STATISTICS, STATISTICS_TOTAL, "Gesamt");
            l.SetText(SECTION_STATISTICS, "Close", "Schließe Statistik");

            #endregion

            #region SECTION_TASKHISTORY

            // These are the task history summary labels and tab names, followed by the result
            // column headers.
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_TASKS, "Flugplan");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_FLIGHTCOUNT, "Flüge");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_PILOTCOUNT, "Piloten");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_FINISHERCOUNT, "Finisher");
            l.SetText(SECTION_TASKHISTORY, "FlownKM", "Geflogene KM");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_AVERAGETIME, "Durchschnittl. Zeit");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_AVERAGESPEED, "Durchschnittl. Geschwindigkeit");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_FLIGHTS, "Flüge");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_OVERALLRECORDS, "Rekorde");
            l.SetText(SECTION_TASKHISTORY, "ServerLog", "Server Log");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_RESULTS, "Ergebnisse");
            l.SetText(SECTION_TASKHISTORY, "Close", "Schließe Historie");

            // The start column header reuses ADMINCOMMAND_START, and the status column reuses
            // SERVERWINDOW_STATUS.
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_START, ADMINCOMMAND_START);
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_DURATION, "Dauer");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_PILOTS, "Piloten");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_FINISHED, "Beendet");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_PILOT, "Pilot");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_PLANE, "Flugzeug");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_TIME, "Zeit");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_PENALTY, "Strafe");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_RANK, "Platz");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_STATUS, SERVERWINDOW_STATUS);
            // CN and RN are kept as given, and the same pair appears as %db_cn% and %db_rn% in
            // DB_LOCALRESULT.
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_CN, "CN");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_RN, "RN");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_DISTANCE, "Strecke");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_SPEED, "Geschwindigkeit");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_SCORE, "Punkte");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_TEAMSCORE, "Teampunkte");
            l.SetText(SECTION_TASKHISTORY, TASKHISTORY_COLUMN_TEAM, "Team");

            #endregion

            #region SECTION_DBTASKEXPORT

            // Each literal key here has its own copy in this section, separate from those in
            // SECTION_COMMON and SECTION_USERVARIABLES.
            l.SetText(SECTION_DBTASKEXPORT, "Flightplan", "Flugplan");
            l.SetText(SECTION_DBTASKEXPORT, "Flightplans", "Flugpläne");
            l.SetText(SECTION_DBTASKEXPORT, "AllFiles", "Alle Dateien");
            l.SetText(SECTION_DBTASKEXPORT, DBTASKEXPORT_EXPORT, "Speichere in Datei");
            l.SetText(SECTION_DBTASKEXPORT, "Close", "Schließe Export");
            l.SetText(SECTION_DBTASKEXPORT, DBTASKEXPORT_EXPORTED, "Flugplan exportiert");

            #endregion

            #region SECTION_CONDOR_INTERACTING
            // These are the event and action list headers and the fields of the action editor,
            // ending with the variables button and the URL field.
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_EVENTS, "Ereignisse");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_COLUMN_EVENT, "Ereignis");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_COLUMN_ACTION, "Aktion");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_EVENT, "Ereignis");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_ACTION, "Aktion");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_FILENAME, "Dateiname");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_ARGUMENTS, "Argumente");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_WORKINGDIRECTORY, "Arbeitsverzeichnis");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_WINDOWSTYLE, "Windowstyle");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_REPEATEVERY, "Wiederhole jede");
            // "min" is the unit word after the repeat interval label just above it.
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_MINUTE, "min");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_TASKINFOLANGUAGE, "Taskinfo Sprache");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_SAYTEXT, "Sage Text");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_BUTTON_VARIABLES, "Variabeln");
            l.SetText(SECTION_CONDOR_INTERACTING, INTERACTING_LABEL_URL, "Url");
            #endregion


            #region SECTION_SERVER_SETTINGS_WINDOW

            // These are the server settings tabs, the server list columns and buttons, and then
            // the per-server field labels.
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_SETTINGS, "Einstellungen");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_ADDITIONAL_SETTINGS, "Zusätzliche Einstellungen");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_RACERESULTS, "RaceResult");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_SERVERLISTS, "Serverlisten");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, "TabLogs", "Log");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_TAB_UPLOAD, "Upload");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, "Server", "Server");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, "Displayname", "Anzeigename");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_ROW_RUNNING, "Läuft");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_BUTTON_CREATESERVER, "Erstelle neuen Server");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_BUTTON_ADDSERVER, "Server hinzufügen");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_BUTTON_DELETESERVER, "Diesen Server löschen");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, "Close", "Schließe Server Management");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_PATH, "Pfad");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, "Displayname", "Anzeigename");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, "Servername", "Servername");
            // The port label stores its key constant as its value.
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_PORT, SERVERSETTINGS_LABEL_PORT);
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MAXPING, "Max Ping (ms)");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MINPLAYER, "Min Spieler");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MAXPLAYER, "Max Spieler");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_JOINTIMELIMIT, "Jointime Limit (Minuten)");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, "Password", "Passwort");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_ADMINPASSWORD, "Admin Passwort");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MANUALIP, "Manuelle IP nutzen");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_COMPETITION_NAME, "Wettkampfname");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_COMPETITION_PASSWORD, "Wettkampfpasswort");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MAXTOWPLANE, "Max Schleppflugzeuge");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_MAXSPECTATORS, "Max Zuschauer");
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_SERVERVERSION, "Serverversion");
            // The label gives the unit, seconds, for the wait before a server restart.
            l.SetText(SECTION_SERVER_SETTINGS_WINDOW, SERVERSETTINGS_LABEL_WAIT_BEFORE_RESTART, "Sekunden vor Serverneustart");

            #endregion

            // Nothing earlier in the method saves. This single call writes out every text set
            // above for the language loaded at the start.
            l.SaveSelectedLanguageFile();
        }
    }
}
