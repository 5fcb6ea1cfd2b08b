/*
 * Replaces the files of ValneVex.exe with a staged update and then relaunches it. Main picks the
 * install folder, derives the staging folder from the executable's company and product version
 * info, and waits for the running copy to exit. Only if it exits in time are the staged files
 * copied over the install folder, the staging folder emptied and the executable started again. All
 * steps share the executable path stored in dsh, so Main must set it before any other method runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Updater
{
    internal class Program
    {
        private static readonly string DSH = "ValneVex.exe";
        private static readonly string UPDATE_DIRECTORY = "update";
        private static string dsh = string.Empty;
        private static readonly int currentSessionId = Process.GetCurrentProcess().SessionId;

        private static void Main(string[] args)
        {
            // The first argument is used only when it names an existing directory; otherwise the
            // updater's own folder is assumed.
            string workingDirectory = args != null && args.Length > 0 && Directory.Exists(args[0]) ?
                args[0] : AppDomain.CurrentDomain.BaseDirectory;

            dsh = Path.Combine(workingDirectory, DSH);
            if (File.Exists(dsh))
            {
                string tempDirectory = GetAppTempFolder();

                if (WaitUntilDSHIsClosed())
                {
                    CheckAndInstallUpdate(tempDirectory, workingDirectory);
                }
            }
        }

        private static string GetAppTempFolder()
        {
            var info = FileVersionInfo.GetVersionInfo(dsh);
            // An empty or blank company name adds no level, so company X and product Y give
            // Temp/X/Y/update, and product Y alone gives Temp/Y/update.
            string path = (info.CompanyName.Trim().Length > 0) ? (info.CompanyName.Trim() + Path.DirectorySeparatorChar) : string.Empty;
            path += info.ProductName;
            return Path.Combine(Path.GetTempPath(), path, UPDATE_DIRECTORY);
        }

        /// <summary>
        /// return true once ValneVex is closed, false if it is still running after 5 minutes
        /// </summary>
        private static bool WaitUntilDSHIsClosed()
        {
            DateTime start = DateTime.Now;
            bool isDSHFind = true;

            // Polls every 500 ms and stops once no matching process is seen or five minutes have
            // passed.
            while (isDSHFind && (DateTime.Now - start).Minutes < 5/* 5 minutes */)
            {
                isDSHFind = false;

                // Only processes in this user's session whose main module path equals dsh,
                // ignoring case, count, so copies run from other folders do not block the update.
                foreach (Process p in Process.GetProcessesByName("valnevex").Where(p => p.SessionId == currentSessionId).ToArray())
                {
                    try
                    {
                        if (dsh.ToLower() == p.MainModule.FileName.ToLower())
                        {
                            isDSHFind = true;
                            break;
                        }
                    }
                    catch (Exception ex) when (ex is InvalidOperationException || ex is System.ComponentModel.Win32Exception)
                    {
                        // The process ended after it was listed.
                    }
                }

                Thread.Sleep(500);
            }

            return !isDSHFind;
        }

        private static void CheckAndInstallUpdate(string tempDirectory, string workingDirectory)
        {
            if (Directory.Exists(tempDirectory))
            {
                string[] versionDirectories = Directory.GetDirectories(tempDirectory);
                if (versionDirectories.Length > 0)
                {
                    // Only the first directory returned is installed, and only its top-level files
                    // are copied; subfolders are ignored.
                    string[] fileNames = Directory.GetFiles(versionDirectories[0]);
                    for (int i = 0; i < fileNames.Length; i++)
                    {
                        string destFileName = Path.Combine(workingDirectory, Path.GetFileName(fileNames[i]));
                        if (File.Exists(destFileName))
                        {
                            // File.Copy without overwrite fails on an existing target, so the old
                            // file is removed first.
                            File.Delete(destFileName);
                        }
                        File.Copy(fileNames[i], destFileName);
                    }
                }

                // The staging folder's contents are removed even when no version folder existed;
                // the folder itself stays.
                CleanDirectory(tempDirectory);
            }
            // Runs whether or not an update was found, so the application is always restarted once
            // it has closed.
            StartDSH(workingDirectory);
        }

        private static void StartDSH(string workingDirectory)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = Path.Combine(workingDirectory, DSH),
                Arguments = string.Empty,
                WorkingDirectory = workingDirectory,
                WindowStyle = ProcessWindowStyle.Normal
            };
            new Process { StartInfo = startInfo }.Start();
        }

        private static void CleanDirectory(string directory)
        {
            string[] directories = Directory.GetDirectories(directory);
            string[] fileNames = Directory.GetFiles(directory);

            for (int i = 0; i < directories.Length; i++)
            {
                Directory.Delete(directories[i], true);
            }

            for (int i = 0; i < fileNames.Length; i++)
            {
                File.Delete(fileNames[i]);
            }
        }
    }
}
