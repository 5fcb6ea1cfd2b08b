/*
 * Delegate signatures for a user control's check result and close notice.
 */
namespace ValneVex.Common
{
    public delegate void OnCheckControlsHandler(bool okay);
    public delegate void OnUserControlClosedHandler();
}
