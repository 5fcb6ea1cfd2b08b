/*
 * Launches an external program from a file name, arguments, working directory and window style.
 * Start only forwards to StartProcess, which fills a Process's StartInfo, starts it and disposes
 * the object right away without waiting for the program to exit.
 */
using System.Diagnostics;

namespace ValneVex.ProcessAPI
{
    public class ProcessStartPool
    {
        public ProcessStartPool()
        {
        }

        public void StartProcess(string filename, string arguments, string workingDirectory,
            ProcessWindowStyle windowStyle)
        {
            Process process = new Process();
            process.StartInfo.FileName = filename;
            process.StartInfo.Arguments = arguments;
            process.StartInfo.WorkingDirectory = workingDirectory;
            process.StartInfo.WindowStyle = windowStyle;
            process.Start();
            // Dispose releases only this Process object's resources; the started program keeps
            // running.
            process.Dispose();
        }

        public void Start(string filename, string arguments, string workingDirectory, 
          ProcessWindowStyle windowStyle)
        {
            this.StartProcess(filename, arguments, workingDirectory, windowStyle);
        }
    }
}
