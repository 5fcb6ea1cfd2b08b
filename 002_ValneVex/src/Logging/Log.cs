/*
 * Appends timestamped debug lines to a file in the user config folder. The single instance builds
 * the path once, and both Write overloads end in one that formats the line and appends it under a
 * lock.
 */
using System;
using System.IO;
using ValneVex.Common;

namespace Logging
{
    /// <summary>
    /// Debug log: every Write appends one line with the time to debug.log in the user's config folder.
    /// </summary>
    public class Log
    {
        public const string LOG_FILENAME = "debug.log";

        private static Log instance;
        private readonly object lockObject = new object();
        private readonly string filename;

        public static Log Instance => instance ?? (instance = new Log());

        private Log()
        {
            filename = Path.Combine(HelperFunctions.GetUserConfigPath(), LOG_FILENAME);
        }

        public void Write(string message)
        {
            Write(message, string.Empty);
        }

        public void Write(string message, string method)
        {
            // An empty method adds no prefix; method "Load" with message "done" gives the time, a
            // space, then "Load: done".
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, method.Length > 0 ? method + ": " : string.Empty, message);
            lock (lockObject)
            {
                // The folder is created on every write, so the file can still be written after the
                // folder is removed.
                Directory.CreateDirectory(Path.GetDirectoryName(filename));
                File.AppendAllText(filename, line + Environment.NewLine);
            }
        }
    }
}
