/*
 * Declares the delegate types for the program's CDS events, as signatures only, with no logic or
 * state. Most user events share the shape (username, text). Collision and tail-knuckle events add
 * a second username, and the connection event adds a user id. Server events come in two forms: one
 * keyed by a numeric server id, the other by server address and path for server list reporting.
 * Task events pass both a task id and a display index.
 */
using ValneVex.ProcessAPI;
using System;
using System.Collections.Generic;

namespace ValneVex.CDS
{
    /// <summary>
    /// Gives both the old and the new leader name, so a handler can compare them without keeping
    /// its own copy.
    /// </summary>
    public delegate void OnLeaderChangedHandler(string previousLeader, string currentLeader);
    public delegate void OnModifiedCondorExeDetectedHandler(string username, string text);
    public delegate void OnModifiedLandscapeDetectedHandler(string username, string text);
    public delegate void OnModifiedPlaneDetectedHandler(string username, string text);
    public delegate void OnPlayerDoesNotExistHandler(string text);
    /// <summary>
    /// Carries only the new flag, so a handler is not told the earlier value.
    /// </summary>
    public delegate void OnPortInUseChangedHandler(bool portInUse);
    public delegate void OnProgramStateAfterFirstRunHandler(bool running);
    public delegate void OnRefreshHandler(SearchItem searchItem);
    /// <summary>
    /// Pairs the refresh flag with the server path it applies to.
    /// </summary>
    public delegate void OnRefreshModeChangedHandler(bool refreshMode, string serverPath);
    public delegate void OnRepeatingEventHandler(string text);
    /// <summary>
    /// Passes the remaining time together with a separate inf flag instead of encoding that case in
    /// the TimeSpan.
    /// </summary>
    public delegate void OnRestTimeChangedHandler(TimeSpan restTime, bool inf);
    public delegate void OnServerAddedHandler(ServerItem serverItem);
    public delegate void OnServerChangedHandler(int serverId);
    public delegate void OnServerListCrawlerConnectedHandler();
    public delegate void OnServerListCrawlerDisconnectedHandler();
    /// <summary>
    /// Passes a batch of lines as an array rather than one line per call.
    /// </summary>
    public delegate void OnServerOutputAddedHandler(string[] lines);
    public delegate void OnServerOutputClearedHandler();
    public delegate void OnServerRestartedHandler(string text);
    /// <summary>
    /// The started and updated server list events carry a DataResult list, while the stopped form
    /// has only address and path.
    /// </summary>
    public delegate void OnServerStartedForServerlistHandler(string serverAddress, string serverPath, List<DataResult> dataResult);
    public delegate void OnServerStartedHandler(string flightplan, string text);
    /// <summary>
    /// This state change has no server id, and the next signature adds the id to the same state
    /// value.
    /// </summary>
    public delegate void OnServerStateChangedHandler(ServerState serverState);
    public delegate void OnServerStateChangedWithIdHandler(int serverId, ServerState serverState);
    public delegate void OnServerStoppedForServerlistHandler(string serverAddress, string serverPath);
    /// <summary>
    /// Unlike its neighbours this name has no Handler suffix. It keeps the address-and-path shape
    /// of the server list events.
    /// </summary>
    public delegate void OnServerlistAddressComplete(string serverAddress, string serverPath);
    public delegate void OnServerlistPing(string serverAddress, string serverPath);
    public delegate void OnServerUpdatedForServerlistHandler(string serverAddress, string serverPath, List<DataResult> dataresult);
    /// <summary>
    /// Uses the status type nested in ServerStatus and passes both the previous and the current
    /// value.
    /// </summary>
    public delegate void OnServerStatusChangedHandler(ServerStatus.CDSStatus previousStatus, ServerStatus.CDSStatus currentStatus);
    public delegate void OnShowTaskEditorHandler(TaskItem taskItem);
    public delegate void OnShowTaskHistoryHandler(TaskItem taskItem);
    public delegate void OnSwitchedThermalHelpersHandler(string username, string text);
    /// <summary>
    /// The added, removed, started and stopped task events all pass the task id plus its display
    /// index.
    /// </summary>
    public delegate void OnTaskAddedHandler(int taskId, int displayIndex);
    /// <summary>
    /// Only display positions are passed here, with no task id.
    /// </summary>
    public delegate void OnTaskMovedHandler(int oldDisplayIndex, int newdisplayIndex);
    public delegate void OnTaskRemovedHandler(int taskId, int displayIndex);
    public delegate void OnTaskStartedHandler(int taskId, int displayIndex);
    public delegate void OnTaskStoppedHandler(int taskId, int displayIndex);
    public delegate void OnTaskfileNotFoundHandler(string taskname);
    /// <summary>
    /// Takes a Windows locale identifier (LCID) as an int.
    /// </summary>
    public delegate void OnTaskinfoHandler(int languageLCID);
    public delegate void OnTooLateToChangeStopJoinHandler(string text);
    public delegate void OnUnknownAdminCommandHandler(string text);
    public delegate void OnUnknownEventHandler(string text);
    /// <summary>
    /// A new user is identified by index, while user removal identifies the user by name.
    /// </summary>
    public delegate void OnUserAddedHandler(int index);
    public delegate void OnUserAskRulesHandler(string username, string text);
    public delegate void OnUserAskServerInfoHandler(string username, string text);
    public delegate void OnUserAskTaskInfoHandler(string username, string text);
    public delegate void OnUserBrokeTowRopeHandler(string username, string text);
    /// <summary>
    /// The second user involved in the collision is passed in secondUsername.
    /// </summary>
    public delegate void OnUserCollidedWithHandler(string username, string secondUsername, string text);
    public delegate void OnUserCollidedWithTreesHandler(string username, string text);
    public delegate void OnUserCompletedTaskHandler(string username, string text);
    /// <summary>
    /// The only user event that also carries a userId.
    /// </summary>
    public delegate void OnUserConnectedHandler(string username, string userId, string text);
    public delegate void OnUserCrashedHandler(string username, string text);
    public delegate void OnUserDisconnectedHandler(string username, string text);
    public delegate void OnUserEatingTailKnuckleHandler(string username, string secondUsername, string text);
    public delegate void OnUserEnteredCloudHandler(string username, string text);
    public delegate void OnUserEnteredPenaltyHandler(string username, string text);
    public delegate void OnUserFoundOutstandingLiftHandler(string username, string text);
    public delegate void OnUserGotTroubleWithTowPlaneHandler(string username, string text);
    public delegate void OnUserGotTroubleWithWinchHandler(string username, string text);
    public delegate void OnUserJoinedHandler(string username, string text);
    public delegate void OnUserLandedHandler(string username, string text);
    public delegate void OnUserLeftCloudHandler(string username, string text);
    public delegate void OnUserLeftPenaltyHandler(string username, string text);
    public delegate void OnUserLikesGForcesHandler(string username, string text);
    public delegate void OnUserPenaltyTouchingWindowHandler(string username, string text);
    public delegate void OnUserPenaltyWrongWindowEntranceHandler(string username, string text);
    public delegate void OnUserReleasedHandler(string username, string text);
    public delegate void OnUserRemovedHandler(string name);
    public delegate void OnUserRepairedOnTheFlyHandler(string username, string text);
    public delegate void OnUserRestartedFlightHandler(string username, string text);
    public delegate void OnUserRestartedTaskHandler(string username, string text);
    public delegate void OnUserRippedWingHandler(string username, string text);
    public delegate void OnUserRockWingsHandler(string username, string text);
    public delegate void OnUserRowBreakHandler(string username, string text);
    public delegate void OnUserStartedMotorHandler(string username, string text);
    public delegate void OnUserStartedTaskHandler(string username, string text);
    public delegate void OnUserTalkedHandler(string username, string text);
    public delegate void OnUserTestedFlutterHandler(string username, string text);
    public delegate void OnUserTurnedHandler(string username, string text);
}
