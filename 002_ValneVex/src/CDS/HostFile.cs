/*
 * Holds a server's host settings and moves them between these properties and an INI file named
 * host.ini. SetPath fixes the folder, adding a Settings subfolder for main version v2. Load
 * resolves the file there and reads each key with a fallback and range checks, or fills every
 * property with defaults when the file is missing. Save writes the properties back, choosing keys
 * by main version, and switches to a virtual-store file when the folder can't be written. Backup
 * copies the current file to host.backup, and Restore writes it back and deletes the backup. Clone
 * and LoadValuesFromServerSettings copy settings between instances.
 */
using System;
using System.IO;
using ValneVex.Common;

namespace ValneVex.CDS
{
    public class HostFile
    {
        /// <summary>
        /// Section and key names as they appear in host.ini; renaming one makes Load fall back to
        /// the default for that value in existing files.
        /// </summary>
        private const string SECTION_GENERAL = "General";
        private const string KEY_SERVERLISTADDRESS = "ServerListAddress";
        private const string KEY_SERVERNAME = "ServerName";
        private const string KEY_PORT = "Port";
        private const string KEY_PASSWORD = "Password";
        private const string KEY_ADMINPASSWORD = "AdminPassword";
        private const string KEY_COMPETITIONNAME = "CompetitionName";
        private const string KEY_COMPETITIONPASSWORD = "CompetitionPassword";
        private const string KEY_MAXPLAYERS = "MaxPlayers";
        private const string KEY_MINPLAYERS = "MinPlayers";
        private const string KEY_MAXPING = "MaxPing";
        private const string KEY_JOINTIMELIMIT = "JoinTimeLimit";
        private const string KEY_ADVERTISEONWEB = "AdvertiseOnWeb";
        private const string KEY_ADVERTISEMANUALIP = "AdvertiseManualIP";
        private const string KEY_AUTOMATICPORTFORWARDING = "AutomaticPortForwarding";
        private const string KEY_ALLOWCLIENTSTOSAVEFLIGHTPLAN = "AllowClientsToSaveFlightPlan";
        private const string KEY_MAXTOWPLANES = "MaxTowplanes";
        private const string KEY_MAXSPECTATORS = "MaxSpectators";

        /// <summary>
        /// Keys of the GPServer section; Load reads them for every version, but Save writes them
        /// only for main version v1.
        /// </summary>
        private const string SECTION_GPSERVER = "GPServer";
        private const string KEY_GPSERVERADDRESS = "GPServerAddress";
        private const string KEY_GPSERVERPORT = "GPServerPort";
        private const string KEY_GPSERVERPASSWORD = "GPServerPassword";
        private const string KEY_LISTENADDRESS = "ListenAddress";
        private const string KEY_LISTENPORT = "ListenPort";

        /// <summary>
        /// LastSFL is read and written for every version.
        /// </summary>
        private const string SECTION_DEDICATEDSERVER = "DedicatedServer";
        private const string KEY_LASTSFL = "LastSFL";

        /// <summary>
        /// Fallbacks used by Load for missing keys, for out-of-range counts and when no file
        /// exists; the server-list address fallback is picked by main version.
        /// </summary>
        private const string DEFAULT_SERVERLISTADDRESS_V1 = "http://www.condorsoaring.com";
        private const string DEFAULT_SERVERLISTADDRESS_V2 = "";
        private const string DEFAULT_SERVERNAME = "Default Server Name";
        private const int DEFAULT_PORT = 56278;
        private const string DEFAULT_PASSWORD = "";
        private const string DEFAULT_ADMINPASSWORD = "";
        private const string DEFAULT_COMPETITIONNAME = "";
        private const string DEFAULT_COMPETITIONPASSWORD = "";
        private const int DEFAULT_MAXPLAYERS = 32;
        private const int DEFAULT_MINPLAYERS = 1;
        private const int DEFAULT_MAXPING = 60;
        private const int DEFAULT_JOINTIMELIMIT = 10;
        private const bool DEFAULT_ADVERTISEONWEB = true;
        private const string DEFAULT_ADVERTISEMANUALIP = "";
        private const bool DEFAULT_AUTOMATICPORTFORWARDING = true;
        private const bool DEFAULT_ALLOWCLIENTSTOSAVEFLIGHTPLAN = true;
        private const int DEFAULT_MAXTOWPLANES = 8;
        private const int DEFAULT_MAXSPECTATORS = 32;
        private const string DEFAULT_GPSERVERADDRESS = "";
        private const int DEFAULT_GPSERVERPORT = 56268;
        private const string DEFAULT_GPSERVERPASSWORD = "";
        private const string DEFAULT_LISTENADDRESS = "";
        private const int DEFAULT_LISTENPORT = 56269;
        private const string DEFAULT_LASTSFL = "";

        /// <summary>
        /// File names inside the resolved folder; the backup sits next to host.ini unless that
        /// folder can't be written.
        /// </summary>
        private const string HOST_FILENAME = "host.ini";
        private const string HOST_BACKUP_FILENAME = "host.backup";
        public const string HOST_V2_SETTINGS_FOLDER = "Settings";

        /// <summary>
        /// Full path of host.ini as resolved by SetPath or Load; Save may replace it for good with
        /// a virtual-store path.
        /// </summary>
        private string filename;
        /// <summary>
        /// Folder holding host.ini; for v2 it already includes the Settings subfolder.
        /// </summary>
        private string path;
        /// <summary>
        /// Empty until Backup makes a copy or Load finds an existing host.backup; Restore acts only
        /// when this file exists.
        /// </summary>
        private string backupFilename;
        /// <summary>
        /// Set by Save when it had to write to a virtual-store path; this tells Restore to delete
        /// that file instead of copying the backup over it.
        /// </summary>
        private bool createdVirtualFile;

        private CondorVersion condorVersion;

        /// <summary>
        /// Only updated when SetPath (v2) or Load finds the folder; while false, the host.ini name
        /// is passed through GetRightFilename.
        /// </summary>
        private bool hasWriteAcces;

        #region V1&V2

        public string ServerListAddress { get; set; }
        public string ServerName { get; set; }
        public int Port { get; set; }
        public string Password { get; set; }
        public string AdminPassword { get; set; }
        public string CompetitionName { get; set; }
        public string CompetitionPassword { get; set; }
        public int MaxPlayers { get; set; }
        public int MinPlayers { get; set; }
        public int MaxPing { get; set; }
        public int JoinTimeLimit { get; set; }
        public bool AdvertiseOnWeb { get; set; }
        public string AdvertiseManualIP { get; set; }
        public bool AutomaticPortForwarding { get; set; }
        public bool AllowClientsToSaveFlightPlan { get; set; }
        public int MaxTowPlanes { get; set; }
        public int MaxSpectators { get; set; }
        /// <summary>
        /// Serializers that follow the ShouldSerialize naming convention leave MaxSpectators out
        /// whenever SpectatorPossible is false, matching what Save writes.
        /// </summary>
        public bool ShouldSerializeMaxSpectators() => SpectatorPossible();
        /// <summary>
        /// The path exactly as given to SetPath, without the Settings subfolder; Clone passes this
        /// on so the new instance adds Settings only once and doesn't get Settings\Settings.
        /// </summary>
        private string basePath;

        #endregion

        #region V1Only

        public string GPServerAddress { get; set; }
        public int GPServerPort { get; set; }
        public string GPServerPassword { get; set; }
        public string ListenAddress { get; set; }
        public int ListenPort { get; set; }

        #endregion

        #region DedicatedServer

        public string LastSFL { get; set; }

        #endregion

        /// <summary>
        /// Empty path: Directory.Exists returns false for it, so Load reads nothing and the
        /// properties keep their type defaults, except MaxSpectators.
        /// </summary>
        public HostFile() : this(new CondorVersion(string.Empty, false), string.Empty, true)
        {
        }

        public HostFile(CondorVersion condorVersion) : this(condorVersion, string.Empty, true)
        {
        }

        public HostFile(CondorVersion condorVersion, string path) : this(condorVersion, path, true)
        {
        }

        /// <summary>
        /// condorVersion is stored before SetPath because the v2 folder rule depends on it.
        /// MaxSpectators gets its default first, so it has one even when Load finds no folder.
        /// </summary>
        public HostFile(CondorVersion condorVersion, string path, bool load)
        {
            createdVirtualFile = false;
            MaxSpectators = DEFAULT_MAXSPECTATORS;
            backupFilename = string.Empty;
            this.condorVersion = condorVersion;
            SetPath(path);
            if (load)
            {
                Load();
            }
        }


        /// <summary>
        /// Only replaces the version. Path and filename are not recomputed, so for v2 call SetPath
        /// afterwards to get the Settings subfolder.
        /// </summary>
        public void SetCondorMainVersion(CondorVersion condorVersion)
        {
            this.condorVersion = condorVersion;
        }

        public void SetPath(string path)
        {
            this.path = path;
            basePath = path;
            // Only v2 keeps host.ini in a Settings subfolder. For v1 the path stays as given and
            // filename is left for Load to set.
            if (this.path != string.Empty && condorVersion.MainVersion == CondorVersion.CondorMainVersion.v2)
            {
                this.path = Path.Combine(this.path, HOST_V2_SETTINGS_FOLDER);
                if (!Directory.Exists(this.path))
                {
                    // Creating the folder first lets the write-access check and the filename below
                    // be resolved even when the folder did not exist yet.
                    Directory.CreateDirectory(this.path);
                }
                if (Directory.Exists(this.path))
                {
                    if (this.path != string.Empty)
                    {
                        hasWriteAcces = HelperFunctions.HasWriteAccessToFolder(this.path);
                    }
                    filename = Path.Combine(this.path, HOST_FILENAME);
                    filename = hasWriteAcces ? filename : HelperFunctions.GetRightFilename(filename);
                }
            }
        }

        /// <summary>
        /// Does nothing when path is not an existing folder, leaving every property as it was. The
        /// write check is repeated here because SetPath sets filename only for v2.
        /// </summary>
        public void Load()
        {
            if (Directory.Exists(path))
            {
                if (path != string.Empty)
                {
                    hasWriteAcces = HelperFunctions.HasWriteAccessToFolder(path);
                }
                filename = Path.Combine(path, HOST_FILENAME);
                filename = hasWriteAcces ? filename : HelperFunctions.GetRightFilename(filename);
                // A backup left by a start of a server that still runs is restored at its stop.
                backupFilename = File.Exists(Path.Combine(path, HOST_BACKUP_FILENAME)) ? Path.Combine(path, HOST_BACKUP_FILENAME) : backupFilename;

                // Each key falls back to its default when absent; an existing file is never partly
                // left at the previous values.
                if (File.Exists(filename))
                {
                    Inifile inifile = new Inifile(filename, Inifile.DEFAULT_ENCODING);
                    ServerListAddress = inifile.GetString(SECTION_GENERAL, KEY_SERVERLISTADDRESS, condorVersion.MainVersion == CondorVersion.CondorMainVersion.v1 ? DEFAULT_SERVERLISTADDRESS_V1 : DEFAULT_SERVERLISTADDRESS_V2);
                    ServerName = inifile.GetString(SECTION_GENERAL, KEY_SERVERNAME, DEFAULT_SERVERNAME);
                    Port = inifile.GetInt(SECTION_GENERAL, KEY_PORT, DEFAULT_PORT);
                    Password = inifile.GetString(SECTION_GENERAL, KEY_PASSWORD, DEFAULT_PASSWORD);
                    AdminPassword = inifile.GetString(SECTION_GENERAL, KEY_ADMINPASSWORD, DEFAULT_ADMINPASSWORD);
                    CompetitionName = inifile.GetString(SECTION_GENERAL, KEY_COMPETITIONNAME, DEFAULT_COMPETITIONNAME);
                    CompetitionPassword = inifile.GetString(SECTION_GENERAL, KEY_COMPETITIONPASSWORD, DEFAULT_COMPETITIONPASSWORD);
                    MaxPlayers = inifile.GetInt(SECTION_GENERAL, KEY_MAXPLAYERS, DEFAULT_MAXPLAYERS);
                    // Out-of-range counts are replaced by the default, not clamped: MaxPlayers 0
                    // or 100 both become 32.
                    if (MaxPlayers < 1 || MaxPlayers > 64)
                    {
                        MaxPlayers = DEFAULT_MAXPLAYERS;
                    }
                    MinPlayers = inifile.GetInt(SECTION_GENERAL, KEY_MINPLAYERS, DEFAULT_MINPLAYERS);
                    // MinPlayers outside 1–64 becomes 1. It is not compared with MaxPlayers, so
                    // MinPlayers 40 with MaxPlayers 10 is kept as read.
                    if (MinPlayers < 1 || MinPlayers > 64)
                    {
                        MinPlayers = DEFAULT_MINPLAYERS;
                    }
                    // MaxPing, JoinTimeLimit and the port values are taken as read, with no range
                    // check.
                    MaxPing = inifile.GetInt(SECTION_GENERAL, KEY_MAXPING, DEFAULT_MAXPING);
                    JoinTimeLimit = inifile.GetInt(SECTION_GENERAL, KEY_JOINTIMELIMIT, DEFAULT_JOINTIMELIMIT);
                    AdvertiseOnWeb = inifile.GetIntBool(SECTION_GENERAL, KEY_ADVERTISEONWEB, DEFAULT_ADVERTISEONWEB);
                    AdvertiseManualIP = inifile.GetString(SECTION_GENERAL, KEY_ADVERTISEMANUALIP, DEFAULT_ADVERTISEMANUALIP);
                    AutomaticPortForwarding = inifile.GetIntBool(SECTION_GENERAL, KEY_AUTOMATICPORTFORWARDING, DEFAULT_AUTOMATICPORTFORWARDING);
                    AllowClientsToSaveFlightPlan = inifile.GetIntBool(SECTION_GENERAL, KEY_ALLOWCLIENTSTOSAVEFLIGHTPLAN, DEFAULT_ALLOWCLIENTSTOSAVEFLIGHTPLAN);
                    MaxTowPlanes = inifile.GetInt(SECTION_GENERAL, KEY_MAXTOWPLANES, DEFAULT_MAXTOWPLANES);
                    // MaxTowPlanes outside 1–16 becomes 8.
                    if (MaxTowPlanes < 1 || MaxTowPlanes > 16)
                    {
                        MaxTowPlanes = DEFAULT_MAXTOWPLANES;
                    }
                    MaxSpectators = inifile.GetInt(SECTION_GENERAL, KEY_MAXSPECTATORS, DEFAULT_MAXSPECTATORS);
                    // MaxSpectators accepts 0–65, one more than the player limit; -1 or 70 becomes
                    // 32.
                    if (MaxSpectators < 0 || MaxSpectators > 65)
                    {
                        MaxSpectators = DEFAULT_MAXSPECTATORS;
                    }

                    GPServerAddress = inifile.GetString(SECTION_GPSERVER, KEY_GPSERVERADDRESS, DEFAULT_GPSERVERADDRESS);
                    GPServerPort = inifile.GetInt(SECTION_GPSERVER, KEY_GPSERVERPORT, DEFAULT_GPSERVERPORT);
                    GPServerPassword = inifile.GetString(SECTION_GPSERVER, KEY_GPSERVERPASSWORD, DEFAULT_GPSERVERPASSWORD);
                    ListenAddress = inifile.GetString(SECTION_GPSERVER, KEY_LISTENADDRESS, DEFAULT_LISTENADDRESS);
                    ListenPort = inifile.GetInt(SECTION_GPSERVER, KEY_LISTENPORT, DEFAULT_LISTENPORT);

                    LastSFL = inifile.GetString(SECTION_DEDICATEDSERVER, KEY_LASTSFL, DEFAULT_LASTSFL);
                }
                else
                {
                    // No host.ini: every property takes its default, with the server-list address
                    // chosen by main version.
                    ServerListAddress = condorVersion.MainVersion == CondorVersion.CondorMainVersion.v1 ? DEFAULT_SERVERLISTADDRESS_V1 : DEFAULT_SERVERLISTADDRESS_V2;
                    ServerName = DEFAULT_SERVERNAME;
                    Port = DEFAULT_PORT;
                    Password = DEFAULT_PASSWORD;
                    AdminPassword = DEFAULT_ADMINPASSWORD;
                    CompetitionName = DEFAULT_COMPETITIONNAME;
                    CompetitionPassword = DEFAULT_COMPETITIONPASSWORD;
                    MaxPlayers = DEFAULT_MAXPLAYERS;
                    MinPlayers = DEFAULT_MINPLAYERS;
                    MaxPing = DEFAULT_MAXPING;
                    JoinTimeLimit = DEFAULT_JOINTIMELIMIT;
                    AdvertiseOnWeb = DEFAULT_ADVERTISEONWEB;
                    AdvertiseManualIP = DEFAULT_ADVERTISEMANUALIP;
                    AutomaticPortForwarding = DEFAULT_AUTOMATICPORTFORWARDING;
                    AllowClientsToSaveFlightPlan = DEFAULT_ALLOWCLIENTSTOSAVEFLIGHTPLAN;
                    MaxTowPlanes = DEFAULT_MAXTOWPLANES;
                    MaxSpectators = DEFAULT_MAXSPECTATORS;
                    GPServerAddress = DEFAULT_GPSERVERADDRESS;
                    GPServerPort = DEFAULT_GPSERVERPORT;
                    GPServerPassword = DEFAULT_GPSERVERPASSWORD;
                    ListenAddress = DEFAULT_LISTENADDRESS;
                    ListenPort = DEFAULT_LISTENPORT;
                    LastSFL = DEFAULT_LASTSFL;
                }
            }
        }

        public void Save()
        {
            // When the folder can't be written, filename moves to a virtual-store path and
            // createdVirtualFile records it for Restore. The new filename stays for later Save and
            // Backup calls.
            if (!HelperFunctions.HasWriteAccessToFolder(Path.GetDirectoryName(filename)))
            {
                createdVirtualFile = true;
                filename = HelperFunctions.GetVirtualStoreFilename(filename);
            }
            Inifile inifile = new Inifile(filename, Inifile.DEFAULT_ENCODING);

            // A null or whitespace-only address writes no key at all.
            if (ServerListAddress != null && ServerListAddress.Trim().Length > 0)
            {
                inifile.SetString(SECTION_GENERAL, KEY_SERVERLISTADDRESS, ServerListAddress);
            }
            inifile.SetString(SECTION_GENERAL, KEY_SERVERNAME, ServerName);
            inifile.SetInt(SECTION_GENERAL, KEY_PORT, Port);
            inifile.SetString(SECTION_GENERAL, KEY_PASSWORD, Password);
            inifile.SetString(SECTION_GENERAL, KEY_ADMINPASSWORD, AdminPassword);
            inifile.SetString(SECTION_GENERAL, KEY_COMPETITIONNAME, CompetitionName);
            inifile.SetString(SECTION_GENERAL, KEY_COMPETITIONPASSWORD, CompetitionPassword);
            inifile.SetInt(SECTION_GENERAL, KEY_MAXPLAYERS, MaxPlayers);
            inifile.SetInt(SECTION_GENERAL, KEY_MINPLAYERS, MinPlayers);
            inifile.SetInt(SECTION_GENERAL, KEY_MAXPING, MaxPing);
            inifile.SetInt(SECTION_GENERAL, KEY_JOINTIMELIMIT, JoinTimeLimit);
            inifile.SetIntBool(SECTION_GENERAL, KEY_ADVERTISEONWEB, AdvertiseOnWeb);
            inifile.SetString(SECTION_GENERAL, KEY_ADVERTISEMANUALIP, AdvertiseManualIP);
            // AutomaticPortForwarding and MaxTowPlanes are written only for v2, the GPServer
            // section only for v1, and MaxSpectators only when SpectatorPossible holds, although
            // Load reads all of them.
            if (condorVersion.MainVersion == CondorVersion.CondorMainVersion.v2)
            {
                inifile.SetIntBool(SECTION_GENERAL, KEY_AUTOMATICPORTFORWARDING, AutomaticPortForwarding);
            }
            inifile.SetIntBool(SECTION_GENERAL, KEY_ALLOWCLIENTSTOSAVEFLIGHTPLAN, AllowClientsToSaveFlightPlan);
            if (condorVersion.MainVersion == CondorVersion.CondorMainVersion.v2)
            {
                inifile.SetInt(SECTION_GENERAL, KEY_MAXTOWPLANES, MaxTowPlanes);
            }
            if (SpectatorPossible())
            {
                inifile.SetInt(SECTION_GENERAL, KEY_MAXSPECTATORS, MaxSpectators);
            }

            if (condorVersion.MainVersion == CondorVersion.CondorMainVersion.v1)
            {
                inifile.SetString(SECTION_GPSERVER, KEY_GPSERVERADDRESS, GPServerAddress);
                inifile.SetInt(SECTION_GPSERVER, KEY_GPSERVERPORT, GPServerPort);
                inifile.SetString(SECTION_GPSERVER, KEY_GPSERVERPASSWORD, GPServerPassword);
                inifile.SetString(SECTION_GPSERVER, KEY_LISTENADDRESS, ListenAddress);
                inifile.SetInt(SECTION_GPSERVER, KEY_LISTENPORT, ListenPort);
            }

            inifile.SetString(SECTION_DEDICATEDSERVER, KEY_LASTSFL, LastSFL);

            inifile.Save();
        }

        /// <summary>
        /// Copies host.ini to host.backup in the same folder, or into that folder's virtual-store
        /// path when it can't be written, overwriting an earlier backup. With no host.ini, nothing
        /// is copied and backupFilename keeps its old value.
        /// </summary>
        public void Backup()
        {
            if (File.Exists(filename))
            {
                string directory = Path.GetDirectoryName(filename);
                backupFilename = Path.Combine(HelperFunctions.HasWriteAccessToFolder(directory) ? directory : HelperFunctions.GetVirtualStorePath(directory), HOST_BACKUP_FILENAME);
                // The virtual-store folder may not exist yet; CreateDirectory does nothing when it
                // does.
                Directory.CreateDirectory(Path.GetDirectoryName(backupFilename));
                File.Copy(filename, backupFilename, true);
            }
        }

        /// <summary>
        /// Returns the settings saved by Backup, then deletes the backup. With no backup file it
        /// does nothing.
        /// </summary>
        public void Restore()
        {
            if (File.Exists(backupFilename))
            {
                // If Save wrote a virtual-store file, that file is only deleted; the backup is not
                // copied anywhere.
                if (createdVirtualFile)
                {
                    File.Delete(filename);
                }
                else
                {
                    // Without write access and with no virtual file, host.ini is left untouched,
                    // but the backup below is still deleted.
                    if (HelperFunctions.HasWriteAccessToFolder(Path.GetDirectoryName(filename)))
                    {
                        File.Delete(filename);
                        File.Copy(backupFilename, filename);
                    }
                }
                File.Delete(backupFilename);
            }
        }

        /// <summary>
        /// Copies every setting from serverSettings.Hostfile except ServerListAddress and LastSFL,
        /// and takes a copy of its version. This instance's path, filename and backup state stay as
        /// they were.
        /// </summary>
        public void LoadValuesFromServerSettings(ServerSettings serverSettings)
        {
            ServerName = serverSettings.Hostfile.ServerName;
            Port = serverSettings.Hostfile.Port;
            Password = serverSettings.Hostfile.Password;
            AdminPassword = serverSettings.Hostfile.AdminPassword;
            CompetitionName = serverSettings.Hostfile.CompetitionName;
            CompetitionPassword = serverSettings.Hostfile.CompetitionPassword;
            MaxPlayers = serverSettings.Hostfile.MaxPlayers;
            MinPlayers = serverSettings.Hostfile.MinPlayers;
            MaxPing = serverSettings.Hostfile.MaxPing;
            JoinTimeLimit = serverSettings.Hostfile.JoinTimeLimit;
            AdvertiseOnWeb = serverSettings.Hostfile.AdvertiseOnWeb;
            AdvertiseManualIP = serverSettings.Hostfile.AdvertiseManualIP;
            AutomaticPortForwarding = serverSettings.Hostfile.AutomaticPortForwarding;
            AllowClientsToSaveFlightPlan = serverSettings.Hostfile.AllowClientsToSaveFlightPlan;
            MaxTowPlanes = serverSettings.Hostfile.MaxTowPlanes;
            MaxSpectators = serverSettings.Hostfile.MaxSpectators;
            GPServerAddress = serverSettings.Hostfile.GPServerAddress;
            GPServerPort = serverSettings.Hostfile.GPServerPort;
            GPServerPassword = serverSettings.Hostfile.GPServerPassword;
            ListenAddress = serverSettings.Hostfile.ListenAddress;
            ListenPort = serverSettings.Hostfile.ListenPort;
            condorVersion = serverSettings.Hostfile.condorVersion.Clone();
        }

        /// <summary>
        /// Builds the copy with load set to false, so nothing is read from disk, and passes
        /// basePath so SetPath derives the same folder; for v2 this may create the Settings folder.
        /// The initializer then overwrites filename, backup name and the virtual-file flag, so the
        /// clone saves to and restores the same files. It also replaces the version with a copy.
        /// </summary>
        public HostFile Clone()
        {
            return new HostFile(condorVersion, basePath, false)
            {
                ServerListAddress = ServerListAddress,
                ServerName = ServerName,
                Port = Port,
                Password = Password,
                AdminPassword = AdminPassword,
                CompetitionName = CompetitionName,
                CompetitionPassword = CompetitionPassword,
                MaxPlayers = MaxPlayers,
                MinPlayers = MinPlayers,
                MaxPing = MaxPing,
                JoinTimeLimit = JoinTimeLimit,
                AdvertiseOnWeb = AdvertiseOnWeb,
                AdvertiseManualIP = AdvertiseManualIP,
                AutomaticPortForwarding = AutomaticPortForwarding,
                AllowClientsToSaveFlightPlan = AllowClientsToSaveFlightPlan,
                MaxTowPlanes = MaxTowPlanes,
                MaxSpectators = MaxSpectators,
                GPServerAddress = GPServerAddress,
                GPServerPort = GPServerPort,
                GPServerPassword = GPServerPassword,
                ListenAddress = ListenAddress,
                ListenPort = ListenPort,
                LastSFL = LastSFL,
                filename = filename,
                backupFilename = backupFilename,
                createdVirtualFile = createdVirtualFile,
                condorVersion = condorVersion.Clone()
            };
        }

        /// <summary>
        /// True only for major above 1 with minor above 1, or minor 1 with build above 1. Major 2,
        /// minor 1, build 2 gives true; build 1 gives false; minor 0 gives false; any major 1 gives
        /// false.
        /// </summary>
        private bool SpectatorPossible()
        {
            bool spectatorVariablePossible = false;
            if (condorVersion.MajorPart > 1)
            {
                spectatorVariablePossible = (condorVersion.MinorPart == 1 && condorVersion.BuildPart > 1) || condorVersion.MinorPart > 1;
            }
            return spectatorVariablePossible;
        }
    }
}
