/*
 * Contract for scheduler actions: their type, caption, details text and XML string data.
 */
using Logging;

namespace ValneVex.Scheduler
{
    public interface ISchedulerAction
    {
        SchedulerActionList.ActionType GetActionType();
        string GetXMLData();
        string GetDetailsText();
        void SetXMLData(string data);
        string GetCaption();
    }
}
