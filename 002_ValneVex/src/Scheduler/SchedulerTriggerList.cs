/*
 * Declares the trigger kinds and the trigger contract, which stores XML and gives the next start
 * from a start time.
 */
using System;
using System.Windows.Forms;

namespace ValneVex.Scheduler
{
    public enum TriggerType
    {
        OneTime, Daily, Weekly, Monthly
    }

    public interface ISchedulerTrigger
    {
        string GetXMLData();
        void SetXMLData(string data);
        DateTime GetNextStart(DateTime startTime);
        string GetCaption();
        string GetDetailsText(DateTime startTime);
    }
}
