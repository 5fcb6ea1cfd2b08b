/*
 * Keeps per-task override settings for a flight plan in an XML file beside it, named by swapping
 * the plan's extension for ".dshsettings". Each stored item names a public property of
 * DSHTaskSettingsFile and carries a value. After loading or merging, FillVariables pushes every
 * item into the matching property by reflection, and Save pulls the current property values back
 * into the items before writing. Only variables registered through Add are stored, so the file
 * holds a subset of the properties. The constructor loads at once, and AddMoreImportant can later
 * layer another instance's items on top and apply them again.
 */
using ValneVex.FTP;
using System.Xml.Serialization;
using ValneVex.Email;
using System.IO;
using System.Collections.Generic;
using System;
using System.Reflection;

namespace ValneVex.CDS {
    /// <summary>
    /// The XmlInclude list names the concrete types XmlSerializer may meet in the object-typed
    /// Value, so items holding these types can be written and read back; a value of a type the
    /// serializer does not know makes serialization throw.
    /// </summary>
    [XmlInclude(typeof (EmailItem))]
    [XmlInclude(typeof (ServerlistSettings))]
    [XmlInclude(typeof (FTPServerItem))]
    [XmlInclude(typeof (List<InteractItem>))]
    [XmlInclude(typeof (List<ServerlistSettings>))]
    [XmlInclude(typeof (CondorVersion.CondorMainVersion))]
    public class DSHTaskSettingItem {
        public string Variable { get; set; }
        public object Value { get; set; }
        /// <summary>
        /// XmlSerializer uses the parameterless constructor when it reads items back from the file.
        /// </summary>
        public DSHTaskSettingItem() : this(string.Empty, null) { }
        public DSHTaskSettingItem(string variable, object value) {
            Variable = variable;
            Value = value;
        }
    }

    public class DSHTaskSettingsFile {
        // The settings from dshSettings simply override the settings read from this file.
        private const string EXTRA_SETTINGS_EXTENTION = ".dshsettings";

        /// <summary>
        /// Holds only the variables chosen as overrides, in the order of Add calls or of the loaded
        /// file; this list is exactly what Save writes.
        /// </summary>
        private List<DSHTaskSettingItem> settings;
        private string filename;
        /// <summary>
        /// True once a settings file was read successfully or AddMoreImportant has merged settings;
        /// it stays false when the file is missing or unreadable.
        /// </summary>
        private bool loaded;

        // Direct Settings for the server
        public string ServerName { get; set; }

        public string Password { get; set; }
        public string AdminPassword { get; set; }
        public bool CompetitionOnServerlist { get; set; }
        public string CompetitionName { get; set; }
        public string CompetitionPassword { get; set; }
        public int MaxPlayers { get; set; }
        public int MinPlayers { get; set; }
        public int MaxPing { get; set; }
        public int JoinTimeLimit { get; set; }
        public bool AdvertiseOnWeb { get; set; }
        public bool AllowClientsToSaveFlightPlan { get; set; }
        public bool AutoStartFlight { get; set; }
        public bool ResetStopJoinWithFirstUser { get; set; }

        public bool ClearServerlists { get; set; }
        public List<ServerlistSettings> Serverlists { get; set; }

        public CondorVersion.CondorMainVersion CondorVersion { get; set; }

        public bool SaveLogs { get; set; }
        public bool LogEventsOnly { get; set; }
        public bool LogDontSaveEmptyLogs { get; set; }
        public int LogLanguageLCID { get; set; }
        public bool LogUseUTC { get; set; }

        public bool UploadLogs { get; set; }
        public bool UploadRaceResults { get; set; }
        public bool UploadToEmail { get; set; }
        public bool UploadToFTP { get; set; }
        public EmailItem UploadEmailItem { get; set; }
        public int UploadFTPServerId { get; set; }
        public string UploadFTPServerDirectory { get; set; }
        public FTPServerItem FTPServer { get; set; }

        public int RaceStart { get; set; }
        public int StartWindow { get; set; }
        public string TaskDescription { get; set; }

        //Set task only to run at first time
        public bool RunTaskOnlyOnce { get; set; }

        // Use another server as backup
        public bool UseAnotherServerAsBackup { get; set; }
        public int UseBackupWhenUserCountIs { get; set; }

        //InteractList (Pylons etc.)
        public List<InteractItem> InteractList { get; set; }

        /// <summary>
        /// Collections and nested items are created before Load, so properties not named in the
        /// file keep these defaults while properties named in it are overwritten by FillVariables
        /// during Load.
        /// </summary>
        public DSHTaskSettingsFile(string fplFilename) {
            Serverlists = new List<ServerlistSettings>();
            UploadEmailItem = new EmailItem();
            FTPServer = new FTPServerItem();
            InteractList = new List<InteractItem>();
            settings = new List<DSHTaskSettingItem>();
            loaded = false;
            SetFilename(fplFilename);
            Load();
        }

        public void Save() {
            // An empty list means there are no overrides, so the file is deleted rather than
            // written empty.
            if (settings.Count > 0) {
                // Set values
                for (var i = 0; i < settings.Count; i++) {
                    // Values are refreshed from the properties first, so property changes made
                    // after Add are the ones saved.
                    settings[i].Value = GetVariableValue(settings[i].Variable);
                }

                // Create Directory FplSettings in Condor if not exits
                if (!Directory.Exists(Path.GetDirectoryName(filename))
                    && Path.GetDirectoryName(filename) != string.Empty) {
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }

                // Save settings into file
                var serializer = new XmlSerializer(settings.GetType());
                // FileMode.Create truncates an existing file, so the whole list replaces the
                // previous contents.
                using (var stream = new FileStream(filename, FileMode.Create)) {
                    serializer.Serialize(stream, settings);
                }
            } else if (File.Exists(filename)) {
                // Remove if no settings available
                File.Delete(filename);
            }
        }

        /// <summary>
        /// Clears only the stored override list; property values stay as they are, and a later Save
        /// with nothing re-added deletes the file.
        /// </summary>
        public void Clear() {
            settings.Clear();
        }

        public bool IsLoaded() {
            return loaded;
        }

        public bool IsUsed(string variable) {
            return GetIndex(variable) > -1;
        }

        /// <summary>
        /// Lookup is case-insensitive, so adding "maxplayers" when "MaxPlayers" is stored refreshes
        /// that entry instead of duplicating it. The captured value comes from the property with
        /// exactly this name, and is null if no such public property exists.
        /// </summary>
        public void Add(string variable) {
            if (GetIndex(variable) > -1) {
                Edit(variable);
            } else {
                settings.Add(new DSHTaskSettingItem(variable, GetVariableValue(variable)));
            }
        }

        public void Edit(string variable) {
            var index = GetIndex(variable);
            if (index > -1) {
                settings[index].Value = GetVariableValue(variable);
            }
        }

        public void Remove(string variable) {
            var index = GetIndex(variable);

            if (index > -1) {
                settings.RemoveAt(index);
            }
        }

        /// <summary>
        /// For each item of the other file, the first item here with the identical name
        /// (case-sensitive, unlike GetIndex) takes its value; otherwise the item is appended.
        /// Example: here MaxPlayers=20, other MaxPlayers=30 and SaveLogs=true gives MaxPlayers=30
        /// plus an appended SaveLogs=true.
        /// </summary>
        public void AddMoreImportant(DSHTaskSettingsFile dshSettingsFile) {
            // Add and overwrite readed settings from file to override attributes as fpl settings
            for (var i = 0; i < dshSettingsFile.settings.Count; i++) {
                var overwrite = false;
                for (var j = 0; j < settings.Count; j++) {
                    if (dshSettingsFile.settings[i].Variable == settings[j].Variable) {
                        overwrite = true;
                        settings[j].Value = dshSettingsFile.settings[i].Value;
                        break;
                    }
                }
                if (!overwrite) {
                    settings.Add(new DSHTaskSettingItem(dshSettingsFile.settings[i].Variable,
                        dshSettingsFile.settings[i].Value));
                }
            }

            // Now we have complete settings
            loaded = true;

            // Process all settings
            FillVariables();
        }

        public void SetVariable(string variable, object value) {
            // GetProperty with only a name matches a public instance property with exactly that
            // case; an unknown name yields null and the call does nothing. A value whose type does
            // not fit the property makes SetValue throw.
            var prop = GetType().GetProperty(variable);
            prop?.SetValue(this, value);
        }

        public object GetVariable(string variable) {
            object value = null;

            // Returns null both for an unknown name and for a property whose current value is
            // null.
            var prop = GetType().GetProperty(variable);
            if (prop != null) {
                value = prop.GetValue(this);
            }

            return value;
        }

        private int GetIndex(string variable) {
            // Both sides are lowered, so names that differ only in case count as the same entry.
            return settings.FindIndex(x => x.Variable.ToLower() == variable.ToLower());
        }

        /// <summary>
        /// Example: "Tasks\Race1.fpl" becomes "Tasks\Race1.dshsettings"; a name without an
        /// extension simply gains it.
        /// </summary>
        private void SetFilename(string fplFilename) {
            // Change filename to get settings file
            filename = Path.ChangeExtension(fplFilename, EXTRA_SETTINGS_EXTENTION);
        }

        /// <summary>
        /// A file that fails to deserialize is deleted, and settings keeps the empty list from the
        /// constructor because the assignment never happened, so FillVariables then changes
        /// nothing.
        /// </summary>
        private void Load() {
            if (File.Exists(filename)) {
                var removeOnError = false;
                // Open settings
                var serializer = new XmlSerializer(settings.GetType());
                var reader = new StreamReader(filename);

                try {
                    settings = (List<DSHTaskSettingItem>) serializer.Deserialize(reader); // Read settings
                    loaded = true; // File readed
                } catch {
                    loaded = false; // File not readed
                    removeOnError = true;
                }
                // The reader is closed on both outcomes before the delete, so the file is no
                // longer held open when it is removed.
                reader.Close();

                // Error in settings file. Remove file.
                if (removeOnError) {
                    File.Delete(filename);
                }
            } else {
                loaded = false;
            }

            // Process all settings
            FillVariables();
        }


        /// <summary>
        /// Items are applied in list order, so if the list holds the same name twice, the later
        /// item wins.
        /// </summary>
        private void FillVariables() {
            foreach (var i in settings) {
                SetVariable(i.Variable, i.Value);
            }
        }

        /// <summary>
        /// Same reflection lookup as GetVariable; Add, Edit and Save use it to capture current
        /// property values.
        /// </summary>
        private object GetVariableValue(string variable) {
            object val = null;
            var prop = GetType().GetProperty(variable);
            if (prop != null) {
                val = prop.GetValue(this);
            }

            return val;
        }
    }
}
