// Stand-in for the Windows process-and-window library (see SearchItem.cs for the files it reads):
// the process that published the window, checked live by its process id.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace ValneVex.ProcessAPI
{
    public class ProcessItem
    {
        private readonly int processId;
        public List<WindowItem> Windows { get; }

        internal bool HasExited
        {
            get
            {
                try
                {
                    using (Process process = Process.GetProcessById(processId))
                    {
                        return process.HasExited;
                    }
                }
                catch (ArgumentException)
                {
                    // No process with this id is running.
                    return true;
                }
            }
        }

        internal ProcessItem(int processId)
        {
            this.processId = processId;
            Windows = new List<WindowItem>();
        }

        /// <summary>
        /// True when the process has ended within the given time.
        /// </summary>
        public bool WaitForExit(int milliseconds)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!HasExited)
            {
                if (stopwatch.ElapsedMilliseconds >= milliseconds)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }
    }
}
