using ValneVex.Common;
using Logging;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace ValneVex.Scheduler
{
    /// <summary>
    /// Handlers report the result through the ref okay and message arguments, which the caller
    /// reads back once the handler returns.
    /// </summary>
    public delegate void OnSchedulerServerStartHandler(SchedulerActionStartServer schedulerActionStartServer, ref bool okay, ref string message);
    public delegate void OnSchedulerServerCloseHandler(SchedulerActionCloseServer schedulerActionCloseServer, ref bool okay, ref string message);
}
