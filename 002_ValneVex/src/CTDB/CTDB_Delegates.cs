/*
 * Delegate signatures for CTDB errors, messages and the CTDB-task flag.
 */
namespace ValneVex.CTDB
{
    public delegate void OnCTDBErrorHandler(string message);
    public delegate void OnCTDBMessageHandler(string message);
    public delegate void OnIsTaskCTDBHandler(bool ctdbTask);
}
