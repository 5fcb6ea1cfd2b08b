/*
 * Watches a growing server console text, works out which part is new since the previous call,
 * splits it into lines and hands each line to an EventList. The EventList parses each line and
 * raises typed events. ServerOutput subscribes to those events in its constructor and re-raises
 * them under public events of the same names, through parentControl.MyInvoke, so subscribers
 * attach here rather than to the EventList. Load is meant to be called again and again with the
 * whole current text. lastText and lastPos carry state between calls, Reset clears that state, and
 * ManualEvent feeds a single line to the parser without touching it.
 */
using ValneVex.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValneVex.CDS
{
	public class ServerOutput
	{
		private const string USER_DELIMITER = ": ";
		/// <summary>
		/// Parser created and owned by this instance from the interact list and server history
		/// given to the constructor; every new line is handed to it.
		/// </summary>
		private readonly EventList eventList;
		/// <summary>
		/// Trimmed text seen by the last Load that found a change. Once it exceeds 2000 characters
		/// it is cut to its tail, and it serves as the anchor for finding new text when the length
		/// has not changed.
		/// </summary>
		private string lastText;
		/// <summary>
		/// Length of the trimmed text at the last parse; when the length differs, new text is taken
		/// to start at this offset.
		/// </summary>
		private int lastPos;
		private readonly Control parentControl;

		/// <summary>
		/// Raised with the new lines before any of them is parsed, so subscribers get the raw block
		/// ahead of the per-line events.
		/// </summary>
		public event OnServerOutputAddedHandler OnServerOutputAdded;
		/// <summary>
		/// Raised when the text goes from non-empty to empty; see the empty branch of Load.
		/// </summary>
		public event OnServerOutputClearedHandler OnServerOutputCleared;
		/// <summary>
		/// Subscribers receive a copy of the parsed data list, made in DoOnEvent.
		/// </summary>
		public event OnEventHandler OnEvent;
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
		public event OnUserTurnedHandler OnUserTurned;
		public event OnUserEnteredCloudHandler OnUserEnteredCloud;
		public event OnUserLeftCloudHandler OnUserLeftCloud;
		public event OnUserTestedFlutterHandler OnUserTestedFlutter;
		public event OnUserReleasedHandler OnUserReleased;
		public event OnUserEnteredPenaltyHandler OnUserEnteredPenalty;
		public event OnUserLeftPenaltyHandler OnUserLeftPenalty;
		public event OnUserFoundOutstandingLiftHandler OnUserFoundOutstandingLift;
		public event OnUserBrokeTowRopeHandler OnUserBrokeTowRope;
		public event OnUserGotTroubleWithTowPlaneHandler OnUserGotTroubleWithTowPlane;
		public event OnUserRepairedOnTheFlyHandler OnUserRepairedOnTheFly;
		public event OnUserConnectedHandler OnUserConnected;
		public event OnUserDisconnectedHandler OnUserDisconnected;
		public event OnUserLandedHandler OnUserLanded;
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
		public event OnUserCollidedWithHandler OnUserCollidedWith;
		public event OnUserCollidedWithTreesHandler OnUserCollidedWithTrees;
		public event OnUserAskTaskInfoHandler OnUserAskTaskInfo;
		public event OnUserAskServerInfoHandler OnUserAskServerInfo;
		public event OnUserAskRulesHandler OnUserAskRules;
		public event OnUnknownEventHandler OnUnknownEvent;
		public event OnAdminPasswordSetToHandler OnAdminPasswordSetTo;
		public event OnPlayerDoesNotExistHandler OnPlayerDoesNotExist;
		public event OnCompetitionStartedHandler OnCompetitionStarted;
		public event OnModifiedLandscapeDetectedHandler OnModifiedLandscapeDetected;
		public event OnModifiedPlaneDetectedHandler OnModifiedPlaneDetected;
		public event OnModifiedCondorExeDetectedHandler OnModifiedCondorExeDetected;
		public event OnSwitchedThermalHelpersHandler OnSwitchedThermalHelpers;
		public event OnDSCouldNotStartHandler OnDSCouldNotStart;
		public event OnCantLoadFlightplanHandler OnCantLoadFlightplan;
		public event OnTooLateToChangeStopJoinHandler OnTooLateToChangeStopJoin;
		public event OnUserRowBreakHandler OnUserRowBreak;
		public event OnUserStartedMotorHandler OnUserStartedMotor;

		/// <summary>
		/// Always the same instance for this object's life; handlers attached straight to it are
		/// not routed through parentControl.MyInvoke as the events here are.
		/// </summary>
		public EventList EventList { get { return eventList; } }

		/// <summary>
		/// Builds the EventList and wires its events to the Do methods below. An EventList event
		/// with no subscription here never reaches the matching public event.
		/// </summary>
		public ServerOutput(Control parentControl, InteractList interactlist, ServerHistory serverHistory)
		{
			eventList = new EventList(interactlist, serverHistory);
			this.parentControl = parentControl;

			eventList.OnEvent += DoOnEvent;
			eventList.OnUserTalked += DoOnUserTalked;
			eventList.OnServerStarted += DoOnServerStarted;
			eventList.OnServerRestarted += DoOnServerRestarted;
			eventList.OnAerotowStarted += DoOnAerotowStarted;
			eventList.OnFlightStarted += DoOnFlightStarted;
			eventList.OnUnknownAdminCommand += DoOnUnknownAdminCommand;
			eventList.OnJoinTimeChanged += DoOnJoinTimeChanged;
			eventList.OnInfiniteJoinTime += DoOnInfiniteJoinTime;
			eventList.OnUserCrashed += DoOnUserCrashed;
			eventList.OnUserCompletedTask += DoOnUserCompletedTask;
			eventList.OnUserTurned += DoOnUserTurned;
			eventList.OnUserEnteredCloud += DoOnUserEnteredCloud;
			eventList.OnUserLeftCloud += DoOnUserLeftCloud;
			eventList.OnUserTestedFlutter += DoOnUserTestedFlutter;
			eventList.OnUserReleased += DoOnUserReleased;
			eventList.OnUserEnteredPenalty += DoOnUserEnteredPenalty;
			eventList.OnUserLeftPenalty += DoOnUserLeftPenalty;
			eventList.OnUserFoundOutstandingLift += DoOnUserFoundOutstandingLift;
			eventList.OnUserBrokeTowRope += DoOnUserBrokeTowRope;
			eventList.OnUserGotTroubleWithTowPlane += DoOnUserGotTroubleWithTowPlane;
			eventList.OnUserRepairedOnTheFly += DoOnUserRepairedOnTheFly;
			eventList.OnUserConnected += DoOnUserConnected;
			eventList.OnUserDisconnected += DoOnUserDisconnected;
			eventList.OnUserLanded += DoOnUserLanded;
			eventList.OnUserRockWings += DoOnUserRockWings;
			eventList.OnUserRestartedTask += DoOnUserRestartedTask;
			eventList.OnUserRestartedFlight += DoOnUserRestartedFlight;
			eventList.OnUserStartedTask += DoOnUserStartedTask;
			eventList.OnUserJoined += DoOnUserJoined;
			eventList.OnUserPenaltyWrongWindowEntrance += DoOnUserPenaltyWrongWindowEntrance;
			eventList.OnUserPenaltyTouchingWindow += DoOnUserPenaltyTouchingWindow;
			eventList.OnUserLikesGForces += DoOnUserLikesGForces;
			eventList.OnUserRippedWing += DoOnUserRippedWing;
			eventList.OnUserGotTroubleWithWinch += DoOnUserGotTroubleWithWinch;
			eventList.OnUserEatingTailKnuckle += DoOnUserEatingTailKnuckle;
			eventList.OnUserCollidedWith += DoOnUserCollidedWith;
			eventList.OnUserCollidedWithTrees += DoOnUserCollidedWithTrees;
			eventList.OnUserAskTaskInfo += DoOnUserAskTaskInfo;
			eventList.OnUserAskServerInfo += DoOnUserAskServerInfo;
			eventList.OnUserAskRules += DoOnUserAskRules;
			eventList.OnUserRowBreak += DoOnUserRowBreak;
			eventList.OnUserStartedMotor += DoOnUserStartedMotor;

			eventList.OnUnknownEvent += DoOnUnknownEvent;
			eventList.OnAdminPasswordSetTo += DoOnAdminPasswordSetTo;
			eventList.OnPlayerDoesNotExist += DoOnPlayerDoesNotExist;
			eventList.OnCompetitionStarted += DoOnCompetitionStarted;
			eventList.OnModifiedLandscapeDetected += DoOnModifiedLandscapeDetected;
			eventList.OnModifiedPlaneDetected += DoOnModifiedPlaneDetected;
			eventList.OnDSCouldNotStart += DoOnDSCouldNotStart;
			eventList.OnModifiedCondorExeDetected += DoOnModifiedCondorExeDetected;
			eventList.OnSwitchedThermalHelpers += DoOnSwitchedThermalHelpers;
			eventList.OnCantLoadFlightplan += DoOnCantLoadFlightplan;
			eventList.OnTooLateToChangeStopJoin += DoOnTooLateToChangeStopJoin;

			// Empty state means the first Load with any text parses all of it, because a non-zero
			// length differs from lastPos 0.
			lastText = string.Empty;
			lastPos = 0;
		}

		/// <summary>
		/// Expects the full current console text on each call and parses only what was added since
		/// the last change. For example, if a call with 100 trimmed characters leaves lastPos at
		/// 100, a later call with 150 characters parses characters 100 to 149, split into lines.
		/// The flags and crawlerName go unchanged to EventList.CheckTextLine for each new line.
		/// </summary>
		public void Load(string text, bool firstLoad, bool hideAdminPassword, bool liveSave, bool ignoreServerlistCrawler, string crawlerName)
		{
			// lastPos and lastText are both measured on trimmed text, so the input is trimmed
			// first to keep comparisons between calls consistent.
			text = text.Trim();

			int length = text.Length;
			bool doCheck = false;

			if (length > 0)
			{
				// A changed length is taken as text appended after the old end.
				if (length != lastPos)
				{
					lastText = text;
					// A log that became shorter, e.g. after a restart, is parsed again as a whole.
					text = text.Substring(lastPos < length ? lastPos : 0).Trim();
					doCheck = true;
				}
				else if (text != lastText)
				{
					// Same length but different content: the new part is whatever follows the last
					// occurrence of the stored text.
					int lastTextLength = lastText.Length;
					// It is -1 when the old text is no longer present, and then the whole current
					// text is parsed as new.
					int lastTextIndex = (lastTextLength > 0) ? text.LastIndexOf(lastText) : 0;
					// Stored before the substring below, so the next call's anchor is the full
					// current text and not just the new tail.
					lastText = text;

					// Example: a 3000-character text whose stored tail keeps its last 1000
					// characters. If the next 3000-character text contains that tail starting at
					// index 1500, only the part from index 2500 onward is parsed.
					if (lastTextIndex > -1)
						text = text.Substring(lastTextIndex + lastTextLength).Trim();

					doCheck = true;
				}

				if (doCheck)
				{
					// Drops the first 2000 characters, so 4500 characters leave the final 2500.
					// This limits the size of the anchor that LastIndexOf searches for on the next
					// call.
					if (lastText.Length > 2000)
						lastText = lastText.Substring(2000);

					// Set to the full trimmed length of this call, not the length of the new part,
					// so the next call measures from the end of this text.
					lastPos = length;

					// Splits only on Environment.NewLine and drops empty pieces, so blank lines
					// never reach the parser. A line ending other than Environment.NewLine leaves
					// the text as one line.
					string[] lines = text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

					DoOnServerOutputAdded(lines);

					// Lines go to the parser one at a time in the order they appear in the text.
					for (int i = 0; i < lines.Length; i++)
					{
						eventList.CheckTextLine(lines[i], firstLoad, hideAdminPassword, liveSave, ignoreServerlistCrawler, crawlerName);
					}
				}
			}
			else
			{
				// The cleared event fires only when the stored text was non-empty, so several
				// empty loads in a row raise it once.
				if (text != lastText)
				{
					lastText = text;
					// Zeroing lastPos makes the next non-empty text parse from its start.
					lastPos = 0;
					DoOnServerOutputCleared();
				}
			}
		}

		/// <summary>
		/// Parses one line as if it came from the log, with firstLoad fixed to false. lastText and
		/// lastPos are left alone, so the next Load still decides what is new from the log text
		/// only.
		/// </summary>
		public void ManualEvent(string text, bool hideAdminPassword, bool liveSave, bool ignoreServerlistCrawler, string crawlerName)
		{
			eventList.CheckTextLine(text, false, hideAdminPassword, liveSave, ignoreServerlistCrawler, crawlerName);
		}

		/// <summary>
		/// Pass-through to the EventList; no state held by this class changes.
		/// </summary>
		public void AddExtraDataResult(List<DataResult> dataResults)
		{
			eventList.AddExtraDataResult(dataResults);
		}

		public void ClearExtraDataResult()
		{
			eventList.ClearExtraDataResult();
		}

		/// <summary>
		/// After this, the next Load with non-empty text parses all of it again, since its length
		/// differs from 0. That can raise events a second time for lines already handled.
		/// </summary>
		public void Reset()
		{
			lastText = string.Empty;
			lastPos = 0;
		}

		/// <summary>
		/// Goes through parentControl.MyInvoke like the forwarders below. The null-conditional
		/// Invoke makes this a no-op when nobody subscribes.
		/// </summary>
		private void DoOnServerOutputAdded(string[] lines)
		{
			parentControl.MyInvoke(() => OnServerOutputAdded?.Invoke(lines));
		}

		private void DoOnServerOutputCleared()
		{
			parentControl.MyInvoke(() => OnServerOutputCleared?.Invoke());
		}

		/// <summary>
		/// Subscribers get a new list holding the same entries, so later changes to the list the
		/// EventList passed in do not change what they receive.
		/// </summary>
		private void DoOnEvent(EventDeclaration.EventType eventType, List<DataResult> dataResult, string text)
		{
			List<DataResult> dataResultCopy = new List<DataResult>();
			dataResultCopy.AddRange(dataResult);
			parentControl.MyInvoke(() => OnEvent?.Invoke(eventType, dataResultCopy, text));
		}

		/// <summary>
		/// This and the forwarders after it re-raise the EventList event with unchanged arguments.
		/// The handler field is read inside the lambda, so the subscriber list used is the one
		/// current when the lambda runs.
		/// </summary>
		private void DoOnUserTalked(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserTalked?.Invoke(username, text));
		}

		private void DoOnServerStarted(string flightplan, string text)
		{
			parentControl.MyInvoke(() => OnServerStarted?.Invoke(flightplan, text));
		}

		private void DoOnServerRestarted(string eventText)
		{
			parentControl.MyInvoke(() => OnServerRestarted?.Invoke(eventText));
		}

		private void DoOnAerotowStarted(string eventText)
		{
			parentControl.MyInvoke(() => OnAerotowStarted?.Invoke(eventText));
		}

		private void DoOnFlightStarted(string eventText)
		{
			parentControl.MyInvoke(() => OnFlightStarted?.Invoke(eventText));
		}

		private void DoOnUnknownAdminCommand(string eventText)
		{
			parentControl.MyInvoke(() => OnUnknownAdminCommand?.Invoke(eventText));
		}

		private void DoOnJoinTimeChanged(string jointime, string text)
		{
			parentControl.MyInvoke(() => OnJoinTimeChanged?.Invoke(jointime, text));
		}

		private void DoOnInfiniteJoinTime(string eventText)
		{
			parentControl.MyInvoke(() => OnInfiniteJoinTime?.Invoke(eventText));
		}

		private void DoOnUserCrashed(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserCrashed?.Invoke(username, text));
		}

		private void DoOnUserCompletedTask(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserCompletedTask?.Invoke(username, text));
		}

		private void DoOnUserRowBreak(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserRowBreak?.Invoke(username, text));
		}

		private void DoOnUserStartedMotor(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserStartedMotor?.Invoke(username, text));
		}

		private void DoOnUserTurned(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserTurned?.Invoke(username, text));
		}

		private void DoOnUserEnteredCloud(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserEnteredCloud?.Invoke(username, text));
		}

		private void DoOnUserLeftCloud(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserLeftCloud?.Invoke(username, text));
		}

		private void DoOnUserTestedFlutter(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserTestedFlutter?.Invoke(username, text));
		}

		private void DoOnUserReleased(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserReleased?.Invoke(username, text));
		}

		private void DoOnUserEnteredPenalty(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserEnteredPenalty?.Invoke(username, text));
		}

		private void DoOnUserLeftPenalty(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserLeftPenalty?.Invoke(username, text));
		}

		private void DoOnUserFoundOutstandingLift(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserFoundOutstandingLift?.Invoke(username, text));
		}

		private void DoOnUserBrokeTowRope(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserBrokeTowRope?.Invoke(username, text));
		}

		private void DoOnUserGotTroubleWithTowPlane(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserGotTroubleWithTowPlane?.Invoke(username, text));
		}

		private void DoOnUserRepairedOnTheFly(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserRepairedOnTheFly?.Invoke(username, text));
		}

		/// <summary>
		/// Forwards a user id between the name and the text, in the order EventList supplies them.
		/// </summary>
		private void DoOnUserConnected(string username, string userId, string text)
		{
			parentControl.MyInvoke(() => OnUserConnected?.Invoke(username, userId, text));
		}

		private void DoOnUserDisconnected(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserDisconnected?.Invoke(username, text));
		}

		private void DoOnUserLanded(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserLanded?.Invoke(username, text));
		}

		private void DoOnUserRockWings(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserRockWings?.Invoke(username, text));
		}

		private void DoOnUserRestartedTask(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserRestartedTask?.Invoke(username, text));
		}

		private void DoOnUserRestartedFlight(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserRestartedFlight?.Invoke(username, text));
		}

		private void DoOnUserStartedTask(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserStartedTask?.Invoke(username, text));
		}

		private void DoOnUserJoined(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserJoined?.Invoke(username, text));
		}

		private void DoOnUserPenaltyWrongWindowEntrance(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserPenaltyWrongWindowEntrance?.Invoke(username, text));
		}

		private void DoOnUserPenaltyTouchingWindow(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserPenaltyTouchingWindow?.Invoke(username, text));
		}

		private void DoOnUserLikesGForces(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserLikesGForces?.Invoke(username, text));
		}

		private void DoOnUserRippedWing(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserRippedWing?.Invoke(username, text));
		}

		private void DoOnUserGotTroubleWithWinch(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserGotTroubleWithWinch?.Invoke(username, text));
		}

		/// <summary>
		/// Forwards two user names, then the text.
		/// </summary>
		private void DoOnUserEatingTailKnuckle(string username, string secondUsername, string text)
		{
			parentControl.MyInvoke(() => OnUserEatingTailKnuckle?.Invoke(username, secondUsername, text));
		}

		private void DoOnUserCollidedWith(string username, string secondUsername, string text)
		{
			parentControl.MyInvoke(() => OnUserCollidedWith?.Invoke(username, secondUsername, text));
		}

		private void DoOnUserCollidedWithTrees(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserCollidedWithTrees?.Invoke(username, text));
		}

		private void DoOnUserAskTaskInfo(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserAskTaskInfo?.Invoke(username, text));
		}

		private void DoOnUserAskServerInfo(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserAskServerInfo?.Invoke(username, text));
		}

		private void DoOnUserAskRules(string username, string text)
		{
			parentControl.MyInvoke(() => OnUserAskRules?.Invoke(username, text));
		}

		private void DoOnUnknownEvent(string eventText)
		{
			parentControl.MyInvoke(() => OnUnknownEvent?.Invoke(eventText));
		}

		/// <summary>
		/// The password is forwarded exactly as EventList passes it; the hideAdminPassword flag is
		/// only handed to EventList in Load and ManualEvent.
		/// </summary>
		private void DoOnAdminPasswordSetTo(string adminPassword, string text)
		{
			parentControl.MyInvoke(() => OnAdminPasswordSetTo?.Invoke(adminPassword, text));
		}

		private void DoOnPlayerDoesNotExist(string eventText)
		{
			parentControl.MyInvoke(() => OnPlayerDoesNotExist?.Invoke(eventText));
		}

		private void DoOnCompetitionStarted(string eventText)
		{
			parentControl.MyInvoke(() => OnCompetitionStarted?.Invoke(eventText));
		}

		private void DoOnModifiedLandscapeDetected(string username, string text)
		{
			parentControl.MyInvoke(() => OnModifiedLandscapeDetected?.Invoke(username, text));
		}

		private void DoOnModifiedPlaneDetected(string username, string text)
		{
			parentControl.MyInvoke(() => OnModifiedPlaneDetected?.Invoke(username, text));
		}

		private void DoOnDSCouldNotStart(string text)
		{
			parentControl.MyInvoke(() => OnDSCouldNotStart?.Invoke(text));
		}

		private void DoOnModifiedCondorExeDetected(string username, string text)
		{
			parentControl.MyInvoke(() => OnModifiedCondorExeDetected?.Invoke(username, text));
		}

		private void DoOnSwitchedThermalHelpers(string username, string text)
		{
			parentControl.MyInvoke(() => OnSwitchedThermalHelpers?.Invoke(username, text));
		}

		private void DoOnCantLoadFlightplan(string flightplan, string text)
		{
			parentControl.MyInvoke(() => OnCantLoadFlightplan?.Invoke(flightplan, text));
		}

		/// <summary>
		/// Like the other single-argument forwarders, only the text is passed on.
		/// </summary>
		private void DoOnTooLateToChangeStopJoin(string text)
		{
			parentControl.MyInvoke(() => OnTooLateToChangeStopJoin?.Invoke(text));
		}
	}
}
