using ValneVex.Common;
using Logging;
using System;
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

    /// <summary>
    /// Runs the tasks of the SchedulerList: every few seconds the active tasks whose next start
    /// has come run their active actions through OnSchedulerServerStart / OnSchedulerServerClose.
    /// The timer's events go through the given control, so the handlers run on its UI thread.
    /// </summary>
    public class Scheduler
    {
        public const int CHECK_INTERVAL = 5000;

        public event OnSchedulerServerStartHandler OnSchedulerServerStart;
        public event OnSchedulerServerCloseHandler OnSchedulerServerClose;

        private readonly SchedulerList schedulerList;
        private readonly Timer timer;
        private readonly Log log;
        /// <summary>
        /// A handler may show a dialog, whose message loop can deliver the next tick; while a
        /// check runs, further ticks are left out.
        /// </summary>
        private bool checking;

        public Scheduler(Control control)
        {
            schedulerList = SchedulerList.Instance;
            log = Log.Instance;
            checking = false;
            timer = new Timer(CHECK_INTERVAL)
            {
                AutoReset = true,
                SynchronizingObject = control
            };
            timer.Elapsed += Timer_Elapsed;
        }

        /// <summary>
        /// Starts missed while the program was not running are not made up: the next start
        /// of every task is worked out anew from now before the timer starts.
        /// </summary>
        public void Start()
        {
            for (int i = 0; i < schedulerList.Items.Count; i++)
            {
                schedulerList.Items[i].SetNextStart();
            }
            schedulerList.Save();
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }

        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (!checking)
            {
                try
                {
                    checking = true;
                    CheckTasks();
                }
                finally
                {
                    checking = false;
                }
            }
        }

        private void CheckTasks()
        {
            DateTime now = DateTime.UtcNow;
            // A copy of the list, because a handler may lead to changes of the list.
            SchedulerItem[] items = schedulerList.Items.ToArray();
            for (int i = 0; i < items.Length; i++)
            {
                if (items[i].Active && items[i].NextStart != DefaultVariables.Datetime && items[i].NextStart <= now)
                {
                    RunTask(items[i]);
                }
            }
        }

        /// <summary>
        /// Each active action gets a Start entry, then an End entry when its handler reports okay,
        /// else an Error entry with the handler's message or the exception's message.
        /// </summary>
        private void RunTask(SchedulerItem item)
        {
            for (int i = 0; i < item.Actions.Count; i++)
            {
                SchedulerActionItem actionItem = item.Actions[i];
                if (actionItem.Active)
                {
                    item.Log.Add(new SchedulerLogItem(DateTime.UtcNow, SchedulerLogItem.LogType.Start, actionItem.GetDetailText()));
                    bool okay = false;
                    string message = string.Empty;
                    try
                    {
                        RunAction(actionItem, ref okay, ref message);
                    }
                    catch (Exception ex)
                    {
                        okay = false;
                        message = ex.Message;
                        log.Write(string.Format("{0}: {1}", item.Description, ex), "Scheduler.RunTask");
                    }
                    item.Log.Add(new SchedulerLogItem(DateTime.UtcNow, okay ? SchedulerLogItem.LogType.End : SchedulerLogItem.LogType.Error, message));
                }
            }
            item.GetLastStart();
            item.SetNextStart();
            schedulerList.Save();
        }

        private void RunAction(SchedulerActionItem actionItem, ref bool okay, ref string message)
        {
            switch (actionItem.Action)
            {
                case SchedulerActionList.ActionType.StartServer:
                    SchedulerActionStartServer startServer = new SchedulerActionStartServer();
                    startServer.SetXMLData(actionItem.Options);
                    OnSchedulerServerStart?.Invoke(startServer, ref okay, ref message);
                    break;
                case SchedulerActionList.ActionType.CloseServer:
                    SchedulerActionCloseServer closeServer = new SchedulerActionCloseServer();
                    closeServer.SetXMLData(actionItem.Options);
                    OnSchedulerServerClose?.Invoke(closeServer, ref okay, ref message);
                    break;
            }
        }
    }
}
