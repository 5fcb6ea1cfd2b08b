/*
 * Loads, holds and writes back one task file in INI form (sections Version, Task, Weather, Plane,
 * GameOptions and Description). The constructor derives prefixed and unprefixed file names, then
 * calls Load, which reads every key into flat properties and into the nested TurnpointItem,
 * PenaltyZoneItem, WeatherItem, PlaneItem and OptionsItem objects, then computes the route length.
 * Save goes the other way, writing the same keys from those objects through Inifile and then
 * calling Inifile.Save. The read and write paths share the key constants. The Plane mass key is
 * picked by CondorVersion on both paths, so that value has to be loaded or set before Plane is
 * written.
 */
using ValneVex.Common;
using System;
using System.Collections.Generic;
using System.IO;

namespace ValneVex.CDS
{
    /// <summary>
    /// One task file in memory. Its turnpoint and penalty-zone lists are filled in index order from
    /// numbered keys. Weather, Plane and Options are only created when Load finds the file.
    /// </summary>
    public class TaskItem
    {
        /// <summary>
        /// Each section name is paired with the key names that follow it. Load and Save both use
        /// these constants, so renaming one changes the file format in both directions at once.
        /// </summary>
        private const string SECTION_VERSION = "Version";
        private const string KEY_CONDORVERSION = "Condor version";

        /// <summary>
        /// Turnpoint and penalty-zone keys are prefixes: an index is appended, giving names such as
        /// "TPName0" or "PZPos2X1". The plain Count and PZCount keys hold how many indexes to read.
        /// </summary>
        private const string SECTION_TASK = "Task";
        private const string KEY_TASKVERSION = "TaskVersion";
        private const string KEY_TASKID = "TaskID";
        private const string KEY_TASKNAME = "TaskName";
        private const string KEY_TASKLANDSCAPE = "Landscape";
        private const string KEY_TPCOUNT = "Count";
        private const string KEY_TPNAME = "TPName";
        private const string KEY_TPPOSX = "TPPosX";
        private const string KEY_TPPOSY = "TPPosY";
        private const string KEY_TPPOSZ = "TPPosZ";
        private const string KEY_TPAIRPORT = "TPAirport";
        private const string KEY_TPSECTORTYPE = "TPSectorType";
        private const string KEY_TPRADIUS = "TPRadius";
        private const string KEY_TPANGLE = "TPAngle";
        private const string KEY_TPALTITUDE = "TPAltitude";
        private const string KEY_TPWIDTH = "TPWidth";
        private const string KEY_TPHEIGHT = "TPHeight";
        private const string KEY_TPAZIMUTH = "TPAzimuth";
        private const string KEY_PZCOUNT = "PZCount";
        private const string KEY_PZPOS0X = "PZPos0X";
        private const string KEY_PZPOS0Y = "PZPos0Y";
        private const string KEY_PZPOS1X = "PZPos1X";
        private const string KEY_PZPOS1Y = "PZPos1Y";
        private const string KEY_PZPOS2X = "PZPos2X";
        private const string KEY_PZPOS2Y = "PZPos2Y";
        private const string KEY_PZPOS3X = "PZPos3X";
        private const string KEY_PZPOS3Y = "PZPos3Y";
        private const string KEY_PZBASE = "PZBase";
        private const string KEY_PZTOP = "PZTop";
        private const string KEY_PZPENALTYTIMEFACTOR = "PZPenaltyTimeFactor";

        /// <summary>
        /// All weather values share this one section, and none of the keys carries an index.
        /// </summary>
        private const string SECTION_WEATHER = "Weather";
        private const string KEY_WINDDIR = "WindDir";
        private const string KEY_WINDSPEED = "WindSpeed";
        private const string KEY_WINDUPPERSPEED = "WindUpperSpeed";
        private const string KEY_WINDDIRVARIATION = "WindDirVariation";
        private const string KEY_WINDSPEEDVARIATION = "WindSpeedVariation";
        private const string KEY_WINDTURBULENCE = "WindTurbulence";
        private const string KEY_THERMALSTEMP = "ThermalsTemp";
        private const string KEY_THERMALSTEMPVARIATION = "ThermalsTempVariation";
        private const string KEY_THERMALSDEW = "ThermalsDew";
        private const string KEY_THERMALSSTRENGTH = "ThermalsStrength";
        private const string KEY_THERMALSSTRENGTHVARIATION = "ThermalsStrengthVariation";
        private const string KEY_THERMALSINVERSIONHEIGHT = "ThermalsInversionheight";
        private const string KEY_THERMALSWIDTH = "ThermalsWidth";
        private const string KEY_THERMALSWIDTHVARIATION = "ThermalsWidthVariation";
        private const string KEY_THERMALSACTIVITY = "ThermalsActivity";
        private const string KEY_THERMALSTURBULENCE = "ThermalsTurbulence";
        private const string KEY_THERMALSFLATSACTIVITY = "ThermalsFlatsActivity";
        private const string KEY_THERMALSSTREETING = "ThermalsStreeting";
        private const string KEY_WAVESSTABILITY = "WavesStability";
        private const string KEY_WAVESMOISTURE = "WavesMoisture";
        private const string KEY_HIGHCLOUDSCOVERAGE = "HighCloudsCoverage";
        private const string KEY_PRESSURE = "Pressure";
        private const string KEY_WEATHERPRESET = "WeatherPreset";
        private const string KEY_RANDOMIZEWEATHERONEACHFLIGHT = "RandomizeWeatherOnEachFlight";

        /// <summary>
        /// FixedMass and DualPilotMass are alternative keys for the same PlaneItem value. Which one
        /// is used depends on CondorVersion.
        /// </summary>
        private const string SECTION_PLANE = "Plane";
        private const string KEY_CLASS = "Class";
        private const string KEY_NAME = "Name";
        private const string KEY_SKIN = "Skin";
        private const string KEY_WATER = "Water";
        private const string KEY_DUALPILOTMASS = "DualPilotMass";
        private const string KEY_FIXEDMASS = "FixedMass";
        private const string KEY_CGBIAS = "CGBias";

        /// <summary>
        /// GameOptions holds both the task start date and time and the values that go into
        /// OptionsItem.
        /// </summary>
        private const string SECTION_GAMEOPTIONS = "GameOptions";
        private const string KEY_STARTTIME = "StartTime";
        private const string KEY_STARTTIMEWINDOW = "StartTimeWindow";
        private const string KEY_RACESTARTDELAY = "RaceStartDelay";
        private const string KEY_TASKDATE = "TaskDate";
        private const string KEY_ICONSVISIBLERANGE = "IconsVisibleRange";
        private const string KEY_THERMALHELPERSRANGE = "ThermalHelpersRange";
        private const string KEY_TURNPOINTHELPERSRANGE = "TurnpointHelpersRange";
        private const string KEY_ALLOWPDA = "AllowPDA";
        private const string KEY_ALLOWREALTIMESCORING = "AllowRealtimeScoring";
        private const string KEY_ALLOWEXTERNALVIEW = "AllowExternalView";
        private const string KEY_ALLOWPADLOCKVIEW = "AllowPadlockView";
        private const string KEY_ALLOWSMOKE = "AllowSmoke";
        private const string KEY_ALLOWPLANERECOVERY = "AllowPlaneRecovery";
        private const string KEY_ALLOWHEIGHTRECOVERY = "AllowHeightRecovery";
        private const string KEY_ALLOWMIDAIRCOLLISIONRECOVERY = "AllowMidairCollisionRecovery";
        private const string KEY_PENALTYCLOUDFLYING = "PenaltyCloudFlying";
        private const string KEY_PENALTYPLANERECOVERY = "PenaltyPlaneRecovery";
        private const string KEY_PENALTYHEIGHTRECOVERY = "PenaltyHeightRecovery";
        private const string KEY_PENALTYWRONGWINDOWENTERANCE = "PenaltyWrongWindowEnterance";
        private const string KEY_PENALTYWINDOWCOLLISION = "PenaltyWindowCollision";
        private const string KEY_PENALTYPENALTYZONEENTERANCE = "PenaltyPenaltyZoneEnterance";
        private const string KEY_PENALTYLOSTKNUCKLE = "PenaltyLostKnuckle";
        private const string KEY_PENALTYTHERMALHELPERS = "PenaltyThermalHelpers";
        private const string KEY_RANDSEED = "RandSeed";
        private const string KEY_STARTTYPE = "StartType";
        private const string KEY_STARTHEIGHT = "StartHeight";
        private const string KEY_BREAKPROBABILITY = "BreakProb";
        private const string KEY_ROPELENGTH = "RopeLength";
        private const string KEY_MAXTOWPLANES = "MaxTowplanes";
        private const string KEY_TAILHUNTING = "TailHunting";
        private const string KEY_TAILKNUCKLESNUM = "TailKnucklesNum";
        private const string KEY_TAILKNUCKLESSIZE = "TailKnucklesSize";
        private const string KEY_TAILKNUCKLESDENSITY = "TailKnucklesDensity";
        private const string KEY_MAXTEAMS = "MaxTeams";
        private const string KEY_ACROFLIGHT = "AcroFlight";

        /// <summary>
        /// The description text is read and written as a single value under one key.
        /// </summary>
        private const string SECTION_DESCRIPTION = "Description";
        private const string KEY_TEXT = "Text";

        /// <summary>
        /// This is the day count passed to ConvertTools.CondorTaskToDateTime when the file has no
        /// TaskDate. The start time, window and delay defaults below are likewise used only when
        /// their keys are absent.
        /// </summary>
        private const int DEFAULT_START_DATE = 42907;
        private const double DEFAULT_START_TIME = 10; // 10:00
        private const double DEFAULT_START_TIME_WINDOW = 0.25; // 15 minuttar tidsvindous
        /// <summary>
        /// This value is in hours and goes through TimeSpan.FromHours. 0.08333333 × 3600 gives
        /// 299.999988 seconds, just under five minutes.
        /// </summary>
        private const double DEFAULT_RACE_START_DELAY = 0.08333333; // fimm minuttar

        /// <summary>
        /// Filename is the full path given to the constructor. Load reads from it, and the
        /// parameterless Save writes to it. BuildFilenames runs only in the constructor, so
        /// assigning Filename later does not update DSHFilename or FilenameWithoutDSH.
        /// </summary>
        public string Filename { get; set; }
        public string Displayname { get; set; }
        public bool DeleteCheck { get; set; }
        public bool PendingDelete { get; set; }
        public bool CanBeDeleted { get; set; }
        /// <summary>
        /// This value comes from the Version section and defaults to 0. Values above 2020 make both
        /// Load and Save use the FixedMass key, and anything else uses DualPilotMass.
        /// </summary>
        public int CondorVersion { get; set; }

        public string TaskVersion { get; set; }
        public string TaskId { get; set; }
        public string TaskName { get; set; }
        public string Landscape { get; set; }
        /// <summary>
        /// Date and time of day are stored in the file as two separate keys, TaskDate and
        /// StartTime. This one DateTime combines both.
        /// </summary>
        public DateTime StartDateTime { get; set; }
        public TimeSpan StartTimeWindow { get; set; }
        public TimeSpan RaceStartDelay { get; set; }
        public string Description { get; set; }
        public int RandomSeed { get; set; }

        /// <summary>
        /// This is the MD5 of the file as read by Load, computed by Security.GetFileMD5. Save does
        /// not update it.
        /// </summary>
        public string Checksum { get; set; }

        /// <summary>
        /// Each list's order is its index in the file: item i is written with the key suffix i.
        /// </summary>
        public List<TurnpointItem> Turnpoints { get; set; }
        public List<PenaltyZoneItem> PenaltyZones { get; set; }
        public WeatherItem Weather { get; set; }
        public PlaneItem Plane { get; set; }
        public OptionsItem Options { get; set; }

        /// <summary>
        /// The constructor clears this flag and the three flags above it. Nothing in this class
        /// reads them afterwards.
        /// </summary>
        public bool Running { get; set; }

        /// <summary>
        /// This records how the task was added. It is stored as given and is not used by Load or
        /// Save.
        /// </summary>
        public ADDTYPE HowAdded { get; set; }

        /// <summary>
        /// The route length from CalculateDistance, rounded to one decimal. It stays 0 when the
        /// file is missing or has fewer than two turnpoints.
        /// </summary>
        public double Distance { get; private set; }
        /// <summary>
        /// Both names are file names only, with no directory. They are set once, by BuildFilenames.
        /// </summary>
        public string DSHFilename { get; private set; }
        public string FilenameWithoutDSH { get; private set; }

        /// <summary>
        /// This class never assigns this value. It is left for callers to set.
        /// </summary>
        public string FullDSHFilename { get; set; }
        /// <summary>
        /// This prefix is matched without regard to case and only at the start of the name.
        /// </summary>
        public const string DSH_CURRENT_TASK = "ValneVex_";

        /// <summary>
        /// The lists are created before Load runs, because Load adds to them. If the file does not
        /// exist, the object keeps empty lists and a 0 Distance. Weather, Plane and Options stay
        /// null, and Displayname stays empty.
        /// </summary>
        public TaskItem(string filename, ADDTYPE howAdded)
        {
            // These lists have to exist before Load is called at the end of the constructor.
            // Otherwise Load's Add calls would fail.
            Turnpoints = new List<TurnpointItem>();
            PenaltyZones = new List<PenaltyZoneItem>();

            Filename = filename;
            // The derived names depend only on the path, so they are built even when the file does
            // not exist.
            BuildFilenames();
            Displayname = string.Empty;

            Running = false;
            DeleteCheck = true;
            PendingDelete = false;
            CanBeDeleted = false;
            HowAdded = howAdded;

            // Load runs last, so the flag values set above are already in place when it runs. Load
            // does not touch those flags.
            Load();
        }

        /// <summary>
        /// Derives two names from the file name alone, with the directory dropped. DSHFilename
        /// always starts with DSH_CURRENT_TASK, and the prefix is not doubled if already present.
        /// FilenameWithoutDSH is the name with that prefix removed. The match is
        /// case-insensitive and counts only at position 0.
        /// </summary>
        private void BuildFilenames()
        {
            string filename = Path.GetFileName(Filename);
            var pos = filename.IndexOf(DSH_CURRENT_TASK, StringComparison.CurrentCultureIgnoreCase);
            // Example: "Race1.fpl" becomes "ValneVex_Race1.fpl", and "valnevex_Race1.fpl" stays as
            // it is.
            DSHFilename = pos == 0 ? filename : DSH_CURRENT_TASK + filename;

            pos = filename.IndexOf(DSH_CURRENT_TASK, StringComparison.CurrentCultureIgnoreCase);
            // Example: "ValneVex_Race1.fpl" and "Race1.fpl" both give "Race1.fpl".
            FilenameWithoutDSH = pos == 0 ? DSHFilename.Substring(DSH_CURRENT_TASK.Length) : filename;
        }

        /// <summary>
        /// Reads the whole file in one pass. Scalars come first, then turnpoints, penalty zones,
        /// weather, plane and options, and finally the distance. Any missing key gets the default
        /// passed to its Get call. Load adds to the lists without clearing them first.
        /// </summary>
        public void Load()
        {
            // When the file is missing, nothing is read and no exception is raised. Callers can
            // spot this case by the null Weather, Plane and Options.
            if (File.Exists(Filename))
            {
                // The display name is the file name without directory or extension. For example,
                // "C:\x\Race1.fpl" gives "Race1".
                Displayname = Path.GetFileNameWithoutExtension(Filename);

                var inifile = new Inifile(Filename, Inifile.DEFAULT_ENCODING);
                // The checksum is taken from the bytes on disk, separately from the INI parse.
                this.Checksum = Security.GetFileMD5(Filename);

                // CondorVersion is read before Plane because the Plane key choice further down
                // depends on it.
                this.CondorVersion = inifile.GetInt(SECTION_VERSION, KEY_CONDORVERSION, 0);
                this.TaskVersion = inifile.GetString(SECTION_TASK, KEY_TASKVERSION, "");
                this.TaskId = inifile.GetString(SECTION_TASK, KEY_TASKID, "");
                this.TaskName = inifile.GetString(SECTION_TASK, KEY_TASKNAME, "");
                this.Landscape = inifile.GetString(SECTION_TASK, KEY_TASKLANDSCAPE, "");
                // TaskDate and StartTime are read separately, each with its own default, and
                // merged into one DateTime by ConvertTools. Save splits the value apart again with
                // DateTimetoCondorTaskDays and DateTimeToCondorTaskTime.
                this.StartDateTime = ConvertTools.CondorTaskToDateTime(
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_TASKDATE, DEFAULT_START_DATE),
                    inifile.GetDouble(SECTION_GAMEOPTIONS, KEY_STARTTIME, DEFAULT_START_TIME));
                // Both values are stored as fractional hours. For example, 0.25 becomes a
                // 15-minute TimeSpan.
                this.StartTimeWindow = TimeSpan.FromHours(inifile.GetDouble(SECTION_GAMEOPTIONS, KEY_STARTTIMEWINDOW, DEFAULT_START_TIME_WINDOW));
                this.RaceStartDelay = TimeSpan.FromHours(inifile.GetDouble(SECTION_GAMEOPTIONS, KEY_RACESTARTDELAY, DEFAULT_RACE_START_DELAY));
                // A missing RandSeed gives 0.
                this.RandomSeed = inifile.GetInt(SECTION_GAMEOPTIONS, KEY_RANDSEED, 0);
                this.Description = inifile.GetString(SECTION_DESCRIPTION, KEY_TEXT, "");

                // Count decides how many numbered turnpoints are read. A missing or zero Count
                // gives an empty list, and indexes beyond Count are ignored. For each index, every
                // missing key falls back to 0, an empty string or false, and each new
                // TurnpointItem runs its own Check.
                var numTurnpoints = inifile.GetInt(SECTION_TASK, KEY_TPCOUNT, 0);
                for (int i = 0; i < numTurnpoints; i++)
                {
                    // The suffix is the plain index with no padding. Index 0 reads "TPName0",
                    // "TPPosX0" and so on, and index 12 reads "TPName12".
                    var postfix = i.ToString();
                    Turnpoints.Add(new TurnpointItem(
                        inifile.GetString(SECTION_TASK, KEY_TPNAME + postfix, ""),
                        new PositionItem(
                            inifile.GetDouble(SECTION_TASK, KEY_TPPOSX + postfix, 0.0f),
                            inifile.GetDouble(SECTION_TASK, KEY_TPPOSY + postfix, 0.0f),
                            inifile.GetDouble(SECTION_TASK, KEY_TPPOSZ + postfix, 0.0f)),
                        inifile.GetIntBool(SECTION_TASK, KEY_TPAIRPORT + postfix, false),
                        inifile.GetInt(SECTION_TASK, KEY_TPSECTORTYPE + postfix, 0),
                        inifile.GetInt(SECTION_TASK, KEY_TPRADIUS + postfix, 0),
                        inifile.GetInt(SECTION_TASK, KEY_TPANGLE + postfix, 0),
                        inifile.GetDouble(SECTION_TASK, KEY_TPALTITUDE + postfix, 0),
                        inifile.GetInt(SECTION_TASK, KEY_TPWIDTH + postfix, 0),
                        inifile.GetDouble(SECTION_TASK, KEY_TPHEIGHT + postfix, 0),
                        inifile.GetDouble(SECTION_TASK, KEY_TPAZIMUTH + postfix, 0)));
                }

                // PZCount works the same way as the turnpoint Count. Each zone reads four corners
                // as X/Y pairs with a numeric suffix, so zone 1's first corner comes from
                // "PZPos0X1" and "PZPos0Y1". The two-argument PositionItem constructor sets each
                // corner's Z to 0.
                var numPenaltyZones = inifile.GetInt(SECTION_TASK, KEY_PZCOUNT, 0);
                for (int i = 0; i < numPenaltyZones; i++)
                {
                    var postfix = i.ToString();
                    // The corners are passed in key order 0 to 3, and the constructor stores them
                    // in that same order in its array.
                    PenaltyZones.Add(new PenaltyZoneItem(
                        new PositionItem(
                            inifile.GetDouble(SECTION_TASK, KEY_PZPOS0X + postfix, 0.0f),
                            inifile.GetDouble(SECTION_TASK, KEY_PZPOS0Y + postfix, 0.0f)),
                        new PositionItem(
                            inifile.GetDouble(SECTION_TASK, KEY_PZPOS1X + postfix, 0.0f),
                            inifile.GetDouble(SECTION_TASK, KEY_PZPOS1Y + postfix, 0.0f)),
                        new PositionItem(
                            inifile.GetDouble(SECTION_TASK, KEY_PZPOS2X + postfix, 0.0f),
                            inifile.GetDouble(SECTION_TASK, KEY_PZPOS2Y + postfix, 0.0f)),
                        new PositionItem(
                            inifile.GetDouble(SECTION_TASK, KEY_PZPOS3X + postfix, 0.0f),
                            inifile.GetDouble(SECTION_TASK, KEY_PZPOS3Y + postfix, 0.0f)),
                        inifile.GetInt(SECTION_TASK, KEY_PZBASE + postfix, 0),
                        inifile.GetInt(SECTION_TASK, KEY_PZTOP + postfix, 0),
                        inifile.GetInt(SECTION_TASK, KEY_PZPENALTYTIMEFACTOR + postfix, 0)));
                }

                // Wind, thermals and waves are built as separate objects and then wrapped together
                // with the remaining weather scalars. Each missing key gives 0 or false.
                this.Weather = new WeatherItem(
                    new WindItem(
                        inifile.GetDouble(SECTION_WEATHER, KEY_WINDDIR, 0),
                        inifile.GetDouble(SECTION_WEATHER, KEY_WINDSPEED, 0),
                        inifile.GetDouble(SECTION_WEATHER, KEY_WINDUPPERSPEED, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_WINDDIRVARIATION, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_WINDSPEEDVARIATION, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_WINDTURBULENCE, 0)),
                    new ThermalsItem(
                        inifile.GetDouble(SECTION_WEATHER, KEY_THERMALSTEMP, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSTEMPVARIATION, 0),
                        inifile.GetDouble(SECTION_WEATHER, KEY_THERMALSDEW, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSSTRENGTH, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSSTRENGTHVARIATION, 0),
                        inifile.GetDouble(SECTION_WEATHER, KEY_THERMALSINVERSIONHEIGHT, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSWIDTH, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSWIDTHVARIATION, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSACTIVITY, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSTURBULENCE, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSFLATSACTIVITY, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_THERMALSSTREETING, 0)),
                    new WavesItem(
                        inifile.GetInt(SECTION_WEATHER, KEY_WAVESSTABILITY, 0),
                        inifile.GetInt(SECTION_WEATHER, KEY_WAVESMOISTURE, 0)),
                    inifile.GetInt(SECTION_WEATHER, KEY_HIGHCLOUDSCOVERAGE, 0),
                    inifile.GetDouble(SECTION_WEATHER, KEY_PRESSURE, 0),
                    inifile.GetInt(SECTION_WEATHER, KEY_WEATHERPRESET, 0),
                    inifile.GetIntBool(SECTION_WEATHER, KEY_RANDOMIZEWEATHERONEACHFLIGHT, false));

                // The mass argument reads FixedMass when CondorVersion is above 2020, and
                // DualPilotMass otherwise. Either way the value lands in PlaneItem.DualPilotMass.
                // A file with no Version section has CondorVersion 0, so it uses DualPilotMass.
                this.Plane = new PlaneItem(
                    inifile.GetString(SECTION_PLANE, KEY_CLASS, ""),
                    inifile.GetString(SECTION_PLANE, KEY_NAME, ""),
                    inifile.GetString(SECTION_PLANE, KEY_SKIN, ""),
                    inifile.GetInt(SECTION_PLANE, KEY_WATER, 0),
                    inifile.GetInt(SECTION_PLANE, CondorVersion > 2020 ? KEY_FIXEDMASS : KEY_DUALPILOTMASS, 0),
                    inifile.GetInt(SECTION_PLANE, KEY_CGBIAS, 0));

                // Arguments are passed in constructor order, not property order. StartHeight is
                // followed by BreakProb, RopeLength and then MaxTowplanes, and Save writes them in
                // that same order.
                this.Options = new OptionsItem(
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_ICONSVISIBLERANGE, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_THERMALHELPERSRANGE, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_TURNPOINTHELPERSRANGE, 0),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWPDA, false),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWREALTIMESCORING, false),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWEXTERNALVIEW, false),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWPADLOCKVIEW, false),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWSMOKE, false),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWPLANERECOVERY, false),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWHEIGHTRECOVERY, false),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWMIDAIRCOLLISIONRECOVERY, false),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_PENALTYCLOUDFLYING, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_PENALTYPLANERECOVERY, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_PENALTYHEIGHTRECOVERY, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_PENALTYWRONGWINDOWENTERANCE, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_PENALTYWINDOWCOLLISION, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_PENALTYPENALTYZONEENTERANCE, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_PENALTYLOSTKNUCKLE, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_PENALTYTHERMALHELPERS, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_STARTTYPE, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_STARTHEIGHT, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_BREAKPROBABILITY, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_ROPELENGTH, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_MAXTOWPLANES, 0),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_TAILHUNTING, false),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_TAILKNUCKLESNUM, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_TAILKNUCKLESSIZE, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_TAILKNUCKLESDENSITY, 0),
                    inifile.GetInt(SECTION_GAMEOPTIONS, KEY_MAXTEAMS, 0),
                    inifile.GetIntBool(SECTION_GAMEOPTIONS, KEY_ACROFLIGHT, false));

                // The distance is computed only after all turnpoints are loaded, and only on this
                // branch. A missing file therefore leaves Distance at the 0 assigned by default.
                CalculateDistance();
            }
        }

        /// <summary>
        /// Writes back to the file this task was loaded from.
        /// </summary>
        public void Save()
        {
            Save(this.Filename);
        }

        /// <summary>
        /// Writes every property to the given path. Filename, Checksum and the derived names stay
        /// unchanged, even when the path is different. Weather, Plane and Options must not be null,
        /// which is only guaranteed when Load found a file or a caller has set them. Nothing
        /// reaches disk until inifile.Save is called at the end.
        /// </summary>
        public void Save(string filename)
        {
            // A new Inifile is opened on the target path with the same encoding Load uses.
            var inifile = new Inifile(filename, Inifile.DEFAULT_ENCODING);

            // CondorVersion is written from the current property value. The Plane mass key below
            // is chosen from this same value, so changing CondorVersion across 2020 also moves the
            // mass to the other key.
            inifile.SetInt(SECTION_VERSION, KEY_CONDORVERSION, this.CondorVersion);
            inifile.SetString(SECTION_TASK, KEY_TASKVERSION, this.TaskVersion);
            inifile.SetString(SECTION_TASK, KEY_TASKID, this.TaskId);
            inifile.SetString(SECTION_TASK, KEY_TASKNAME, this.TaskName);
            inifile.SetString(SECTION_TASK, KEY_TASKLANDSCAPE, this.Landscape);
            // The single StartDateTime is split back into the day count and the time-of-day value
            // that Load combined.
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_TASKDATE, ConvertTools.DateTimetoCondorTaskDays(this.StartDateTime));
            inifile.SetDouble(SECTION_GAMEOPTIONS, KEY_STARTTIME, ConvertTools.DateTimeToCondorTaskTime(this.StartDateTime));
            // TotalHours reverses the FromHours used in Load. A 15-minute window is written as
            // 0.25.
            inifile.SetDouble(SECTION_GAMEOPTIONS, KEY_STARTTIMEWINDOW, this.StartTimeWindow.TotalHours);
            inifile.SetDouble(SECTION_GAMEOPTIONS, KEY_RACESTARTDELAY, this.RaceStartDelay.TotalHours);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_RANDSEED, this.RandomSeed);
            inifile.SetString(SECTION_DESCRIPTION, KEY_TEXT, this.Description);

            // The count is written from the current list size, and the items get indexes 0 to
            // Count−1, so removing an item renumbers everything after it. For example, with three
            // turnpoints, removing the first writes the old index 1 under suffix 0.
            inifile.SetInt(SECTION_TASK, KEY_TPCOUNT, this.Turnpoints.Count);
            for (int i = 0; i < this.Turnpoints.Count; i++)
            {
                var postfix = i.ToString();
                inifile.SetString(SECTION_TASK, KEY_TPNAME + postfix, this.Turnpoints[i].Name);
                inifile.SetDouble(SECTION_TASK, KEY_TPPOSX + postfix, this.Turnpoints[i].Position.X);
                inifile.SetDouble(SECTION_TASK, KEY_TPPOSY + postfix, this.Turnpoints[i].Position.Y);
                inifile.SetDouble(SECTION_TASK, KEY_TPPOSZ + postfix, this.Turnpoints[i].Position.Z);
                inifile.SetIntBool(SECTION_TASK, KEY_TPAIRPORT + postfix, this.Turnpoints[i].IsAirport);
                inifile.SetInt(SECTION_TASK, KEY_TPSECTORTYPE + postfix, this.Turnpoints[i].SectorType);
                inifile.SetInt(SECTION_TASK, KEY_TPRADIUS + postfix, this.Turnpoints[i].Radius);
                inifile.SetInt(SECTION_TASK, KEY_TPANGLE + postfix, this.Turnpoints[i].Angle);
                inifile.SetDouble(SECTION_TASK, KEY_TPALTITUDE + postfix, this.Turnpoints[i].Altitude);
                inifile.SetInt(SECTION_TASK, KEY_TPWIDTH + postfix, this.Turnpoints[i].Width);
                inifile.SetDouble(SECTION_TASK, KEY_TPHEIGHT + postfix, this.Turnpoints[i].Height);
                inifile.SetDouble(SECTION_TASK, KEY_TPAZIMUTH + postfix, this.Turnpoints[i].Azimuth);
            }

            // Every zone must hold four corners in Position[0] to [3], since each index is read
            // here. The Z of a corner is not written.
            inifile.SetInt(SECTION_TASK, KEY_PZCOUNT, this.PenaltyZones.Count);
            for (int i = 0; i < this.PenaltyZones.Count; i++)
            {
                var postfix = i.ToString();
                // Corner index is the digit in the middle of the key, and zone index is the
                // trailing suffix. Zone 2's corner 3 X is written as "PZPos3X2".
                inifile.SetDouble(SECTION_TASK, KEY_PZPOS0X + postfix, this.PenaltyZones[i].Position[0].X);
                inifile.SetDouble(SECTION_TASK, KEY_PZPOS0Y + postfix, this.PenaltyZones[i].Position[0].Y);
                inifile.SetDouble(SECTION_TASK, KEY_PZPOS1X + postfix, this.PenaltyZones[i].Position[1].X);
                inifile.SetDouble(SECTION_TASK, KEY_PZPOS1Y + postfix, this.PenaltyZones[i].Position[1].Y);
                inifile.SetDouble(SECTION_TASK, KEY_PZPOS2X + postfix, this.PenaltyZones[i].Position[2].X);
                inifile.SetDouble(SECTION_TASK, KEY_PZPOS2Y + postfix, this.PenaltyZones[i].Position[2].Y);
                inifile.SetDouble(SECTION_TASK, KEY_PZPOS3X + postfix, this.PenaltyZones[i].Position[3].X);
                inifile.SetDouble(SECTION_TASK, KEY_PZPOS3Y + postfix, this.PenaltyZones[i].Position[3].Y);
                inifile.SetInt(SECTION_TASK, KEY_PZBASE + postfix, this.PenaltyZones[i].Base);
                inifile.SetInt(SECTION_TASK, KEY_PZTOP + postfix, this.PenaltyZones[i].Top);
                inifile.SetInt(SECTION_TASK, KEY_PZPENALTYTIMEFACTOR + postfix, this.PenaltyZones[i].PenaltyTimeFactor);
            }

            // Every weather value comes from the nested Wind, Thermals and Waves objects. All
            // three must be non-null.
            inifile.SetDouble(SECTION_WEATHER, KEY_WINDDIR, this.Weather.Wind.Direction);
            inifile.SetDouble(SECTION_WEATHER, KEY_WINDSPEED, this.Weather.Wind.Speed);
            inifile.SetDouble(SECTION_WEATHER, KEY_WINDUPPERSPEED, this.Weather.Wind.UpperSpeed);
            inifile.SetInt(SECTION_WEATHER, KEY_WINDDIRVARIATION, this.Weather.Wind.DirectionVariation);
            inifile.SetInt(SECTION_WEATHER, KEY_WINDSPEEDVARIATION, this.Weather.Wind.SpeedVariation);
            inifile.SetInt(SECTION_WEATHER, KEY_WINDTURBULENCE, this.Weather.Wind.Turbulence);
            inifile.SetDouble(SECTION_WEATHER, KEY_THERMALSTEMP, this.Weather.Thermals.Temperature);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSTEMPVARIATION, this.Weather.Thermals.TemperatureVariation);
            inifile.SetDouble(SECTION_WEATHER, KEY_THERMALSDEW, this.Weather.Thermals.Dew);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSSTRENGTH, this.Weather.Thermals.Strength);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSSTRENGTHVARIATION, this.Weather.Thermals.StrengthVariation);
            inifile.SetDouble(SECTION_WEATHER, KEY_THERMALSINVERSIONHEIGHT, this.Weather.Thermals.InversionHeight);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSWIDTH, this.Weather.Thermals.Width);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSWIDTHVARIATION, this.Weather.Thermals.WidthVariation);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSACTIVITY, this.Weather.Thermals.Activity);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSTURBULENCE, this.Weather.Thermals.Turbulence);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSFLATSACTIVITY, this.Weather.Thermals.FlatsActivity);
            inifile.SetInt(SECTION_WEATHER, KEY_THERMALSSTREETING, this.Weather.Thermals.Streeting);
            inifile.SetInt(SECTION_WEATHER, KEY_WAVESSTABILITY, this.Weather.Waves.Stability);
            inifile.SetInt(SECTION_WEATHER, KEY_WAVESMOISTURE, this.Weather.Waves.Moisture);
            inifile.SetInt(SECTION_WEATHER, KEY_HIGHCLOUDSCOVERAGE, this.Weather.HighCloudsCoverage);
            inifile.SetDouble(SECTION_WEATHER, KEY_PRESSURE, this.Weather.Pressure);
            inifile.SetInt(SECTION_WEATHER, KEY_WEATHERPRESET, this.Weather.Preset);
            inifile.SetIntBool(SECTION_WEATHER, KEY_RANDOMIZEWEATHERONEACHFLIGHT, this.Weather.RandomizeOnEachFlight);

            // Class, Name and Skin are written as strings under the Plane section.
            inifile.SetString(SECTION_PLANE, KEY_CLASS, this.Plane.Class);
            inifile.SetString(SECTION_PLANE, KEY_NAME, this.Plane.Name);
            inifile.SetString(SECTION_PLANE, KEY_SKIN, this.Plane.Skin);
            inifile.SetInt(SECTION_PLANE, KEY_WATER, this.Plane.Water);
            // The key is chosen by the same CondorVersion > 2020 test as in Load. This keeps a
            // file's mass under whichever key it was read from, as long as CondorVersion is not
            // changed.
            inifile.SetInt(SECTION_PLANE, CondorVersion > 2020 ? KEY_FIXEDMASS : KEY_DUALPILOTMASS, this.Plane.DualPilotMass);
            inifile.SetInt(SECTION_PLANE, KEY_CGBIAS, this.Plane.CGBias);

            // Options are written key by key, matching Load. Boolean options go through
            // SetIntBool, the counterpart of the GetIntBool used when reading.
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_ICONSVISIBLERANGE, this.Options.IconsVisibleRange);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_THERMALHELPERSRANGE, this.Options.ThermalHelpersRange);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_TURNPOINTHELPERSRANGE, this.Options.TurnpointHelpersRange);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWPDA, this.Options.AllowPDA);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWREALTIMESCORING, this.Options.AllowRealtimeScoring);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWEXTERNALVIEW, this.Options.AllowExternalView);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWPADLOCKVIEW, this.Options.AllowPadlockView);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWSMOKE, this.Options.AllowSmoke);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWPLANERECOVERY, this.Options.AllowPlaneRecovery);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWHEIGHTRECOVERY, this.Options.AllowHeightRecovery);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ALLOWMIDAIRCOLLISIONRECOVERY, this.Options.AllowMidairCollisionRecovery);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_PENALTYCLOUDFLYING, this.Options.PenaltyCloudFlying);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_PENALTYPLANERECOVERY, this.Options.PenaltyPlaneRecovery);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_PENALTYHEIGHTRECOVERY, this.Options.PenaltyHeightRecovery);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_PENALTYWRONGWINDOWENTERANCE, this.Options.PenaltyWrongWindowEnterance);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_PENALTYWINDOWCOLLISION, this.Options.PenaltyWindowCollision);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_PENALTYPENALTYZONEENTERANCE, this.Options.PenaltyPenaltyZoneEnterance);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_PENALTYLOSTKNUCKLE, this.Options.PenaltyLostKnuckle);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_PENALTYTHERMALHELPERS, this.Options.PenaltyThermalHelpers);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_STARTTYPE, this.Options.StartType);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_STARTHEIGHT, this.Options.StartHeight);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_BREAKPROBABILITY, this.Options.BreakProbability);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_ROPELENGTH, this.Options.RopeLength);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_MAXTOWPLANES, this.Options.MaxTowplanes);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_TAILHUNTING, this.Options.TailHunting);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_TAILKNUCKLESNUM, this.Options.TailKnucklesCount);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_TAILKNUCKLESSIZE, this.Options.TailKnucklesSize);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_TAILKNUCKLESDENSITY, this.Options.TailKnucklesDensity);
            inifile.SetInt(SECTION_GAMEOPTIONS, KEY_MAXTEAMS, this.Options.MaxTeams);
            inifile.SetIntBool(SECTION_GAMEOPTIONS, KEY_ACROFLIGHT, this.Options.AcroFlightBox);

            // This single call persists all the Set calls above. If it is skipped, nothing from
            // this method reaches disk.
            inifile.Save();

        }

        /// <summary>
        /// Sums the straight-line X/Y lengths between successive turnpoints, starting at index 1.
        /// Turnpoint 0 never takes part, and Z is ignored. Example: points 1 to 3 at (0,0),
        /// (3000,4000) and (3000,4000). The first pass only records (0,0). The second adds
        /// √(3000²+4000²) = 5000. The third is a repeat and is skipped. The result is 5000/1000 =
        /// 5.0.
        /// </summary>
        private void CalculateDistance()
        {
            // Distance is reset first, so a second call does not add to an earlier result.
            Distance = 0;
            // With zero or one turnpoint, the loop would have no leg to add, so Distance stays 0.
            if (Turnpoints.Count > 1)
            {
                // 99999 marks "no previous point yet", so the first pass only stores its
                // coordinates.
                double lastX = 99999;
                double lastY = 99999;

                // Starting at 1 means turnpoint 0 is skipped. With exactly two turnpoints, the
                // single pass only stores a point, and Distance comes out 0.
                for (int i = 1; i < Turnpoints.Count; i++)
                {
                    double x = Turnpoints[i].Position.X;
                    double y = Turnpoints[i].Position.Y;

                    // Legs between identical points are skipped. That keeps the sum of squares
                    // passed to Math.Log strictly positive.
                    if (lastX != 99999 && (lastX - x != 0 || lastY - y != 0))
                    {
                        // Exp(Log(v)/2) equals √v for v > 0, so this adds the Euclidean length of
                        // the leg. For example, a 600 by 800 step gives √1,000,000 = 1000.
                        Distance = Distance + Math.Exp(Math.Log(Math.Pow(lastX - x, 2) + Math.Pow(lastY - y, 2)) / 2);
                    }

                    lastX = x;
                    lastY = y;
                }

                // The sum is divided by 1000 and rounded to one decimal. For example, 12,345 gives
                // 12.3.
                Distance = Math.Round(Distance / 1000, 1);
            }
        }


        /// <summary>
        /// One turnpoint as read from the numbered Task keys. Width and Height may be replaced by
        /// Check at construction.
        /// </summary>
        public class TurnpointItem
        {
            public string Name { get; set; }
            public PositionItem Position { get; set; }
            public bool IsAirport { get; set; }
            public int SectorType { get; set; }
            public int Radius { get; set; }
            public int Angle { get; set; }
            public double Altitude { get; set; }
            public int Width { get; set; }
            public double Height { get; set; }
            public double Azimuth { get; set; }

            /// <summary>
            /// All fields are assigned before Check runs, because Check reads SectorType, Width and
            /// Height.
            /// </summary>
            public TurnpointItem(string name, PositionItem position, bool isAirport, int sectorType, int radius, int angle, double altitude, int width, double height, double azimuth)
            {
                this.Name = name;
                this.Position = position;
                this.IsAirport = isAirport;
                this.SectorType = sectorType;
                this.Radius = radius;
                this.Angle = angle;
                this.Altitude = altitude;
                this.Width = width;
                this.Height = height;
                this.Azimuth = azimuth;

                // Check runs on every turnpoint built here, including every one that Load creates.
                Check();
            }

            /// <summary>
            /// Compares every field. The name comparison ignores case via ToLower. Position,
            /// Altitude, Height and Azimuth use exact double equality, so 1.0 and 1.0000001 differ.
            /// Both items need a non-null Name and Position.
            /// </summary>
            public bool IsSame(TurnpointItem turnpointItem)
            {
                return this.Name.ToLower() == turnpointItem.Name.ToLower() &&
                    this.Position.IsSame(turnpointItem.Position) &&
                    this.IsAirport == turnpointItem.IsAirport &&
                    this.SectorType == turnpointItem.SectorType &&
                    this.Radius == turnpointItem.Radius &&
                    this.Angle == turnpointItem.Angle &&
                    this.Altitude == turnpointItem.Altitude &&
                    this.Width == turnpointItem.Width &&
                    this.Height == turnpointItem.Height &&
                    this.Azimuth == turnpointItem.Azimuth;
            }

            /// <summary>
            /// Rewrites one exact combination: SectorType 0 with Width 50 and Height 50 becomes
            /// Width 0 and Height 5000. Any other combination is left alone. For example,
            /// SectorType 1 with 50/50 keeps 50/50. Because Save writes these properties, a loaded
            /// and saved file carries the rewritten values.
            /// </summary>
            private void Check()
            {
                if (this.SectorType == 0 && this.Width == 50 && this.Height == 50)
                {
                    this.Width = 0;
                    this.Height = 5000;
                }
            }
        }

        /// <summary>
        /// One penalty zone: four 2D corners plus integer base, top and time-factor values.
        /// </summary>
        public class PenaltyZoneItem
        {
            /// <summary>
            /// Save and IsSame index this array at 0 to 3, so it must keep at least four non-null
            /// entries.
            /// </summary>
            public PositionItem[] Position { get; set; }
            public int Base { get; set; }
            public int Top { get; set; }
            public int PenaltyTimeFactor { get; set; }

            /// <summary>
            /// The four corners are copied into a fresh four-element array in argument order.
            /// </summary>
            public PenaltyZoneItem(PositionItem position0, PositionItem position1, PositionItem position2, PositionItem position3, int pzBase, int top, int penaltyTimeFactor)
            {
                this.Position = new PositionItem[4];
                this.Position[0] = position0;
                this.Position[1] = position1;
                this.Position[2] = position2;
                this.Position[3] = position3;
                this.Base = pzBase;
                this.Top = top;
                this.PenaltyTimeFactor = penaltyTimeFactor;
            }

            /// <summary>
            /// Matches when all four corners are equal index by index, and base, top and factor are
            /// equal too. The same corners in a different order do not match.
            /// </summary>
            public bool IsSame(PenaltyZoneItem penaltyZoneItem)
            {
                return this.Position[0].IsSame(penaltyZoneItem.Position[0]) &&
                    this.Position[1].IsSame(penaltyZoneItem.Position[1]) &&
                    this.Position[2].IsSame(penaltyZoneItem.Position[2]) &&
                    this.Position[3].IsSame(penaltyZoneItem.Position[3]) &&
                    this.Base == penaltyZoneItem.Base &&
                    this.Top == penaltyZoneItem.Top &&
                    this.PenaltyTimeFactor == penaltyZoneItem.PenaltyTimeFactor;
            }
        }

        /// <summary>
        /// Groups wind, thermals and waves with the remaining Weather-section scalars. Save reads
        /// all three nested objects directly, with no null checks.
        /// </summary>
        public class WeatherItem
        {
            public WindItem Wind { get; set; }
            public ThermalsItem Thermals { get; set; }
            public WavesItem Waves { get; set; }
            public int HighCloudsCoverage { get; set; }
            public double Pressure { get; set; }
            public int Preset { get; set; }
            public bool RandomizeOnEachFlight { get; set; }

            public WeatherItem(
                WindItem wind,
                ThermalsItem thermals,
                WavesItem waves,
                int highCloudsCoverage,
                double pressure,
                int preset,
                bool randomizeOnEachFlight)
            {
                this.Wind = wind;
                this.Thermals = thermals;
                this.Waves = waves;
                this.HighCloudsCoverage = highCloudsCoverage;
                this.Pressure = pressure;
                this.Preset = preset;
                this.RandomizeOnEachFlight = randomizeOnEachFlight;
            }
        }

        /// <summary>
        /// Wind values are read from and written to the Weather section. Direction and speeds are
        /// doubles, while the variations and turbulence are ints.
        /// </summary>
        public class WindItem
        {
            public double Direction { get; set; }
            public double Speed { get; set; }
            public double UpperSpeed { get; set; }
            public int DirectionVariation { get; set; }
            public int SpeedVariation { get; set; }
            public int Turbulence { get; set; }

            public WindItem(
                double direction,
                double speed,
                double upperSpeed,
                int directionVariation,
                int speedVariation,
                int turbulence)
            {
                this.Direction = direction;
                this.Speed = speed;
                this.UpperSpeed = upperSpeed;
                this.DirectionVariation = directionVariation;
                this.SpeedVariation = speedVariation;
                this.Turbulence = turbulence;
            }
        }

        /// <summary>
        /// Thermal values, also stored in the Weather section. The comma-separated constructor
        /// arguments follow Load's read order one for one.
        /// </summary>
        public class ThermalsItem
        {
            public double Temperature { get; set; }
            public int TemperatureVariation { get; set; }
            public double Dew { get; set; }
            public int Strength { get; set; }
            public int StrengthVariation { get; set; }
            public double InversionHeight { get; set; }
            public int Width { get; set; }
            public int WidthVariation { get; set; }
            public int Activity { get; set; }
            public int Turbulence { get; set; }
            public int FlatsActivity { get; set; }
            public int Streeting { get; set; }

            public ThermalsItem(
                double temperature,
                int temperatureVariation,
                double dew,
                int strength,
                int strengthVariation,
                double inversionHeight,
                int width,
                int widthVariation,
                int activity,
                int turbulence,
                int flatsActivity,
                int streeting)
            {
                this.Temperature = temperature;
                this.TemperatureVariation = temperatureVariation;
                this.Dew = dew;
                this.Strength = strength;
                this.StrengthVariation = strengthVariation;
                this.InversionHeight = inversionHeight;
                this.Width = width;
                this.WidthVariation = widthVariation;
                this.Activity = activity;
                this.Turbulence = turbulence;
                this.FlatsActivity = flatsActivity;
                this.Streeting = streeting;
            }
        }

        /// <summary>
        /// Wave settings, stored as two integers in the Weather section.
        /// </summary>
        public class WavesItem
        {
            public int Stability { get; set; }
            public int Moisture { get; set; }

            public WavesItem(int stability, int moisture)
            {
                this.Stability = stability;
                this.Moisture = moisture;
            }
        }

        /// <summary>
        /// Plane choice and loading values from the Plane section. No validation is done on them.
        /// </summary>
        public class PlaneItem
        {
            public string Class { get; set; }
            public string Name { get; set; }
            public string Skin { get; set; }
            public int Water { get; set; }
            /// <summary>
            /// This holds whichever mass key Load used, FixedMass or DualPilotMass, according to
            /// CondorVersion, and Save writes it back under the same rule.
            /// </summary>
            public int DualPilotMass { get; set; }
            public int CGBias { get; set; }

            public PlaneItem(string planeClass, string name, string skin, int water, int dualPilotMass, int cgbias)
            {
                this.Class = planeClass;
                this.Name = name;
                this.Skin = skin;
                this.Water = water;
                this.DualPilotMass = dualPilotMass;
                this.CGBias = cgbias;
            }
        }

        /// <summary>
        /// Game options from GameOptions. Boolean properties are stored through the IntBool
        /// accessors, and all other properties as plain ints.
        /// </summary>
        public class OptionsItem
        {
            public int IconsVisibleRange { get; set; }
            public int ThermalHelpersRange { get; set; }
            public int TurnpointHelpersRange { get; set; }
            public bool AllowPDA { get; set; }
            public bool AllowRealtimeScoring { get; set; }
            public bool AllowExternalView { get; set; }
            public bool AllowPadlockView { get; set; }
            public bool AllowSmoke { get; set; }
            public bool AllowPlaneRecovery { get; set; }
            public bool AllowHeightRecovery { get; set; }
            public bool AllowMidairCollisionRecovery { get; set; }
            public int PenaltyCloudFlying { get; set; }
            public int PenaltyPlaneRecovery { get; set; }
            public int PenaltyHeightRecovery { get; set; }
            public int PenaltyWrongWindowEnterance { get; set; }
            public int PenaltyWindowCollision { get; set; }
            public int PenaltyPenaltyZoneEnterance { get; set; }
            public int PenaltyLostKnuckle { get; set; }
            public int PenaltyThermalHelpers { get; set; }
            public int StartType { get; set; }
            public int StartHeight { get; set; }
            public int MaxTowplanes { get; set; }
            public int BreakProbability { get; set; }
            public int RopeLength { get; set; }
            public bool TailHunting { get; set; }
            public int TailKnucklesCount { get; set; }
            public int TailKnucklesSize { get; set; }
            public int TailKnucklesDensity { get; set; }
            public int MaxTeams { get; set; }
            public bool AcroFlightBox { get; set; }

            /// <summary>
            /// The parameter order differs from the property order: breakProbability and ropeLength
            /// come before maxtowplanes. Positional callers must follow this signature, not the
            /// property declarations.
            /// </summary>
            public OptionsItem(
                int iconsvisiblerange,
                int thermalhelpersrange,
                int turnpointhelpersrange,
                bool allowpda,
                bool allowrealtimescoring,
                bool allowexternalview,
                bool allowpadlockview,
                bool allowsmoke,
                bool allowplanerecovery,
                bool allowheightrecovery,
                bool allowmidaircollisionrecovery,
                int penaltycloudflying,
                int penaltyplanerecovery,
                int penaltyheightrecovery,
                int penaltywrongwindowenterance,
                int penaltywindowcollision,
                int penaltypenaltyzoneenterance,
                int penaltylostknuckle,
                int penaltythermalhelpers,
                int starttype,
                int startheight,
                int breakProbability,
                int ropeLength,
                int maxtowplanes,
                bool tailhunting,
                int tailknucklescount,
                int tailknucklessize,
                int tailknucklesdensity,
                int maxteams,
                bool acroflightbox)
            {
                this.IconsVisibleRange = iconsvisiblerange;
                this.ThermalHelpersRange = thermalhelpersrange;
                this.TurnpointHelpersRange = turnpointhelpersrange;
                this.AllowPDA = allowpda;
                this.AllowRealtimeScoring = allowrealtimescoring;
                this.AllowExternalView = allowexternalview;
                this.AllowPadlockView = allowpadlockview;
                this.AllowSmoke = allowsmoke;
                this.AllowPlaneRecovery = allowplanerecovery;
                this.AllowHeightRecovery = allowheightrecovery;
                this.AllowMidairCollisionRecovery = allowmidaircollisionrecovery;
                this.PenaltyCloudFlying = penaltycloudflying;
                this.PenaltyPlaneRecovery = penaltyplanerecovery;
                this.PenaltyHeightRecovery = penaltyheightrecovery;
                this.PenaltyWrongWindowEnterance = penaltywrongwindowenterance;
                this.PenaltyWindowCollision = penaltywindowcollision;
                this.PenaltyPenaltyZoneEnterance = penaltypenaltyzoneenterance;
                this.PenaltyLostKnuckle = penaltylostknuckle;
                this.PenaltyThermalHelpers = penaltythermalhelpers;
                this.StartType = starttype;
                this.StartHeight = startheight;
                this.BreakProbability = breakProbability;
                this.RopeLength = ropeLength;
                this.MaxTowplanes = maxtowplanes;
                this.TailHunting = tailhunting;
                this.TailKnucklesCount = tailknucklescount;
                this.TailKnucklesSize = tailknucklessize;
                this.TailKnucklesDensity = tailknucklesdensity;
                this.MaxTeams = maxteams;
                this.AcroFlightBox = acroflightbox;
            }
        }

        /// <summary>
        /// A coordinate triple. Penalty-zone corners use the two-argument form, so their Z is
        /// always 0 after Load.
        /// </summary>
        public class PositionItem
        {
            public double X { get; set; }
            public double Y { get; set; }
            public double Z { get; set; }

            /// <summary>
            /// Sets Z to 0. The float literal 0.0f is widened to the double 0.0.
            /// </summary>
            public PositionItem(double x, double y)
                : this(x, y, 0.0f)
            {
            }

            public PositionItem(double x, double y, double z)
            {
                this.X = x;
                this.Y = y;
                this.Z = z;
            }

            /// <summary>
            /// Exact equality on all three doubles, with Z included. A 2D corner therefore only
            /// matches another point whose Z is also 0.
            /// </summary>
            public bool IsSame(PositionItem positionItem)
            {
                return this.X == positionItem.X && this.Y == positionItem.Y && this.Z == positionItem.Z;
            }
        }
        /// <summary>
        /// Values are 0 and 1: CDS takes the next integer after ValneVex.
        /// </summary>
        public enum ADDTYPE
        {
            ValneVex = 0,
            CDS
        }
    }
}
