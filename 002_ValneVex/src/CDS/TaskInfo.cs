using ValneVex.Database;
using ValneVex.LanguageSupport;
using System;
using System.Collections.Generic;
using System.IO;

namespace ValneVex.CDS
{
    /// <summary>
    /// Builds the task info the server says in the chat: one line per SECTION_TASKINFO text group,
    /// in the order the texts are defined, filled from the task file.
    /// </summary>
    public static class TaskInfo
    {
        /// <summary>
        /// Condor stores the wind speed in m/s; the texts say km/h.
        /// </summary>
        private const double MS_TO_KMH = 3.6;
        /// <summary>
        /// Cloud base above the ground per degree between temperature and dew point.
        /// </summary>
        private const double CLOUDBASE_PER_DEGREE = 125;
        /// <summary>
        /// Clouds thinner than this (cloud base up to the inversion) count as small clouds.
        /// </summary>
        private const double SMALL_CLOUDS_DEPTH = 500;

        /// <summary>
        /// Sixteen compass points from N clockwise, 22.5 degrees each.
        /// </summary>
        private static readonly string[] directions =
        {
            CreateDefaultLanguage.TASKINFO_DIRECTION_N, CreateDefaultLanguage.TASKINFO_DIRECTION_NNE,
            CreateDefaultLanguage.TASKINFO_DIRECTION_NE, CreateDefaultLanguage.TASKINFO_DIRECTION_ENE,
            CreateDefaultLanguage.TASKINFO_DIRECTION_E, CreateDefaultLanguage.TASKINFO_DIRECTION_ESE,
            CreateDefaultLanguage.TASKINFO_DIRECTION_SE, CreateDefaultLanguage.TASKINFO_DIRECTION_SSE,
            CreateDefaultLanguage.TASKINFO_DIRECTION_S, CreateDefaultLanguage.TASKINFO_DIRECTION_SSW,
            CreateDefaultLanguage.TASKINFO_DIRECTION_SW, CreateDefaultLanguage.TASKINFO_DIRECTION_WSW,
            CreateDefaultLanguage.TASKINFO_DIRECTION_W, CreateDefaultLanguage.TASKINFO_DIRECTION_WNW,
            CreateDefaultLanguage.TASKINFO_DIRECTION_NW, CreateDefaultLanguage.TASKINFO_DIRECTION_NNW
        };

        /// <summary>
        /// Turbulence grades 0 (none) to 4 (severe), as WindTurbulence is stored.
        /// </summary>
        private static readonly string[] turbulences =
        {
            CreateDefaultLanguage.TASKINFO_TURBULENCES_NONE, CreateDefaultLanguage.TASKINFO_TURBULENCES_LIGHT,
            CreateDefaultLanguage.TASKINFO_TURBULENCES_MODERATE, CreateDefaultLanguage.TASKINFO_TURBULENCES_STRONG,
            CreateDefaultLanguage.TASKINFO_TURBULENCES_SEVERE
        };

        /// <summary>
        /// Thermal strength 0 (very weak) to 4 (very strong).
        /// </summary>
        private static readonly string[] strengths =
        {
            CreateDefaultLanguage.TASKINFO_VERYWEAK, CreateDefaultLanguage.TASKINFO_WEAK, CreateDefaultLanguage.TASKINFO_MODERATE,
            CreateDefaultLanguage.TASKINFO_STRONG, CreateDefaultLanguage.TASKINFO_VERYSTRONG
        };

        /// <summary>
        /// Thermal width 0 (very narrow) to 4 (very wide).
        /// </summary>
        private static readonly string[] widths =
        {
            CreateDefaultLanguage.TASKINFO_VERYNARROW, CreateDefaultLanguage.TASKINFO_NARROW, CreateDefaultLanguage.TASKINFO_NORMAL,
            CreateDefaultLanguage.TASKINFO_WIDE, CreateDefaultLanguage.TASKINFO_VERYWIDE
        };

        /// <summary>
        /// The values of a task that the texts and the event actions' variables name: landscape,
        /// name, waypoints, distance, start window, wind and thermals. The task file must exist.
        /// </summary>
        public static List<DataResult> GetValues(TaskItem taskItem, LanguageAPI language)
        {
            // Most flightplans have no task name, then the name of the file is said.
            string name = string.IsNullOrEmpty(taskItem.TaskName) ? taskItem.Displayname : taskItem.TaskName;
            var wind = taskItem.Weather.Wind;
            var thermals = taskItem.Weather.Thermals;
            double cloudbase = GetCloudbase(taskItem);
            return new List<DataResult>
            {
                new DataResult(DataDeclaration.TypeOfData.LandscapeName, taskItem.Landscape),
                new DataResult(DataDeclaration.TypeOfData.Flightplan, name),
                new DataResult(DataDeclaration.TypeOfData.Taskname, name),
                // Turnpoint 0 is the takeoff; the others are flown through.
                new DataResult(DataDeclaration.TypeOfData.WaypointCount, (taskItem.Turnpoints.Count - 1).ToString()),
                new DataResult(DataDeclaration.TypeOfData.TaskLength, taskItem.Distance.ToString()),
                new DataResult(DataDeclaration.TypeOfData.StartWindowTime, Math.Round(taskItem.StartTimeWindow.TotalMinutes).ToString()),
                new DataResult(DataDeclaration.TypeOfData.WindDirection, GetText(language, directions[(int)Math.Round(wind.Direction / 22.5) % 16])),
                new DataResult(DataDeclaration.TypeOfData.WindSpeed, ((int)Math.Round(wind.Speed * MS_TO_KMH)).ToString()),
                new DataResult(DataDeclaration.TypeOfData.Turbulences, GetText(language, turbulences[wind.Turbulence])),
                new DataResult(DataDeclaration.TypeOfData.ThermalsStrength, GetText(language, strengths[thermals.Strength])),
                new DataResult(DataDeclaration.TypeOfData.ThermalsWidth, GetText(language, widths[thermals.Width])),
                new DataResult(DataDeclaration.TypeOfData.ThermalsHeight, Math.Round(Math.Min(cloudbase, thermals.InversionHeight)).ToString())
            };
        }

        /// <summary>
        /// A pilot's best result of a task, as the local result text says it.
        /// </summary>
        public static string GetLocalResult(LanguageAPI language, DBRaceResultItem result, int place)
        {
            string penalty = language.GetText(CreateDefaultLanguage.SECTION_DB, result.Penalty == "0" ? CreateDefaultLanguage.DB_NO_PENALTY : CreateDefaultLanguage.DB_WITH_PENALTY);
            return UserVariables.ReplaceVariables(language.GetText(CreateDefaultLanguage.SECTION_DB, CreateDefaultLanguage.DB_LOCALRESULT), new List<DataResult>
            {
                new DataResult(DataDeclaration.TypeOfData.LocalPlace, place.ToString()),
                new DataResult(DataDeclaration.TypeOfData.LocalUser, result.Player),
                new DataResult(DataDeclaration.TypeOfData.LocalRN, result.RN),
                new DataResult(DataDeclaration.TypeOfData.LocalCN, result.CN),
                new DataResult(DataDeclaration.TypeOfData.LocalPlane, result.Plane),
                new DataResult(DataDeclaration.TypeOfData.LocalTaskTime, result.Time),
                new DataResult(DataDeclaration.TypeOfData.LocalPenaltyText, penalty),
                new DataResult(DataDeclaration.TypeOfData.LocalPenaltyPoints, result.Penalty)
            }, false);
        }

        /// <summary>
        /// The lines of the task info; serverValues holds what the running server adds (the
        /// minutes left until the race starts, the results site's scores).
        /// </summary>
        public static List<string> GetLines(TaskItem taskItem, LanguageAPI language, List<DataResult> serverValues, bool ctdbTask)
        {
            var lines = new List<string>();

            if (taskItem == null || !File.Exists(taskItem.Filename))
            {
                lines.Add(GetText(language, CreateDefaultLanguage.TASKINFO_NO_TASKFILE));
                return lines;
            }

            var values = GetValues(taskItem, language);
            values.AddRange(serverValues);

            lines.Add(Fill(language, CreateDefaultLanguage.TASKINFO_WELCOME, values));
            lines.Add(Fill(language, CreateDefaultLanguage.TASKINFO_TASKNAME, values));
            lines.Add(Fill(language, CreateDefaultLanguage.TASKINFO_FLIGHT_SUMMARY, values));
            if (ctdbTask)
            {
                lines.Add(GetText(language, CreateDefaultLanguage.TASKINFO_CTDB_TASK));
                lines.Add(Fill(language, CreateDefaultLanguage.TASKINFO_CTDB_RESULTS_TASKNAME, values));
                lines.Add(Fill(language, CreateDefaultLanguage.TASKINFO_CTDB_RESULTS, values));
            }
            // A start window of 0 is a regatta start: every pilot starts at the race start.
            lines.Add(Fill(language, taskItem.StartTimeWindow.TotalMinutes > 0 ? CreateDefaultLanguage.TASKINFO_RACESTART_WITH_STARTWINDOW : CreateDefaultLanguage.TASKINFO_RACESTART_WITH_REGATTA, values));

            // Turnpoint 1 is the start, the last one the finish.
            for (int i = 1; i < taskItem.Turnpoints.Count; i++)
            {
                string key = i == 1 ? CreateDefaultLanguage.TASKINFO_STARTPOINT : i == taskItem.Turnpoints.Count - 1 ? CreateDefaultLanguage.TASKINFO_ENDPOINT : CreateDefaultLanguage.TASKINFO_WAYPOINT;
                lines.Add(GetTurnpointLine(language, GetText(language, key), taskItem.Turnpoints[i], i - 1));
            }

            var wind = taskItem.Weather.Wind;
            if ((int)Math.Round(wind.Speed * MS_TO_KMH) > 0)
            {
                lines.Add(Fill(language, CreateDefaultLanguage.TASKINFO_WIND, values));
            }
            else
            {
                // The turbulence fragment continues the no-wind sentence.
                string line = GetText(language, CreateDefaultLanguage.TASKINFO_NOWIND);
                if (wind.Turbulence > 0)
                {
                    line += " " + Fill(language, CreateDefaultLanguage.TASKINFO_NOWIND_BUT_TURBULENCES, values);
                }
                lines.Add(line);
            }

            // Thermals end at the cloud base, or at the inversion when the air is too dry for
            // clouds. Activity 0 means no thermals, and so no clouds.
            var thermals = taskItem.Weather.Thermals;
            double cloudbase = GetCloudbase(taskItem);
            bool hasThermals = thermals.Activity > 0;
            bool hasClouds = hasThermals && cloudbase < thermals.InversionHeight;
            if (!hasClouds)
            {
                lines.Add(GetText(language, CreateDefaultLanguage.TASKINFO_NOCLOUDS));
            }
            else
            {
                lines.Add(GetText(language, thermals.InversionHeight - cloudbase < SMALL_CLOUDS_DEPTH ? CreateDefaultLanguage.TASKINFO_SMALLCLOUDS : CreateDefaultLanguage.TASKINFO_CUMMULUS));
            }

            if (hasThermals)
            {
                lines.Add(Fill(language, CreateDefaultLanguage.TASKINFO_THERMALS, values));
            }
            else
            {
                lines.Add(GetText(language, CreateDefaultLanguage.TASKINFO_NOTHERMALS));
            }

            if (hasClouds && taskItem.Options.PenaltyCloudFlying > 0)
            {
                lines.Add(GetText(language, CreateDefaultLanguage.TASKINFO_NO_CLOUD_FLYING));
            }

            return lines;
        }

        /// <summary>
        /// The start, waypoint or finish text with the sector of the turnpoint appended. A classic
        /// sector reaches from Width up to Height; a window is Height high, centred on Altitude. A
        /// bottom of 0 is said as "ground", without the unit.
        /// </summary>
        private static string GetTurnpointLine(LanguageAPI language, string text, TaskItem.TurnpointItem turnpoint, int number)
        {
            double bottom;
            double top;
            if (turnpoint.SectorType == 0)
            {
                text += GetText(language, CreateDefaultLanguage.TASKINFO_CLASSIC_SECTOR);
                bottom = turnpoint.Width;
                top = turnpoint.Height;
            }
            else
            {
                text += GetText(language, CreateDefaultLanguage.TASKINFO_WINDOW_SECTOR);
                bottom = turnpoint.Altitude - turnpoint.Height / 2;
                top = turnpoint.Altitude + turnpoint.Height / 2;
            }

            string bottomText = Math.Round(bottom).ToString();
            if (bottom <= 0)
            {
                text = text.Replace("%waypointbottom%m", "%waypointbottom%");
                bottomText = GetText(language, CreateDefaultLanguage.TASKINFO_GROUND);
            }

            return UserVariables.ReplaceVariables(text, new List<DataResult>
            {
                new DataResult(DataDeclaration.TypeOfData.WaypointName, turnpoint.Name),
                new DataResult(DataDeclaration.TypeOfData.WaypointNumber, number.ToString()),
                new DataResult(DataDeclaration.TypeOfData.WaypointBottom, bottomText),
                new DataResult(DataDeclaration.TypeOfData.WaypointTop, Math.Round(top).ToString())
            }, false);
        }

        private static double GetCloudbase(TaskItem taskItem)
        {
            return (taskItem.Weather.Thermals.Temperature - taskItem.Weather.Thermals.Dew) * CLOUDBASE_PER_DEGREE;
        }

        private static string Fill(LanguageAPI language, string key, List<DataResult> values)
        {
            return UserVariables.ReplaceVariables(GetText(language, key), values, false);
        }

        private static string GetText(LanguageAPI language, string key)
        {
            return language.GetText(CreateDefaultLanguage.SECTION_TASKINFO, key);
        }
    }
}
