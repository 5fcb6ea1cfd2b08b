/*
 * Loads the dedicated server's status labels for one language from a version-specific .lng ini
 * file, falling back per key to built-in English text. The constructor calls Load, so every
 * property is set once construction finishes, and calling Load again switches the language. Each
 * value goes through LoadStr, which strips one surrounding pair of single quotes, turns doubled
 * quotes into single ones, cuts the text at an optional format placeholder and trims it, so the
 * properties hold bare labels such as "Time:".
 */
using System;
using ValneVex.Common;

namespace ValneVex.CDS
{
    public class Translation
    {
        /// <summary>
        /// Filled with the language argument, so "en" gives "DS_en.lng", looked up in the languages
        /// folder for the version.
        /// </summary>
        private const string DEFAULT_LANGUAGE_FILENAME = "DS_{0}.lng";
        private const string DEFAULT_SECTION = "ResourceStrings";
        private const string DEFAULT_WINDOW_TITLE = "Condor dedicated server version";
        private const string DEFAULT_SERVER_NOT_RUNNING = "server not running";
        private const string DEFAULT_TIME = "Time:";
        private const string DEFAULT_STATUS = "Status:";
        private const string DEFAULT_LEADER = "Leader:";
        private const string DEFAULT_DISTANCE_FLOWN = "DistanceFlown:";
        private const string DEFAULT_STOPJOIN = "Stop join in:";
        private const string DEFAULT_RACESTART = "Race starts in:";
        private const string DEFAULT_JOINING_ENABLED = "joining enabled";
        private const string DEFAULT_WAITING_FOR_RACESTART = "waiting for race start";
        private const string DEFAULT_RACE_IN_PROGRESS = "race in progress";
        private readonly CondorDirectories condorDirectories;
        private readonly CondorVersion.CondorMainVersion version;

        public string WindowTitle { get; private set; }
        public string ServerNotRunning { get; private set; }
        public string Time { get; private set; }
        public string Status { get; private set; }
        public string Leader { get; private set; }
        public string DistanceFlown { get; private set; }
        public string StopJoin { get; private set; }
        public string RaceStart { get; private set; }
        public string JoiningEnabled { get; private set; }
        public string WaitingForRacestart { get; private set; }
        public string RaceInProgress { get; private set; }

        public Translation(CondorVersion.CondorMainVersion version, string language)
        {
            condorDirectories = CondorDirectories.Instance;
            this.version = version;
            Load(language);
        }

        public void Load(string language)
        {
            Inifile ini = new Inifile(
                System.IO.Path.Combine(condorDirectories.GetLanguagesDS(version), string.Format(DEFAULT_LANGUAGE_FILENAME, language)),
                Inifile.DEFAULT_ENCODING
                );
            WindowTitle = LoadStr(ini, "65148_UBResStrDS_frsCondorDedicatedServerVersion", DEFAULT_WINDOW_TITLE);
            ServerNotRunning = LoadStr(ini, "65123_UBResStrDS_frsServerNotRunning", DEFAULT_SERVER_NOT_RUNNING);
            // Cutting at "%s" keeps only the label, so "Time: %s" becomes "Time:" after trimming.
            Time = LoadStr(ini, "65125_UBResStrDS_frsTime", DEFAULT_TIME, "%s");
            Status = LoadStr(ini, "65124_UBResStrDS_frsStatus", DEFAULT_STATUS, "%s");
            Leader = LoadStr(ini, "65129_UBResStrDS_frsLeader", DEFAULT_LEADER, "%s");
            DistanceFlown = LoadStr(ini, "65128_UBResStrDS_frsDistanceFlown", DEFAULT_DISTANCE_FLOWN, "%0.1f");
            // After the cut at "%0.1f", anything after the first colon is also dropped while the
            // colon is kept; "Flown: 12 km" becomes "Flown:".
            int index = DistanceFlown.IndexOf(":");
            if (index > -1) DistanceFlown = DistanceFlown.Substring(0, index + 1);
            StopJoin = LoadStr(ini, "65127_UBResStrDS_frsStopJoinIn", DEFAULT_STOPJOIN, "%s");
            RaceStart = LoadStr(ini, "65130_UBResStrDS_frsRaceStartsIn", DEFAULT_RACESTART, "%s");
            JoiningEnabled = LoadStr(ini, "65120_UBResStrDS_frsJoiningEnabled", DEFAULT_JOINING_ENABLED);
            WaitingForRacestart = LoadStr(ini, "65122_UBResStrDS_frsWaitingForRaceStart", DEFAULT_WAITING_FOR_RACESTART);
            RaceInProgress = LoadStr(ini, "65121_UBResStrDS_frsRaceInProgress", DEFAULT_RACE_IN_PROGRESS);
        }

        private string LoadStr(Inifile ini, string keyname, string defaultValue)
        {
            return LoadStr(ini, keyname, defaultValue, string.Empty);
        }

        private string LoadStr(Inifile ini, string keyname, string defaultValue, string substringSearchPattern)
        {
            // The built-in default is passed as the fallback value for the key.
            string returnValue = ini.GetString(DEFAULT_SECTION, keyname, defaultValue);
            // Only a quote at the very start is removed, so "'Leader: %s'" becomes "Leader: %s'"
            // here and loses its closing quote on the next line.
            if (returnValue.IndexOf('\'') == 0) returnValue = returnValue.Substring(1);
            // The length check matters when the value was a lone quote: the string is then empty,
            // LastIndexOf returns -1, which equals Length - 1, and Substring(0, -1) would throw.
            if (returnValue.Length > 0 && returnValue.LastIndexOf('\'') == returnValue.Length - 1) returnValue = returnValue.Substring(0, returnValue.Length - 1);
            // Doubled quotes are unescaped after the outer ones are stripped, so "'Pilot''s'" ends
            // as "Pilot's".
            returnValue = returnValue.Replace("''", "'");
            // An empty pattern means no cut, which is how the three-argument overload skips this
            // step.
            if (substringSearchPattern != string.Empty)
            {
                int index = returnValue.IndexOf(substringSearchPattern);
                if (index > -1) returnValue = returnValue.Substring(0, index);
            }
            // Trimming drops the space that sat before the placeholder.
            return returnValue.Trim();
        }
    }
}
