/*
 * Declares the server list choices and the server state enumeration, whose first value,
 * ServerNotRunning, is pinned to zero.
 */
namespace ValneVex.CDS
{
    public enum ServerlistType { Official, AlternateV2, None }

    public enum ServerState
    {
        ServerNotRunning = 0,
        ServerExecuting,
        ServerExecuted,
        TaskStarting,
        TaskRunning,
        TaskStopping,
        FlightStarting,
        FlightRunning,
        WaitingForRaceStart,
        RaceRunning,
        ServerStartTimeout,
        ServerClosing,
    };
}
