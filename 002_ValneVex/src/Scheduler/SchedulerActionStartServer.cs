/*
 * Holds the start-server action's settings, turns them into XML and back, and builds the one-line
 * text the scheduler lists show for it. GetXMLData serializes the whole object. SetXMLData copies
 * each property from a deserialized copy, or falls back to the defaults. GetDetailsText picks one
 * of three localized templates by ServerAction and fills in the flightplan, and for TakeThisServer
 * also the server's display name.
 */
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.LanguageSupport;
using Programsettings;

namespace ValneVex.Scheduler {
    /// <summary>
    /// Scheduler action that starts a server: a new one made from the simulator install, any
    /// existing one that is free, or the configured server at ServerPath; with a local flightplan
    /// or one fetched from an FTP server.
    /// </summary>
    public class SchedulerActionStartServer : ISchedulerAction {
        /// <summary>
        /// Chooses which of the ServerActionType ways starts the server; GetDetailsText picks its
        /// text template from it.
        /// </summary>
        public ServerActionType ServerAction { get; set; }
        public string ServerPath { get; set; }
        public string Servername { get; set; }
        public bool UseOriginalServername { get; set; }
        public string Password { get; set; }
        public bool UseOriginalPassword { get; set; }
        /// <summary>
        /// Decides whether LocalFlightplan or FTPFilename is the flightplan named in the details
        /// text.
        /// </summary>
        public bool UseLocalFile { get; set; }
        public string LocalFlightplan { get; set; }
        public string FTPFilename { get; set; }
        public int FTPServerId { get; set; }
        public bool StopAfterOneFlight { get; set; }
        public CondorVersion.CondorMainVersion Version { get; set; }

        private readonly LanguageAPI language = LanguageAPI.Instance;

        public SchedulerActionStartServer() {
            SetDefaultValues();
        }

        public SchedulerActionList.ActionType GetActionType() {
            return SchedulerActionList.ActionType.StartServer;
        }

        public string GetCaption() {
            return language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_STARTSERVER);
        }

        public string GetDetailsText() {
            // Example: with UseLocalFile false and FTPFilename task.fpl, task.fpl goes into the
            // text even if LocalFlightplan is set.
            string flightplan = UseLocalFile ? LocalFlightplan : FTPFilename;
            string text;
            switch (ServerAction) {
                case ServerActionType.CreateNewServer:
                    text = string.Format(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_STARTNEWSERVERTEXT_CAPTION), flightplan);
                    break;
                case ServerActionType.TakeExistingServer:
                    text = string.Format(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_STARTEXISTINGSERVERTEXT_CAPTION), flightplan);
                    break;
                default:
                    // TakeThisServer, and any value without its own case, also names the server.
                    // That name is empty when ServerPath matches no configured server.
                    text = string.Format(language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, CreateDefaultLanguage.SCHEDULER_STARTSERVERTEXT_CAPTION), GetServerName(), flightplan);
                    break;
            }
            return text;
        }

        public string GetXMLData() {
            return this.SerializeObject();
        }

        /// <summary>
        /// Data that does not deserialize resets every field to its default, like the close action.
        /// </summary>
        public void SetXMLData(string data) {
            var tmp = this.DeserializeObject(data);
            if (tmp != null) {
                // Each property is copied by hand, so a property added to the class must be added
                // here too, or its saved value is lost on load.
                ServerAction = tmp.ServerAction;
                ServerPath = tmp.ServerPath;
                Servername = tmp.Servername;
                UseOriginalServername = tmp.UseOriginalServername;
                Password = tmp.Password;
                UseOriginalPassword = tmp.UseOriginalPassword;
                UseLocalFile = tmp.UseLocalFile;
                LocalFlightplan = tmp.LocalFlightplan;
                FTPFilename = tmp.FTPFilename;
                FTPServerId = tmp.FTPServerId;
                StopAfterOneFlight = tmp.StopAfterOneFlight;
                Version = tmp.Version;
            }
            else {
                SetDefaultValues();
            }
        }

        /// <summary>
        /// Looks ServerPath up among the user's configured servers by Filename, ignoring case, and
        /// returns the first match's Displayname. Example: Server\A.EXE matches a Filename of
        /// server\a.exe.
        /// </summary>
        private string GetServerName() {
            string result = string.Empty;
            var settings = Settings.Instance;
            for (int i = 0; i < settings.User.Servers.Count; i++) {
                if (settings.User.Servers[i].Filename.ToLower() == ServerPath.ToLower()) {
                    result = settings.User.Servers[i].Displayname;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// A new action names no server yet (TakeThisServer with an empty path), so the settings
        /// page starts without a selection.
        /// </summary>
        private void SetDefaultValues() {
            ServerAction = ServerActionType.TakeThisServer;
            ServerPath = string.Empty;
            Servername = string.Empty;
            UseOriginalServername = true;
            Password = string.Empty;
            UseOriginalPassword = true;
            UseLocalFile = true;
            LocalFlightplan = string.Empty;
            FTPFilename = string.Empty;
            FTPServerId = -1;
            StopAfterOneFlight = false;
            Version = CondorVersion.CondorMainVersion.v2;
        }

        /// <summary>
        /// Three ways to get the server. In GetDetailsText, only the TakeThisServer branch (the
        /// default) reads ServerPath.
        /// </summary>
        public enum ServerActionType {
            CreateNewServer,
            TakeExistingServer,
            TakeThisServer
        }
    }
}
