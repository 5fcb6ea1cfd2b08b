/*
 * Holds the settings for one dedicated server executable and lets a caller take a snapshot of them
 * and roll back to it. Assigning Filename builds a CondorVersion from that path and replaces the
 * Hostfile. Backup fills a private backup instance and Restore copies it back, cloning the nested
 * objects so the snapshot and the live settings stay independent. UpdateCDSServer compares the
 * configured executable with the one CondorDirectories gives for the same main version, then
 * replaces the file or reports that an update exists, returning a localized message. UserItem
 * records a user's connection state, race state and a timestamped event log.
 */
using ValneVex.Email;
using ValneVex.LanguageSupport;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace ValneVex.CDS
{
    public class ServerSettings
    {

        /// <summary>
        /// Stays null until Filename is assigned. GetVersionsText, IsNewer, BackupWithResult and
        /// RefreshCondorVersion all dereference it, so Filename must be set before any of them is
        /// called.
        /// </summary>
        private CondorVersion condorVersion;
        private string filename;
        /// <summary>
        /// Non-backup instances get a blank instance here from the constructor; instances built as
        /// backups leave it null.
        /// </summary>
        private ServerSettings backup;
        /// <summary>
        /// True only between a call to Backup and the next parameterless Restore, so one snapshot
        /// can be restored at most once.
        /// </summary>
        private bool canRestore;

        #region Property
        public int Id { get; set; }
        /// <summary>
        /// Each assignment rebuilds condorVersion and replaces Hostfile with a new HostFile,
        /// dropping any earlier host file settings. For that reason BackupWithResult and Restore
        /// write the field directly instead of using this setter.
        /// </summary>
        public string Filename { get { return filename; } set { filename = value; SetCondorVersion(); } }
        public string Displayname { get; set; }
        public bool AutoStartFlight { get; set; }
        public bool ResetStopJoinWithFirstUser { get; set; }
        public bool HideCDSWindow { get; set; }
        public List<int> ServerlistIds { get; set; }
        public HostFile Hostfile { get; set; }
        public bool SaveLogs { get; set; }
        public bool LiveSave { get; set; }
        public bool LogEventsOnly { get; set; }
        public bool LogDontSaveEmptyLogs { get; set; }
        public int LogLanguageLCID { get; set; }
        public string LogDirectory { get; set; }
        public bool LogAutomaticallySubdirectories { get; set; }
        public bool LogUseUTC { get; set; }

        public bool SaveDSLog { get; set; }

        public bool UploadLogs { get; set; }
        public bool UploadRaceResults { get; set; }
        public bool UploadCleanRaceResults { get; set; }
        public bool UploadToEmail { get; set; }
        public bool UploadToFTP { get; set; }
        public EmailItem UploadEmailItem { get; set; }
        public int UploadFTPServerId { get; set; }
        public string UploadFTPServerDirectory { get; set; }

        public List<string> LastFlightplans { get; set; }

        public bool UpdateServer { get; set; }
        public bool HideAdminPassword { get; set; }
        public bool IgnoreServerlistCrawler { get; set; }

        public bool CopyRaceResult { get; set; }
        public string RaceResultCopyFilename { get; set; }
        public bool CleanRaceresult { get; set; }

        public int WaitSecondsBeforeRestart { get; set; }
        #endregion Property

        #region Constructor
        public ServerSettings() : this(true, false)
        {
        }

        /// <summary>
        /// Passing backupItem as true skips creating a nested backup. Without this, every
        /// constructor would build another ServerSettings and the recursion would never end.
        /// </summary>
        public ServerSettings(bool setCondorversion, bool backupItem)
        {
            ServerlistIds = new List<int>();
            UploadEmailItem = new EmailItem();
            UpdateServer = true;
            HideAdminPassword = true;
            IgnoreServerlistCrawler = true;
            LiveSave = false;
            CopyRaceResult = false;
            RaceResultCopyFilename = "<CDSDirectory>\\RaceResults\\<RaceResultFilename>";
            LastFlightplans = new List<string>();

            if (setCondorversion)
            {
                // The filename field is still null at this point, and File.Exists returns false
                // for null. The version is therefore only set once the Filename setter runs.
                if (File.Exists(filename))
                    SetCondorVersion();
            }

            if (!backupItem)
                backup = new ServerSettings(false, true); // Backupitem
            canRestore = false;
        }
        #endregion Constructor

        #region Functions

        /// <summary>
        /// Keeps the first occurrence of each id and preserves their order, returning true if
        /// anything was removed. For example, [3,1,3,2,1] becomes [3,1,2] and the method returns
        /// true because 5 != 3. An empty list returns false.
        /// </summary>
        public bool RemoveDuplicateServerlistIds()
        {
            int count = ServerlistIds.Count;

            List<int> list = new List<int>();

            for (int i = 0; i < ServerlistIds.Count; i++)
                if (!list.Exists(x => x == ServerlistIds[i]))
                    list.Add(ServerlistIds[i]);

            // The list is cleared and refilled in place rather than replaced, so any other holder
            // of the ServerlistIds reference sees the deduplicated content.
            ServerlistIds.Clear();
            ServerlistIds.AddRange(list);
            return count != ServerlistIds.Count;
        }

        public CondorVersion GetCondorVersion()
        {
            return condorVersion;
        }

        public string GetVersionsText()
        {
            return condorVersion.VersionsText;
        }

        /// <summary>
        /// The parameter hides the field, so the field is reached through this. The check itself is
        /// delegated to the passed version's IsNewer, which receives the four parts of this
        /// instance's version.
        /// </summary>
        public bool IsNewer(CondorVersion condorVersion)
        {
            return condorVersion.IsNewer(this.condorVersion.MajorPart, this.condorVersion.MinorPart, this.condorVersion.BuildPart, this.condorVersion.PrivatePart);
        }

        public void Backup()
        {
            backup = BackupWithResult();
            canRestore = true;
        }

        /// <summary>
        /// The copy is built with backupItem true, so it carries no backup of its own. The id list
        /// is copied into the copy's own list, and Hostfile, condorVersion and UploadEmailItem are
        /// cloned, so later edits here leave the snapshot unchanged. LastFlightplans and the
        /// restore state keep the new instance's defaults.
        /// </summary>
        public ServerSettings BackupWithResult()
        {
            ServerSettings serverSettings = new ServerSettings(false, true)
            {
                Id = Id,
                Displayname = Displayname,
                AutoStartFlight = AutoStartFlight,
                ResetStopJoinWithFirstUser = ResetStopJoinWithFirstUser,
                HideCDSWindow = HideCDSWindow
            };
            serverSettings.ServerlistIds.Clear();
            serverSettings.ServerlistIds.AddRange(ServerlistIds);

            // Hostfile is only created by the Filename setter, so it is non-null only after
            // Filename has been assigned.
            serverSettings.Hostfile = Hostfile.Clone();

            serverSettings.condorVersion = condorVersion.Clone();
            serverSettings.SaveLogs = SaveLogs;
            serverSettings.LiveSave = LiveSave;
            serverSettings.LogEventsOnly = LogEventsOnly;
            serverSettings.LogDontSaveEmptyLogs = LogDontSaveEmptyLogs;
            serverSettings.LogLanguageLCID = LogLanguageLCID;
            serverSettings.LogDirectory = LogDirectory;
            serverSettings.LogAutomaticallySubdirectories = LogAutomaticallySubdirectories;
            serverSettings.LogUseUTC = LogUseUTC;

            serverSettings.SaveDSLog = SaveDSLog;

            serverSettings.UploadLogs = UploadLogs;
            serverSettings.UploadRaceResults = UploadRaceResults;
            serverSettings.UploadCleanRaceResults = UploadCleanRaceResults;
            serverSettings.UploadToEmail = UploadToEmail;
            serverSettings.UploadToFTP = UploadToFTP;
            serverSettings.UploadEmailItem = UploadEmailItem.Clone();
            serverSettings.UploadFTPServerId = UploadFTPServerId;
            serverSettings.UploadFTPServerDirectory = UploadFTPServerDirectory;

            serverSettings.UpdateServer = UpdateServer;
            serverSettings.HideAdminPassword = HideAdminPassword;
            serverSettings.LiveSave = LiveSave;
            serverSettings.IgnoreServerlistCrawler = IgnoreServerlistCrawler;

            serverSettings.CopyRaceResult = CopyRaceResult;
            serverSettings.RaceResultCopyFilename = RaceResultCopyFilename;
            serverSettings.CleanRaceresult = CleanRaceresult;

            // Assigned to the field so the Filename setter does not replace the Hostfile clone
            // made above.
            serverSettings.filename = filename;
            serverSettings.condorVersion = condorVersion.Clone();

            serverSettings.WaitSecondsBeforeRestart = WaitSecondsBeforeRestart;

            return serverSettings;
        }

        /// <summary>
        /// A second call after a successful restore does nothing until Backup is called again.
        /// </summary>
        public void Restore()
        {
            if (canRestore)
            {
                Restore(backup);
                canRestore = false;
            }
        }

        /// <summary>
        /// A null argument leaves every setting untouched. Nested objects are cloned from the
        /// source, so the same snapshot can be applied again later without sharing state.
        /// </summary>
        public void Restore(ServerSettings backupServerSettings)
        {
            if (backupServerSettings != null)
            {
                Id = backupServerSettings.Id;
                Displayname = backupServerSettings.Displayname;
                AutoStartFlight = backupServerSettings.AutoStartFlight;
                ResetStopJoinWithFirstUser = backupServerSettings.ResetStopJoinWithFirstUser;
                HideCDSWindow = backupServerSettings.HideCDSWindow;
                ServerlistIds.Clear();
                ServerlistIds.AddRange(backupServerSettings.ServerlistIds);

                // Like the other clones in this method, this requires the source to have a
                // Hostfile.
                Hostfile = backupServerSettings.Hostfile.Clone();

                condorVersion = backupServerSettings.condorVersion.Clone();

                SaveLogs = backupServerSettings.SaveLogs;
                LiveSave = backupServerSettings.LiveSave;
                LogEventsOnly = backupServerSettings.LogEventsOnly;
                LogDontSaveEmptyLogs = backupServerSettings.LogDontSaveEmptyLogs;
                LogLanguageLCID = backupServerSettings.LogLanguageLCID;
                LogDirectory = backupServerSettings.LogDirectory;
                LogAutomaticallySubdirectories = backupServerSettings.LogAutomaticallySubdirectories;
                LogUseUTC = backupServerSettings.LogUseUTC;

                SaveDSLog = backupServerSettings.SaveDSLog;

                UploadLogs = backupServerSettings.UploadLogs;
                UploadRaceResults = backupServerSettings.UploadRaceResults;
                UploadCleanRaceResults = backupServerSettings.UploadCleanRaceResults;
                UploadToEmail = backupServerSettings.UploadToEmail;
                UploadToFTP = backupServerSettings.UploadToFTP;
                UploadEmailItem = backupServerSettings.UploadEmailItem.Clone();
                UploadFTPServerId = backupServerSettings.UploadFTPServerId;
                UploadFTPServerDirectory = backupServerSettings.UploadFTPServerDirectory;

                HideAdminPassword = backupServerSettings.HideAdminPassword;
                UpdateServer = backupServerSettings.UpdateServer;
                LiveSave = backupServerSettings.LiveSave;
                IgnoreServerlistCrawler = backupServerSettings.IgnoreServerlistCrawler;

                CopyRaceResult = backupServerSettings.CopyRaceResult;
                RaceResultCopyFilename = backupServerSettings.RaceResultCopyFilename;
                CleanRaceresult = backupServerSettings.CleanRaceresult;

                WaitSecondsBeforeRestart = backupServerSettings.WaitSecondsBeforeRestart;

                // The field is written directly so the Hostfile cloned above survives, which the
                // Filename setter would not allow.
                filename = backupServerSettings.filename;
                condorVersion = backupServerSettings.condorVersion.Clone();
            }
        }

        /// <summary>
        /// Unlike SetCondorVersion, this keeps the existing Hostfile and only passes it the new
        /// version, so its other settings remain.
        /// </summary>
        public void RefreshCondorVersion()
        {
            condorVersion = new CondorVersion(filename);
            Hostfile.SetCondorMainVersion(condorVersion);
        }

        private void SetCondorVersion()
        {
            condorVersion = new CondorVersion(Filename);
            Hostfile = new HostFile(condorVersion);
        }

        #endregion Functions
    }

    /// <summary>
    /// Stateless helper whose result depends only on the passed settings and on CondorDirectories.
    /// </summary>
    public static class UpdateCDSServer
    {
        /// <summary>
        /// Returns an empty string when the configured file already is the candidate or the
        /// candidate is not newer. Otherwise it returns a localized text for a completed update, a
        /// failed update or an available update.
        /// </summary>
        public static string Update(ServerSettings serverSettings)
        {
            string message = string.Empty;
            // The candidate matches the configured version's main version. Both paths are
            // lowercased so the comparison below ignores case.
            string newServer = CondorDirectories.Instance.GetCondorDedicatedServer(serverSettings.GetCondorVersion().MainVersion).ToLower();
            // Both checks must pass before anything is reported. The candidate version is built
            // from the candidate's path.
            if (serverSettings.Filename.ToLower() != newServer && serverSettings.IsNewer(new CondorVersion(newServer)))
            {
                if (serverSettings.UpdateServer)
                {
                    try
                    {
                        // Copy new CDS
                        if (File.Exists(serverSettings.Filename))
                            File.Delete(serverSettings.Filename);
                        File.Copy(newServer, serverSettings.Filename);
                        message = LanguageAPI.Instance.GetText(CreateDefaultLanguage.SECTION_UPDATECDS, "UpdateDone");
                    }
                    catch
                    {
                        message = LanguageAPI.Instance.GetText(CreateDefaultLanguage.SECTION_UPDATECDS, "UpdateCantUpdate");
                    }
                }
                else
                {
                    // With automatic updating turned off, the file is left alone and only
                    // availability is reported.
                    message = LanguageAPI.Instance.GetText(CreateDefaultLanguage.SECTION_UPDATECDS, "UpdateAvailable");
                }

            }

            return message;
        }
    }

    /// <summary>
    /// Holds one user's current state and an event history that only ever grows.
    /// </summary>
    public class UserItem
    {
        #region Property
        public string Name { get; set; }
        public string Id { get; set; }
        public UserStatus Status { get; set; }
        public RaceStatus Race { get; set; }
        public List<UserProtokolItem> Protokol { get; set; }
        public bool Checked { get; set; }
        #endregion Property

        #region Constructor
        public UserItem(string name, string id, UserStatus status, RaceStatus race)
        {
            Name = name;
            Id = id;
            Status = status;
            Race = race;
            Protokol = new List<UserProtokolItem>();
            // New users start checked.
            Checked = true;
        }

        /// <summary>
        /// Each event is stamped with local time from DateTime.Now, so entries are not in UTC.
        /// </summary>
        public void AddEvent(EventList eventList, EventDeclaration.EventType eventType, List<DataResult> dataResults)
        {
            Protokol.Add(new UserProtokolItem(eventList, DateTime.Now, eventType, dataResults));
        }
        #endregion Constructor
        #region Enums
        public enum RaceStatus
        {
            Unknown,
            NotStarted,
            Started,
            Finished,
            NotFinished
        }

        public enum UserStatus
        {
            Unknown,
            Connected,
            Flying,
            Landed,
            Crashed,
            Disconnected,
            Kicked,
            Banned,
        }
        #endregion Enums
    }
}
