/*
 * Enumerates dialog reasons; None comes first, so a default-initialized DialogReason is None.
 */
namespace ValneVex.CDS
{
    public enum DialogReason
    {
        None,
        StopTask,
        CloseServer,
        WaitStopTask,
        WaitCloseServer
    }
}
