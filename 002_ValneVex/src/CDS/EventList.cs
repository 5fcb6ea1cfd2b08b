/*
 * Turns each text line of a dedicated server log into typed notifications. The constructor fills
 * Items with one EventDeclaration per known kind of line. Each declaration carries an identifying
 * text and data declarations that cut fields such as a pilot name out of the line. CheckTextLine
 * tests a line against every declaration in order, extracts its fields and appends any stored
 * extra data results. It hands each match to DoEventWork, which records it in the server history,
 * raises the typed event with values picked by GetData, runs the interact list unless this is the
 * first load, and raises OnEvent last. A line that matches nothing raises OnUnknownEvent.
 */
using ValneVex.LanguageSupport;

using System.Collections.Generic;

namespace ValneVex.CDS
{
    /// <summary>
    /// Holds three things: the ordered declaration list, the events raised for matched lines, and a
    /// set of extra data results that are appended to fitting events until cleared. Each instance
    /// is bound to the interact list and server history given at construction.
    /// </summary>
    public class EventList
    {
		/// <summary>
		/// Raised for every matched line, after the typed event and the interact list, with the
		/// event type, the full data result list and the formatted text. A handler that keeps the
		/// list must copy it, because CheckTextLine clears that list as soon as DoEventWork
		/// returns.
		/// </summary>
		public event OnEventHandler OnEvent;

		/// <summary>
		/// Not raised for a chat line that a task info, server info or rules request has already
		/// answered earlier in the same pass of CheckTextLine.
		/// </summary>
		public event OnUserTalkedHandler OnUserTalked;
		public event OnServerStartedHandler OnServerStarted;
		public event OnServerRestartedHandler OnServerRestarted;
		public event OnAerotowStartedHandler OnAerotowStarted;
		public event OnFlightStartedHandler OnFlightStarted;
		public event OnUnknownAdminCommandHandler OnUnknownAdminCommand;
		public event OnJoinTimeChangedHandler OnJoinTimeChanged;
		public event OnInfiniteJoinTimeHandler OnInfiniteJoinTime;
		public event OnUserCrashedHandler OnUserCrashed;
		public event OnUserCompletedTaskHandler OnUserCompletedTask;
		/// <summary>
		/// Receives only the pilot name. The waypoint name that GetData also extracts for a turn is
		/// still in the data result list passed to OnEvent.
		/// </summary>
		public event OnUserTurnedHandler OnUserTurned;
		public event OnUserEnteredCloudHandler OnUserEnteredCloud;
		public event OnUserLeftCloudHandler OnUserLeftCloud;
		public event OnUserTestedFlutterHandler OnUserTestedFlutter;
		public event OnUserReleasedHandler OnUserReleased;
		public event OnUserEnteredPenaltyHandler OnUserEnteredPenalty;
		public event OnUserLeftPenaltyHandler OnUserLeftPenalty;
		/// <summary>
		/// Raised for the UserLifted event type.
		/// </summary>
		public event OnUserFoundOutstandingLiftHandler OnUserFoundOutstandingLift;
		public event OnUserBrokeTowRopeHandler OnUserBrokeTowRope;
		public event OnUserGotTroubleWithTowPlaneHandler OnUserGotTroubleWithTowPlane;
		public event OnUserRepairedOnTheFlyHandler OnUserRepairedOnTheFly;
		/// <summary>
		/// Receives the name and then the id, in the order GetData adds User1 and UserId.
		/// </summary>
		public event OnUserConnectedHandler OnUserConnected;
		public event OnUserDisconnectedHandler OnUserDisconnected;
		public event OnUserLandedHandler OnUserLanded;
		/// <summary>
		/// Raised for the TowPlaneRocksWing event type, with the pilot name.
		/// </summary>
		public event OnUserRockWingsHandler OnUserRockWings;
		public event OnUserRestartedTaskHandler OnUserRestartedTask;
		public event OnUserRestartedFlightHandler OnUserRestartedFlight;
		public event OnUserStartedTaskHandler OnUserStartedTask;
		public event OnUserJoinedHandler OnUserJoined;
		public event OnUserPenaltyWrongWindowEntranceHandler OnUserPenaltyWrongWindowEntrance;
		public event OnUserPenaltyTouchingWindowHandler OnUserPenaltyTouchingWindow;
		public event OnUserLikesGForcesHandler OnUserLikesGForces;
		public event OnUserRippedWingHandler OnUserRippedWing;
		public event OnUserGotTroubleWithWinchHandler OnUserGotTroubleWithWinch;
		public event OnUserEatingTailKnuckleHandler OnUserEatingTailKnuckle;
		/// <summary>
		/// Receives both parties, User1 then User2. Tree collisions are excluded from that
		/// declaration and arrive through OnUserCollidedWithTrees instead.
		/// </summary>
		public event OnUserCollidedWithHandler OnUserCollidedWith;
		public event OnUserCollidedWithTreesHandler OnUserCollidedWithTrees;
		public event OnUserAskTaskInfoHandler OnUserAskTaskInfo;
		public event OnUserAskServerInfoHandler OnUserAskServerInfo;
		public event OnUserAskRulesHandler OnUserAskRules;
		/// <summary>
		/// Raised for the UserRowBreak event type, which is matched by the rope-break text.
		/// </summary>
		public event OnUserRowBreakHandler OnUserRowBreak;
		public event OnUserStartedMotorHandler OnUserStartedMotor;
		/// <summary>
		/// Raised only when no declaration matched the line. Its single argument is the
		/// unknown-event language template, with the Text variable filled from the whole line.
		/// </summary>
		public event OnUnknownEventHandler OnUnknownEvent;
		/// <summary>
		/// Its first argument is the password as extracted from the line. hideAdminPassword masks
		/// only the formatted text argument, not this value.
		/// </summary>
		public event OnAdminPasswordSetToHandler OnAdminPasswordSetTo;
		public event OnPlayerDoesNotExistHandler OnPlayerDoesNotExist;
		public event OnCompetitionStartedHandler OnCompetitionStarted;
		public event OnModifiedLandscapeDetectedHandler OnModifiedLandscapeDetected;
		public event OnDSCouldNotStartHandler OnDSCouldNotStart;
		public event OnModifiedCondorExeDetectedHandler OnModifiedCondorExeDetected;
		public event OnSwitchedThermalHelpersHandler OnSwitchedThermalHelpers;
		public event OnCantLoadFlightplanHandler OnCantLoadFlightplan;
		public event OnTooLateToChangeStopJoinHandler OnTooLateToChangeStopJoin;
		public event OnModifiedPlaneDetectedHandler OnModifiedPlaneDetected;

		/// <summary>
		/// Separator between a pilot name and chat text. It is the identifying text of UserTalk,
		/// and it splits the name from the message in the three chat request declarations.
		/// </summary>
		private const string IDENT_USERTALKED = ": ";

		/// <summary>
		/// Together with TOSEARCHTEXT_SERVERSTARTED it brackets the flight plan. A line of the form
		/// "Dedicated server started (X)." yields X as the Flightplan field.
		/// </summary>
		private const string IDENT_SERVERSTARTED = "Dedicated server started (";
		private const string TOSEARCHTEXT_SERVERSTARTED = ").";
		private const string IDENT_AEROETOWSTARTED = "Aerotow launching procedure started.";
		private const string IDENT_FLIGHTSTARTED = "Flight started.";
		private const string IDENT_SERVERRESTARTED = "Dedicated server restarting.";
		private const string IDENT_UNKNOWNADMINCOMMAND = "Unknown admin command.";
		/// <summary>
		/// The join time value is taken between this prefix and TOSEARCHTEXT_JOINTIMELIMITCHANGED.
		/// </summary>
		private const string IDENT_JOINTIMELIMITCHANGED = "Join time limit changed to ";
		private const string TOSEARCHTEXT_JOINTIMELIMITCHANGED = "minutes.";
		private const string IDENT_INFINITEJOINTIME = "Join time limit turned off.";
		/// <summary>
		/// From here on, suffix markers identify pilot events. Each is declared with an empty from
		/// text and the marker as to text, so the pilot name is the part of the line before the
		/// marker.
		/// </summary>
		private const string IDENT_USERCRASHED = " crashed.";
		private const string IDENT_USERCOMPLETEDTASK = " completed task.";
		/// <summary>
		/// Serves both as the end of the pilot name and as the start of the waypoint name. The
		/// waypoint name's to text is empty.
		/// </summary>
		private const string IDENT_USERTURNED = " turned ";
		private const string IDENT_USERENTEREDCLOUD = " entered cloud.";
		private const string IDENT_USERLEFTCLOUD = " left cloud.";
		private const string IDENT_USERTESTEDFLUTTER = " tested flutter.";
		private const string IDENT_USERRELEASED = " released";
		private const string IDENT_USERENTEREDPENALTY = " entered penalty zone.";
		private const string IDENT_USERLEFTPENALTY = " left penalty zone.";
		private const string IDENT_USERFOUNDOUTSTANDINGLIFT = " found an outstanding lift.";
		private const string IDENT_USERBROKETOWROPE = " broke the tow rope.";
		private const string IDENT_USERGOTTROUBLEWITHTOWPLANE = " has trouble following the towplane.";
		private const string IDENT_USERREPAIREDONTHEFLY = " repaired his plane on the fly.";
		private const string IDENT_USERCONNECTED = " connected.";
		/// <summary>
		/// Open and close brackets that split a connect line. The name ends at the open bracket,
		/// and the user id lies between the brackets.
		/// </summary>
		private const string IDENT_USERCONNECTEDCLEANNAME = "(";
		private const string IDENT_USERCONNECTEDENDID = ")";
		private const string IDENT_USERDISCONNECTED = " disconnected.";
		private const string IDENT_USERLANDED = " landed.";
		private const string IDENT_USERROCKWINGS = " doesn't care if towplane rocks its wings.";
		private const string IDENT_USERRESTARTEDTASK = " restarted task.";
		private const string IDENT_USERRESTARTEDFLIGHT = " restarted.";
		private const string IDENT_USERSTARTEDTASK = " started task.";
		private const string IDENT_USERJOINED = " entered the game.";
		private const string IDENT_USERPENALTYWRONGWINDOWENTRANCE = " got penalty for wrong turnpoint window entrance";
		private const string IDENT_USERPENALTYTOUCHINGWINDOW = " got penalty for touching turnpoint window";
		private const string IDENT_USERLIKESGFORCES = " likes G-forces";
		private const string IDENT_USERRIPPEDWING = " ripped his wing off";
		private const string IDENT_USERGOTTROUBLEWITHWINCH = " has trouble with winch launching.";
		/// <summary>
		/// Splits a tail-knuckle line into two pilots. The first is the text before this marker;
		/// the second lies between this marker and TOSEARCHTEXT_USEREATINGTAILKNUCKLE.
		/// </summary>
		private const string IDENT_USEREATINGTAILKNUCKLE = " has eaten ";
		private const string TOSEARCHTEXT_USEREATINGTAILKNUCKLE = "'s tail knuckle";
		/// <summary>
		/// Also the start of IDENT_USERCOLLIDEDWITHTREES, which is why the tree text is passed as
		/// an exclude string for UserCollidedWith.
		/// </summary>
		private const string IDENT_USERCOLLIDEDWITH = " collided with ";
		private const string IDENT_IGNORETREES = " collided with trees";
		private const string IDENT_USERCOLLIDEDWITHTREES = " collided with trees";

		private const string IDENT_USERROWBREAK = " had a rope break.";

		private const string IDENT_USERSTARTEDMOTOR = " started motor.";

		/// <summary>
		/// Prefix of the admin password line. The password field is declared from this prefix with
		/// an empty to text.
		/// </summary>
		private const string IDENT_ADMINPASSWORDSETTO = "Admin password set to ";
		private const string IDENT_PLAYERDOESNOTEXIST = "Player does not exist or is not unique.";
		/// <summary>
		/// The pilot name is the text before this suffix. The other two "will be kicked" lines
		/// below follow the same pattern.
		/// </summary>
		private const string IDENT_MODIFIEDLANDSCAPE = " will be kicked. Modified landscape files detected.";

		private const string IDENT_DSCOULDNOTSTART = "Dedicated server could not be started.";

		private const string IDENT_MODIFIEDCONDOREXE = " will be kicked. Modfied Condor.exe file detected.";

		private const string IDENT_THERMALHELPERS = " switched on thermal helpers.";

		/// <summary>
		/// The flight plan path is declared from after this prefix, with an empty to text.
		/// </summary>
		private const string IDENT_CANTLOADFLIGHTPLAN = "Can't load ";

		private const string IDENT_TOOLATETOCHANGESTOPJOIN = "It's too late to change join time limit.";
		private const string IDENT_MODIFIEDPLANE = " will be kicked.Modified plane data detected.";

		/// <summary>
		/// Keywords found in a chat line. Each one identifies one of the three request
		/// declarations.
		/// </summary>
		private const string IDENT_TALK_TASKINFO = "taskinfo";
		private const string IDENT_TALK_SERVERINFO = "serverinfo";
		private const string IDENT_TALK_RULES = "rules";

		/// <summary>
		/// Singleton language source. It supplies the captions in DeclareDefaultEvents and the
		/// unknown-event template in CheckTextLine.
		/// </summary>
		private readonly LanguageAPI language;
        /// <summary>
        /// Run for each matched event unless the line comes from the first load. It must be
        /// non-null whenever firstLoad is false, since it is called without a null check.
        /// </summary>
        private readonly InteractList interactList;
        /// <summary>
        /// Optional: DoEventWork records every matched event into it only when it is not null.
        /// </summary>
        private readonly ServerHistory serverHistory;

        /// <summary>
        /// Declarations in declaration order. CheckTextLine tests every entry for each line, and
        /// GetEventDeclarationIndex returns the first entry of a given type, so adding or
        /// reordering entries changes which events fire and in what order.
        /// </summary>
        public List<EventDeclaration> Items { get; set; }

		/// <summary>
		/// Extra data results supplied from outside. ImplementExtraDataResult appends those whose
		/// type fits an event to that event's data, until ClearExtraDataResult empties the list.
		/// </summary>
		private List<DataResult> extraDataResults;

		/// <summary>
		/// Language must be set and Items created before DeclareDefaultEvents runs, since every
		/// declaration reads its caption through the language and is appended to Items.
		/// </summary>
		public EventList(InteractList interactList, ServerHistory serverHistory)
        {
            language = LanguageAPI.Instance;

            Items = new List<EventDeclaration>();

            this.interactList = interactList;
            this.serverHistory = serverHistory;

			extraDataResults = new List<DataResult>();

			DeclareDefaultEvents();
        }

        /// <summary>
        /// Matches one log line against every declaration and dispatches each match. There is no
        /// break after a match, so one line can raise several events. firstLoad suppresses the
        /// interact list and hideAdminPassword masks the password in texts. liveSave,
        /// ignoreServerlistCrawler and crawlerName are only passed on to the history and the
        /// interact list.
        /// </summary>
        public void CheckTextLine(string textLine, bool firstLoad, bool hideAdminPassword, bool liveSave, bool ignoreServerlistCrawler, string crawlerName)
        {
            // anyEventFound decides whether the line is reported as unknown at the end.
            // requestAnswered records that a chat request was handled for this line.
            bool anyEventFound = false;
			bool requestAnswered = false;

            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].IsEvent(textLine))
                {
					anyEventFound = true;

					// Generic chat is skipped once a request has answered the line. For example, a
					// chat line containing "taskinfo" can match TaskInfo first, which sets
					// requestAnswered, so the later UserTalk declaration does not dispatch it
					// again. This relies on the request declarations preceding UserTalk in Items.
					if (Items[i].Event != EventDeclaration.EventType.UserTalk ||
						(Items[i].Event == EventDeclaration.EventType.UserTalk && !requestAnswered))
					{
						// The declaration's GetData extracts the fields, then any fitting extra
						// data results are appended to that same list.
						List<DataResult> dataResult = ImplementExtraDataResult(Items[i].Event, Items[i].GetData(textLine));
						// For every type except AdminPassword this is the same list object as
						// dataResult, not a copy.
						List<DataResult> dataResultAdmin = Items[i].Event == EventDeclaration.EventType.AdminPassword ? new List<DataResult>() : dataResult;

						// Builds a separate list for the password line, so the text can be masked
						// without altering the data passed on.
						if (Items[i].Event == EventDeclaration.EventType.AdminPassword)
						{
							for (int j = 0; j < dataResult.Count; j++)
							{
								if (dataResult[j].DataType == DataDeclaration.TypeOfData.AdminPassword)
								{
									// With hideAdminPassword set, the password entry becomes three
									// asterisks in the copy. All other entries are copied by
									// reference.
									dataResultAdmin.Add(new DataResult(DataDeclaration.TypeOfData.AdminPassword, hideAdminPassword ? "***" : dataResult[j].Text));
								}
								else
								{
									dataResultAdmin.Add(dataResult[j]);
								}
							}
						}

						// The raw dataResult goes to the history, the typed events, the interact
						// list and OnEvent. The formatted text is built from dataResultAdmin, so
						// only the text carries the mask.
						DoEventWork(Items[i].Event, dataResult, Items[i].GetEventText(dataResultAdmin, hideAdminPassword),
							firstLoad, hideAdminPassword, liveSave, ignoreServerlistCrawler, crawlerName);
						// Once set, it stays true for the rest of this line. Only the three
						// request types set it, and it affects only the UserTalk check.
						requestAnswered = (requestAnswered || Items[i].Event == EventDeclaration.EventType.TaskInfo || Items[i].Event == EventDeclaration.EventType.ServerInfo || Items[i].Event == EventDeclaration.EventType.UserAskRules);

						// Empties the list that was handed to every consumer. For types other than
						// AdminPassword, both calls clear the same list.
						dataResult.Clear();
						dataResultAdmin.Clear();
					}
                }
            }

            // A line counts as unknown only when no declaration matched it, not when a match was
            // skipped by the chat request rule.
            if (!anyEventFound)
            {
                OnUnknownEvent?.Invoke(UserVariables.ReplaceVariables(language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                    CreateDefaultLanguage.UNKNOWNEVENT), new List<DataResult>() { new DataResult(DataDeclaration.TypeOfData.Text, textLine) }, hideAdminPassword));
            }
        }

		/// <summary>
		/// Appends to the given list every stored extra result whose data type is among the
		/// variables UserVariables lists for this event type, and returns that same list. For
		/// example, with two stored extras of different types, only the one whose type appears in
		/// the possible variables is added. Extras stay stored, so they are appended to every later
		/// matching event until cleared, and an extra added twice is appended twice.
		/// </summary>
		private List<DataResult> ImplementExtraDataResult(EventDeclaration.EventType eventType, List<DataResult> dataResult)
		{
			// Skips the variable lookup when no extras are stored.
			if (extraDataResults.Count > 0)
			{
				List<UserVariableItem> possibleVariables = UserVariables.GetPossibleVariables(eventType);

				for (int i = 0; i < extraDataResults.Count; i++)
				{
					// Each stored extra is kept only if some possible variable shares its data
					// type.
					if (possibleVariables.Exists(x => x.TypeOfData == extraDataResults[i].DataType))
					{
						dataResult.Add(extraDataResults[i]);
					}
				}
			}

			return dataResult;
		}

        /// <summary>
        /// Formats an event's text from given data by delegating to the first declaration of that
        /// type, and returns an empty string when no declaration has it. A null language selects
        /// the declaration's overload without a language argument.
        /// </summary>
        public string GetEventText(EventDeclaration.EventType eventType, List<DataResult> dataResult, LanguageAPI language, bool hideAdminPassword)
        {
            string text = string.Empty;

            int index = GetEventDeclarationIndex(eventType);

            if (index > -1)
            {
                text = language != null ? Items[index].GetEventText(dataResult, language, hideAdminPassword) : Items[index].GetEventText(dataResult, hideAdminPassword);
            }

            return text;
        }

        /// <summary>
        /// Passes a null language, so the declaration's own language-free overload is used.
        /// </summary>
        public string GetEventText(EventDeclaration.EventType eventType, List<DataResult> dataResult, bool hideAdminPassword)
        {
            return GetEventText(eventType, dataResult, null, hideAdminPassword);
        }

        /// <summary>
        /// Linear scan returning the index of the first declaration with the given type, or -1 when
        /// none exists.
        /// </summary>
        public int GetEventDeclarationIndex(EventDeclaration.EventType eventType)
        {
            int index = -1;

            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Event == eventType)
                {
                    index = i;
                    break;
                }
            }
               

            return index;
        }

		/// <summary>
		/// Returns null when the type is not declared.
		/// </summary>
		public EventDeclaration GetEventDeclaration(EventDeclaration.EventType eventType)
        {
			int index = GetEventDeclarationIndex(eventType);

			return index <= -1 ? null : Items[index];
		}

		/// <summary>
		/// Adds to the stored extras without removing earlier entries or duplicates.
		/// </summary>
		public void AddExtraDataResult(List<DataResult> dataResults)
		{
			extraDataResults.AddRange(dataResults);
		}

		/// <summary>
		/// Replaces the stored list with a fresh empty one. Data lists that already received extras
		/// through ImplementExtraDataResult keep them.
		/// </summary>
		public void ClearExtraDataResult()
		{
			extraDataResults.Clear();
			extraDataResults = null;

			extraDataResults = new List<DataResult>();
		}

        /// <summary>
        /// Builds the fixed declaration set, and the order matters: CheckTextLine tests and
        /// dispatches in this order, and the three chat request declarations must stay ahead of
        /// UserTalk. Each call passes a caption from the server events section, the identifying
        /// text, the language item name, an empty text, enabled set to true, the user-event flag,
        /// and data declarations given as a from text, a to text and a data type.
        /// </summary>
        private void DeclareDefaultEvents()
        {
            // The flight plan is bounded by the same prefix that identifies the line and by the
            // closing bracket and period.
            DeclareEvent(EventDeclaration.EventType.ServerStarted, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.SERVERSTARTED_CAPTION), IDENT_SERVERSTARTED, CreateDefaultLanguage.SERVERSTARTED, string.Empty, true, false,
                new List<DataDeclaration>() { new DataDeclaration(IDENT_SERVERSTARTED, TOSEARCHTEXT_SERVERSTARTED, DataDeclaration.TypeOfData.Flightplan) });

            DeclareEvent(EventDeclaration.EventType.ServerRestarted, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.SERVERRESTARTED_CAPTION), IDENT_SERVERRESTARTED, CreateDefaultLanguage.SERVERRESTARTED, string.Empty, true, false,
                new List<DataDeclaration>() { });

            DeclareEvent(EventDeclaration.EventType.AerotowStarted, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.AEROTOWSTARTED_CAPTION), IDENT_AEROETOWSTARTED, CreateDefaultLanguage.AEROTOWSTARTED, string.Empty, true, false,
                new List<DataDeclaration>() { });

            DeclareEvent(EventDeclaration.EventType.FlightStarted, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.FLIGHTSTARTED_CAPTION), IDENT_FLIGHTSTARTED, CreateDefaultLanguage.FLIGHTSTARTED, string.Empty, true, false,
                new List<DataDeclaration>() { });

            DeclareEvent(EventDeclaration.EventType.UnknownAdminCommand, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.UNKNOWNADMINCOMMAND_CAPTION), IDENT_UNKNOWNADMINCOMMAND, CreateDefaultLanguage.UNKNOWNADMINCOMMAND,
                string.Empty, true, false, new List<DataDeclaration>() { });

            DeclareEvent(EventDeclaration.EventType.JoinTimeChanged, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.JOINTIMECHANGED_CAPTION), IDENT_JOINTIMELIMITCHANGED, CreateDefaultLanguage.JOINTIMECHANGED, string.Empty,
                true, false, new List<DataDeclaration>() { new DataDeclaration(IDENT_JOINTIMELIMITCHANGED, TOSEARCHTEXT_JOINTIMELIMITCHANGED,
                DataDeclaration.TypeOfData.Jointime) });

            DeclareEvent(EventDeclaration.EventType.InfiniteJointTime, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.INFINITEJOINTIME_CAPTION), IDENT_INFINITEJOINTIME, CreateDefaultLanguage.INFINITEJOINTIME, string.Empty,
                true, false, new List<DataDeclaration>() { });

            // From here on, the pilot declarations use an empty from text and their own suffix as
            // the to text, giving User1 as the name, and they set the user-event flag.
            DeclareEvent(EventDeclaration.EventType.UserCrashed, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERCRASHED_CAPTION), IDENT_USERCRASHED, CreateDefaultLanguage.USERCRASHED, string.Empty, true, true,
                new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERCRASHED, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserCompletedTask, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERCOMPLETEDTASK_CAPTION), IDENT_USERCOMPLETEDTASK, CreateDefaultLanguage.USERCOMPLETEDTASK, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERCOMPLETEDTASK, DataDeclaration.TypeOfData.User1) });

            // Uses the overload with an exclude list, because "Join time limit turned off." also
            // contains " turned ". Two fields are declared: User1 before the marker and
            // WaypointName after it.
            DeclareEvent(EventDeclaration.EventType.UserTurned, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERTURNED_CAPTION), IDENT_USERTURNED, false, new List<string> { IDENT_INFINITEJOINTIME },
                CreateDefaultLanguage.USERTURNED, string.Empty, true, true, new List<DataDeclaration>() {
                new DataDeclaration(string.Empty, IDENT_USERTURNED, DataDeclaration.TypeOfData.User1),
                new DataDeclaration(IDENT_USERTURNED, string.Empty, DataDeclaration.TypeOfData.WaypointName) });

            DeclareEvent(EventDeclaration.EventType.UserEnteredCloud, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERENTEREDCLOUD_CAPTION), IDENT_USERENTEREDCLOUD, CreateDefaultLanguage.USERENTEREDCLOUD, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERENTEREDCLOUD, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserLeftCloud, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERLEFTCLOUD_CAPTION), IDENT_USERLEFTCLOUD, CreateDefaultLanguage.USERLEFTCLOUD, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERLEFTCLOUD, DataDeclaration.TypeOfData.User1) });

			DeclareEvent(EventDeclaration.EventType.UserTestedFlutter, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERTESTEDFLUTTER_CAPTION), IDENT_USERTESTEDFLUTTER, CreateDefaultLanguage.USERTESTEDFLUTTER, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERTESTEDFLUTTER, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserReleased, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERRELEASED_CAPTION), IDENT_USERRELEASED, CreateDefaultLanguage.USERRELEASED, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERRELEASED, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserEnteredPenalty, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERENTEREDPENALTY_CAPTION), IDENT_USERENTEREDPENALTY, CreateDefaultLanguage.USERENTEREDPENALTY, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERENTEREDPENALTY, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserLeftPenalty, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERLEFTPENALTY_CAPTION), IDENT_USERLEFTPENALTY, CreateDefaultLanguage.USERLEFTPENALTY, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERLEFTPENALTY, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserLifted, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERLIFTED_CAPTION), IDENT_USERFOUNDOUTSTANDINGLIFT, CreateDefaultLanguage.USERLIFTED, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERFOUNDOUTSTANDINGLIFT, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserBrokeTow, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERBROKETOW_CAPTION), IDENT_USERBROKETOWROPE, CreateDefaultLanguage.USERBROKETOW, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERBROKETOWROPE, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserGotTroubleWithTowplane, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERGOTTROUBLEWITHTOWPLANE_CAPTION), IDENT_USERGOTTROUBLEWITHTOWPLANE, CreateDefaultLanguage.USERGOTTROUBLEWITHTOWPLANE,
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERGOTTROUBLEWITHTOWPLANE, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserRepairedOnTheFly, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERREPAIREDONTHEFLY_CAPTION), IDENT_USERREPAIREDONTHEFLY, CreateDefaultLanguage.USERREPAIREDONTHEFLY, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERREPAIREDONTHEFLY, DataDeclaration.TypeOfData.User1) });

            // Declares User1 up to the open bracket and UserId between the brackets, the pair
            // GetData later reads for OnUserConnected.
            DeclareEvent(EventDeclaration.EventType.UserConnected, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERCONNECTED_CAPTION), IDENT_USERCONNECTED, CreateDefaultLanguage.USERCONNECTED, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERCONNECTEDCLEANNAME, DataDeclaration.TypeOfData.User1),
                new DataDeclaration(IDENT_USERCONNECTEDCLEANNAME, IDENT_USERCONNECTEDENDID, DataDeclaration.TypeOfData.UserId) });

            DeclareEvent(EventDeclaration.EventType.UserDisconnected, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERDISCONNECTED_CAPTION), IDENT_USERDISCONNECTED, CreateDefaultLanguage.USERDISCONNECTED, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERDISCONNECTED, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserLanded, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERLANDED_CAPTION), IDENT_USERLANDED, CreateDefaultLanguage.USERLANDED, string.Empty, true, true,
                new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERLANDED, DataDeclaration.TypeOfData.User1) });

			DeclareEvent(EventDeclaration.EventType.UserRowBreak, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
				CreateDefaultLanguage.ROPEBREAK_CAPTION), IDENT_USERROWBREAK, CreateDefaultLanguage.ROPEBREAK, string.Empty, true, true,
				new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERROWBREAK, DataDeclaration.TypeOfData.User1) });

			DeclareEvent(EventDeclaration.EventType.UserStartedMotor, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
				CreateDefaultLanguage.STARTEDMOTOR_CAPTION), IDENT_USERSTARTEDMOTOR, CreateDefaultLanguage.STARTEDMOTOR, string.Empty, true, true,
				new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERSTARTEDMOTOR, DataDeclaration.TypeOfData.User1) });

			DeclareEvent(EventDeclaration.EventType.TowPlaneRocksWing, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.PLANEROCKSWING_CAPTION), IDENT_USERROCKWINGS, CreateDefaultLanguage.PLANEROCKSWING, string.Empty, true, true,
                new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERROCKWINGS, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserRestartedTask, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERRESTARTEDTASK_CAPTION), IDENT_USERRESTARTEDTASK, CreateDefaultLanguage.USERRESTARTEDTASK, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERRESTARTEDTASK, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserRestartedFlight, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERRESTARTEDFLIGHT_CAPTION), IDENT_USERRESTARTEDFLIGHT, CreateDefaultLanguage.USERRESTARTEDFLIGHT,
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERRESTARTEDFLIGHT, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserStartedTask, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERSTARTEDTASK_CAPTION), IDENT_USERSTARTEDTASK, CreateDefaultLanguage.USERSTARTEDTASK, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERSTARTEDTASK, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserJoined, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERJOINED_CAPTION), IDENT_USERJOINED, CreateDefaultLanguage.USERJOINED, string.Empty, true, true,
                new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERJOINED, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserPenaltyWrongWindowEntrance, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERPENALTYWRONGWINDOWENTRANCE_CAPTION), IDENT_USERPENALTYWRONGWINDOWENTRANCE, CreateDefaultLanguage.USERPENALTYWRONGWINDOWENTRANCE,
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERPENALTYWRONGWINDOWENTRANCE, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserPenaltyTouchingWindow, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERPENALTYTOUCHINGWINDOW_CAPTION), IDENT_USERPENALTYTOUCHINGWINDOW, CreateDefaultLanguage.USERPENALTYTOUCHINGWINDOW,
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERPENALTYTOUCHINGWINDOW, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserLikesGForces, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERLIKESGFORCES_CAPTION), IDENT_USERLIKESGFORCES, CreateDefaultLanguage.USERLIKESGFORCES, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERLIKESGFORCES, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserRippedWing, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERRIPPEDWING_CAPTION), IDENT_USERRIPPEDWING, CreateDefaultLanguage.USERRIPPEDWING, string.Empty,
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERRIPPEDWING, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.UserGotTroubleWithWinch, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.USERGOTTROUBLEWITHWINCH_CAPTION), IDENT_USERGOTTROUBLEWITHWINCH, CreateDefaultLanguage.USERGOTTROUBLEWITHWINCH, 
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERGOTTROUBLEWITHWINCH, DataDeclaration.TypeOfData.User1) });

            // Declares two pilot fields, User1 and User2, which GetData returns in that order.
            DeclareEvent(EventDeclaration.EventType.UserEatingTailKnuckle, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.USEREATINGTAILKNUCKLE_CAPTION), IDENT_USEREATINGTAILKNUCKLE, CreateDefaultLanguage.USEREATINGTAILKNUCKLE,
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USEREATINGTAILKNUCKLE, DataDeclaration.TypeOfData.User1),
                new DataDeclaration(IDENT_USEREATINGTAILKNUCKLE, TOSEARCHTEXT_USEREATINGTAILKNUCKLE, DataDeclaration.TypeOfData.User2) });

			// Excludes the tree collision text, so such lines are left to the
			// UserCollidedWithTrees declaration. User2 runs from the marker with an empty to text.
			DeclareEvent(EventDeclaration.EventType.UserCollidedWith, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
				CreateDefaultLanguage.USERCOLLIDEDWITH_CAPTION), IDENT_USERCOLLIDEDWITH, false, new List<string>()
				{ IDENT_USERCOLLIDEDWITHTREES }, CreateDefaultLanguage.USERCOLLIDEDWITH, string.Empty, true, true, new List<DataDeclaration>() {
				new DataDeclaration(string.Empty, IDENT_USERCOLLIDEDWITH, DataDeclaration.TypeOfData.User1),
				new DataDeclaration(IDENT_USERCOLLIDEDWITH, string.Empty, DataDeclaration.TypeOfData.User2) });

			DeclareEvent(EventDeclaration.EventType.UserCollidedWithTrees, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
				CreateDefaultLanguage.USERCOLLIDEDWITHTREES_CAPTION), IDENT_USERCOLLIDEDWITHTREES, CreateDefaultLanguage.USERCOLLIDEDWITHTREES,
				string.Empty, true, true, new List<DataDeclaration>() {
				new DataDeclaration(string.Empty, IDENT_USERCOLLIDEDWITHTREES, DataDeclaration.TypeOfData.User1) });

			// Request declarations use the chat keyword as identifying text with the strict flag
			// set. They split the line at ": " into the asking pilot and the message text.
			DeclareEvent(EventDeclaration.EventType.TaskInfo, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.TASKINFO_CAPTION), IDENT_TALK_TASKINFO, true, CreateDefaultLanguage.TASKINFO, 
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERTALKED, DataDeclaration.TypeOfData.User1), 
                new DataDeclaration(IDENT_USERTALKED, string.Empty, DataDeclaration.TypeOfData.Text) });

            DeclareEvent(EventDeclaration.EventType.ServerInfo, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.SERVERINFO_CAPTION), IDENT_TALK_SERVERINFO, true, CreateDefaultLanguage.SERVERINFO, 
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERTALKED, DataDeclaration.TypeOfData.User1), 
                new DataDeclaration(IDENT_USERTALKED, string.Empty, DataDeclaration.TypeOfData.Text) });

            // Unlike the other two requests, this one is declared with the user-event flag
            // cleared.
            DeclareEvent(EventDeclaration.EventType.UserAskRules, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.USERASKRULES_CAPTION), IDENT_TALK_RULES, true, CreateDefaultLanguage.USERASKRULES, 
                string.Empty, true, false, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_USERTALKED, DataDeclaration.TypeOfData.User1), 
                new DataDeclaration(IDENT_USERTALKED, string.Empty, DataDeclaration.TypeOfData.Text) });

            // Server line without a pilot field. Its only data is the password after the prefix,
            // which CheckTextLine may mask in the text.
            DeclareEvent(EventDeclaration.EventType.AdminPassword, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.ADMINPASSWORDSETTO_CAPTION), IDENT_ADMINPASSWORDSETTO, CreateDefaultLanguage.ADMINPASSWORDSETTO, 
                string.Empty, true, false, new List<DataDeclaration>() { new DataDeclaration(IDENT_ADMINPASSWORDSETTO, string.Empty, 
                DataDeclaration.TypeOfData.AdminPassword) });

            DeclareEvent(EventDeclaration.EventType.PlayerDoesNotExists, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.PLAYERDOESNOTEXIST_CAPTION), IDENT_PLAYERDOESNOTEXIST, CreateDefaultLanguage.PLAYERDOESNOTEXIST, 
                string.Empty, true, false, new List<DataDeclaration>() { });

            // The identifying text comes from the public static field at the end of the class and
            // is read once here. Assigning that field later does not change a declaration that has
            // already been built.
            DeclareEvent(EventDeclaration.EventType.CompetitionStarted, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.COMPETITIONSTARTED_CAPTION), IDENT_DSH_COMPETITIONSTARTET, CreateDefaultLanguage.COMPETITIONSTARTED, 
                string.Empty, true, false, new List<DataDeclaration>() { });

            DeclareEvent(EventDeclaration.EventType.ModifiedLandscape, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.MODIFIEDLANDSCAPEDETECTED_CAPTION), IDENT_MODIFIEDLANDSCAPE, CreateDefaultLanguage.MODIFIEDLANDSCAPEDETECTED, 
                string.Empty, true, false, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_MODIFIEDLANDSCAPE, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.DSCouldNotStart, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.DSCOULDNOTSTART_CAPTION), IDENT_DSCOULDNOTSTART, CreateDefaultLanguage.DSCOULDNOTSTART, string.Empty, 
                true, false, new List<DataDeclaration>() { });

            // Declared after the three request declarations, which the requestAnswered check in
            // CheckTextLine relies on.
            DeclareEvent(EventDeclaration.EventType.UserTalk, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.USERTALK_CAPTION), IDENT_USERTALKED, CreateDefaultLanguage.USERTALK, string.Empty, true, true,
                new List<DataDeclaration>() {new DataDeclaration(string.Empty, IDENT_USERTALKED, DataDeclaration.TypeOfData.User1), new DataDeclaration(
                IDENT_USERTALKED, string.Empty, DataDeclaration.TypeOfData.Text) });

            DeclareEvent(EventDeclaration.EventType.ModifiedCondorExe, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.MODIFIECONDOREXEDETECTED_CAPTION), IDENT_MODIFIEDCONDOREXE, CreateDefaultLanguage.MODIFIECONDOREXEDETECTED, 
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_MODIFIEDCONDOREXE, DataDeclaration.TypeOfData.User1) });

            DeclareEvent(EventDeclaration.EventType.SwitchedThermalHelpers, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.SWITCHEDTHERMALHELPERS_CAPTION), IDENT_THERMALHELPERS, CreateDefaultLanguage.SWITCHEDTHERMALHELPERS, string.Empty, 
                true, true, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_THERMALHELPERS, DataDeclaration.TypeOfData.User1) });

            // Uses FlightplanPath, not Flightplan, so GetData reads this field under a different
            // data type from ServerStarted.
            DeclareEvent(EventDeclaration.EventType.CantLoadFlightplan, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.CANTLOADFLIGHTPLAN_CAPTION), IDENT_CANTLOADFLIGHTPLAN, CreateDefaultLanguage.CANTLOADFLIGHTPLAN, 
                string.Empty, true, true, new List<DataDeclaration>() { new DataDeclaration(IDENT_CANTLOADFLIGHTPLAN, string.Empty, DataDeclaration.TypeOfData.FlightplanPath) });

            DeclareEvent(EventDeclaration.EventType.TooLateToChangeStopJoin, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, 
                CreateDefaultLanguage.TOOLATETOCHANGESTOPJOIN_CAPTION), IDENT_TOOLATETOCHANGESTOPJOIN, CreateDefaultLanguage.TOOLATETOCHANGESTOPJOIN, 
                string.Empty, true, false, new List<DataDeclaration>() { });

            // Declared with an empty identifying text, the strict flag set and no data fields.
            // DoEventWork has no typed event for this type, so a match reaches only the history,
            // the interact list and OnEvent.
            DeclareEvent(EventDeclaration.EventType.RepeatingEvent, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
                CreateDefaultLanguage.REPEATINGEVENT_CAPTION), string.Empty, true, CreateDefaultLanguage.REPEATINGEVENT, string.Empty, 
                true, false, new List<DataDeclaration>() { });

			DeclareEvent(EventDeclaration.EventType.ModifiedPlane, language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS,
				CreateDefaultLanguage.MODIFIEDPLANEDETECTED_CAPTION), IDENT_MODIFIEDPLANE, CreateDefaultLanguage.MODIFIEDPLANEDETECTED, 
				string.Empty, true, false, new List<DataDeclaration>() { new DataDeclaration(string.Empty, IDENT_MODIFIEDPLANE, DataDeclaration.TypeOfData.User1) });
		}

        /// <summary>
        /// Shortcut with strict false and no exclude strings.
        /// </summary>
        private void DeclareEvent(EventDeclaration.EventType eventType, string name, string identificationString, string languageItemName, string text, bool enabled, 
            bool userEvent, List<DataDeclaration> dataDeclaration)
        {
            DeclareEvent(eventType, name, identificationString, false, languageItemName, text, enabled, userEvent, dataDeclaration);
        }

        /// <summary>
        /// Shortcut with an empty exclude list.
        /// </summary>
        private void DeclareEvent(EventDeclaration.EventType eventType, string name, string identificationString, bool strict, string languageItemName,
            string text, bool enabled, bool userEvent, List<DataDeclaration> dataDeclaration)
        {
            DeclareEvent(eventType, name, identificationString, strict, new List<string>(), languageItemName, text, enabled, userEvent, dataDeclaration);
        }

        /// <summary>
        /// Creates the declaration, copies each data declaration into it field by field in list
        /// order, then appends it to Items.
        /// </summary>
        private void DeclareEvent(EventDeclaration.EventType eventType, string name, string identificationString, bool strict,
            List<string> excludeStrings, string languageItemName, string text, bool enabled, bool userEvent, List<DataDeclaration> dataDeclaration)
        {
            EventDeclaration eventDeclaration = new EventDeclaration(eventType, name, identificationString, strict, excludeStrings, languageItemName, text, enabled, userEvent);

            foreach (DataDeclaration data in dataDeclaration)
            {
                eventDeclaration.AddDataDeclaration(data.FromSearchText, data.ToSearchText, data.DataType);
            }

            Items.Add(eventDeclaration);
        }

        /// <summary>
        /// Dispatches one matched event. The steps run in a fixed order: history record, field
        /// extraction, typed event, interact list, and OnEvent last.
        /// </summary>
        private void DoEventWork(EventDeclaration.EventType eventType, List<DataResult> dataResult, string eventText, bool firstLoad, bool hideAdminPassword,
			bool liveSave, bool ignoreServerlistCrawler, string crawlerName)
        {
			// Skipped when no server history was given.
			serverHistory?.Add(eventType, dataResult, liveSave);

            // The switch below reads only as many entries as GetData adds for each type. A type
            // added to one switch without the other would make the data[0] read fail with an
            // out-of-range error.
            List<string> data = GetData(eventType, dataResult);

            switch (eventType)
            {
                // Types with no case here raise no typed event but still reach the interact list
                // and OnEvent.
                case EventDeclaration.EventType.UserConnected:
                    OnUserConnected?.Invoke(data[0], data[1], eventText);
                    break;
                case EventDeclaration.EventType.UserCrashed:
                    OnUserCrashed?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserCompletedTask:
                    OnUserCompletedTask?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.TaskInfo:
                    OnUserAskTaskInfo?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserTurned:
                    OnUserTurned?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserEnteredCloud:
                    OnUserEnteredCloud?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserTestedFlutter:
                    OnUserTestedFlutter?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserReleased:
                    OnUserReleased?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserEnteredPenalty:
                    OnUserEnteredPenalty?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserLeftPenalty:
                    OnUserLeftPenalty?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserLifted:
                    OnUserFoundOutstandingLift?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserBrokeTow:
                    OnUserBrokeTowRope?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserGotTroubleWithTowplane:
                    OnUserGotTroubleWithTowPlane?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserRepairedOnTheFly:
                    OnUserRepairedOnTheFly?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.ServerInfo:
                    OnUserAskServerInfo?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserLanded:
                    OnUserLanded?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserJoined:
                    OnUserJoined?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserAskRules:
                    OnUserAskRules?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserStartedTask:
                    OnUserStartedTask?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserLeftCloud:
                    OnUserLeftCloud?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserRowBreak:
                    OnUserRowBreak?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserPenaltyWrongWindowEntrance:
                    OnUserPenaltyWrongWindowEntrance?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserPenaltyTouchingWindow:
                    OnUserPenaltyTouchingWindow?.Invoke(data[0], eventText);
                    break;
                // Passes the first and second pilot in the order GetData adds User1 and User2.
                case EventDeclaration.EventType.UserEatingTailKnuckle:
                    OnUserEatingTailKnuckle?.Invoke(data[0], data[1], eventText);
                    break;
                case EventDeclaration.EventType.UserLikesGForces:
                    OnUserLikesGForces?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserRippedWing:
                    OnUserRippedWing?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserCollidedWith:
                    OnUserCollidedWith?.Invoke(data[0], data[1], eventText);
                    break;
                case EventDeclaration.EventType.UserGotTroubleWithWinch:
                    OnUserGotTroubleWithWinch?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserTalk:
                    OnUserTalked?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.ServerStarted:
                    OnServerStarted?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.ServerRestarted:
                    OnServerRestarted?.Invoke(eventText);
                    break;
                case EventDeclaration.EventType.JoinTimeChanged:
                    OnJoinTimeChanged?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.TowPlaneRocksWing:
                    OnUserRockWings?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserDisconnected:
                    OnUserDisconnected?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserCollidedWithTrees:
                    OnUserCollidedWithTrees?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserRestartedTask:
                    OnUserRestartedTask?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.UserRestartedFlight:
                    OnUserRestartedFlight?.Invoke(data[0], eventText);
                    break;
				case EventDeclaration.EventType.UserStartedMotor:
					OnUserStartedMotor?.Invoke(data[0], eventText);
					break;
				case EventDeclaration.EventType.AerotowStarted:
                    OnAerotowStarted?.Invoke(eventText);
                    break;
                case EventDeclaration.EventType.FlightStarted:
                    OnFlightStarted?.Invoke(eventText);
                    break;
                case EventDeclaration.EventType.UnknownAdminCommand:
                    OnUnknownAdminCommand?.Invoke(eventText);
                    break;
                case EventDeclaration.EventType.InfiniteJointTime:
                    OnInfiniteJoinTime?.Invoke(eventText);
                    break;
                case EventDeclaration.EventType.AdminPassword:
                    OnAdminPasswordSetTo?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.PlayerDoesNotExists:
                    OnPlayerDoesNotExist?.Invoke(eventText);
                    break;
                case EventDeclaration.EventType.CompetitionStarted:
                    OnCompetitionStarted?.Invoke(eventText);
                    break;
                case EventDeclaration.EventType.ModifiedLandscape:
                    OnModifiedLandscapeDetected?.Invoke(data[0], eventText);
                    break;
				case EventDeclaration.EventType.ModifiedPlane:
					OnModifiedPlaneDetected?.Invoke(data[0], eventText);
					break;
				case EventDeclaration.EventType.DSCouldNotStart:
                    OnDSCouldNotStart?.Invoke(eventText);
                    break;
                case EventDeclaration.EventType.ModifiedCondorExe:
                    OnModifiedCondorExeDetected?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.SwitchedThermalHelpers:
                    OnSwitchedThermalHelpers?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.CantLoadFlightplan:
                    OnCantLoadFlightplan?.Invoke(data[0], eventText);
                    break;
                case EventDeclaration.EventType.TooLateToChangeStopJoin:
                    OnTooLateToChangeStopJoin?.Invoke(eventText);
                    break;
            }

            // On the first load, events are still recorded and raised, but no interactions run.
            if (!firstLoad)
            {
				interactList.Run(eventType, dataResult, hideAdminPassword, ignoreServerlistCrawler, crawlerName);
            }

			// Receives dataResult, which CheckTextLine clears right after this method returns.
			OnEvent?.Invoke(eventType, dataResult, eventText);

            // Clears only the local list of field values.
            data.Clear();
        }

        /// <summary>
        /// Maps an event type to the ordered field values handed to its typed event, reading each
        /// through EventDeclaration.GetUserDataText by data type. Types without a case get an empty
        /// list.
        /// </summary>
        public List<string> GetData(EventDeclaration.EventType eventType, List<DataResult> dataResult)
        {
            List<string> data = new List<string>();

            switch (eventType)
            {
                case EventDeclaration.EventType.UserConnected:
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.User1));
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.UserId));
                    break;
                // Two entries: the pilot name, then the waypoint name.
                case EventDeclaration.EventType.UserTurned:
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.User1));
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.WaypointName));
                    break;
                // Pilot-only events get one entry, the User1 name. Chat requests and chat lines
                // also land here, so their message text is not in this list.
                case EventDeclaration.EventType.UserCrashed:
                case EventDeclaration.EventType.UserCompletedTask:
                case EventDeclaration.EventType.TaskInfo:
                case EventDeclaration.EventType.UserEnteredCloud:
                case EventDeclaration.EventType.UserTestedFlutter:
                case EventDeclaration.EventType.UserReleased:
                case EventDeclaration.EventType.UserEnteredPenalty:
                case EventDeclaration.EventType.UserLeftPenalty:
                case EventDeclaration.EventType.UserLifted:
                case EventDeclaration.EventType.UserBrokeTow:
                case EventDeclaration.EventType.UserGotTroubleWithTowplane:
                case EventDeclaration.EventType.UserRepairedOnTheFly:
                case EventDeclaration.EventType.ServerInfo:
                case EventDeclaration.EventType.UserLanded:
                case EventDeclaration.EventType.UserOutlanded:
                case EventDeclaration.EventType.UserJoined:
                case EventDeclaration.EventType.UserAskRules:
                case EventDeclaration.EventType.UserStartedTask:
                case EventDeclaration.EventType.UserLeftCloud:
                case EventDeclaration.EventType.UserPenaltyWrongWindowEntrance:
                case EventDeclaration.EventType.UserPenaltyTouchingWindow:
                case EventDeclaration.EventType.UserLikesGForces:
                case EventDeclaration.EventType.UserRippedWing:
                case EventDeclaration.EventType.UserGotTroubleWithWinch:
                case EventDeclaration.EventType.UserTalk:
                case EventDeclaration.EventType.TowPlaneRocksWing:
                case EventDeclaration.EventType.UserDisconnected:
                case EventDeclaration.EventType.UserCollidedWithTrees:
                case EventDeclaration.EventType.UserRestartedTask:
                case EventDeclaration.EventType.ModifiedLandscape:
                case EventDeclaration.EventType.UserRestartedFlight:
                case EventDeclaration.EventType.ModifiedCondorExe:
                case EventDeclaration.EventType.SwitchedThermalHelpers:
                case EventDeclaration.EventType.UserRowBreak:
                case EventDeclaration.EventType.UserStartedMotor:
				case EventDeclaration.EventType.ModifiedPlane:
					data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.User1));
                    break;
                // Two-pilot events: User1 then User2.
                case EventDeclaration.EventType.UserEatingTailKnuckle:
                case EventDeclaration.EventType.UserCollidedWith:
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.User1));
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.User2));
                    break;
                case EventDeclaration.EventType.ServerStarted:
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.Flightplan));
                    break;
                case EventDeclaration.EventType.JoinTimeChanged:
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.Jointime));
                    break;
                // The raw password from the data list, not the masked value.
                case EventDeclaration.EventType.AdminPassword:
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.AdminPassword));
                    break;
                case EventDeclaration.EventType.CantLoadFlightplan:
                    data.Add(EventDeclaration.GetUserDataText(dataResult, DataDeclaration.TypeOfData.FlightplanPath));
                    break;
            }

            return data;
        }

        /// <summary>
        /// Identifying text for CompetitionStarted. As a static field with an initializer it is set
        /// before any constructor runs, so DeclareDefaultEvents already sees its value.
        /// </summary>
        public static string IDENT_DSH_COMPETITIONSTARTET = "Competition started";
    }
}
