// Stand-in for the glider simulator's dedicated server: the race result file it writes when every
// pilot of the flight is done, Log/<flightplan name>_<yyyyMMdd_HHmmss>.csv beside the executable,
// UTF-8. A header line, then one line per pilot, comma separated (a field holding a comma or quote
// is quoted), best first:
//   Rank,Status,Player,PlayerFull,CN,RN,Plane,Distance,FlightTime,Speed,Penalty,Score,TeamScore,Team
//   1,Finished,Anna,Anna (42),,,ASK 21,58.3 km,00:41:10,85.0 km/h,0,1000,0,0
// Status is Finished, Landed, Crashed or Disconnected; Distance in km and Speed in km/h with one
// decimal and their unit; FlightTime hh:mm:ss from the task start; Penalty in points.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace CondorDedicated
{
    public static class RaceResultFile
    {
        public const string HEADER = "Rank,Status,Player,PlayerFull,CN,RN,Plane,Distance,FlightTime,Speed,Penalty,Score,TeamScore,Team";

        public static string Write(string directory, Flightplan flightplan, List<Standing> standings, DateTime now)
        {
            List<Standing> finished = standings.Where(x => x.Status == Standing.RaceStatus.Finished).OrderBy(x => x.Rank).ToList();
            List<Standing> others = standings.Where(x => x.Status != Standing.RaceStatus.Finished).OrderByDescending(x => x.Distance(flightplan)).ToList();
            double bestSpeed = finished.Count > 0 ? finished.Max(x => Speed(x, flightplan, now)) : 0;

            List<string> lines = new List<string> { HEADER };
            int rank = 0;
            foreach (Standing standing in finished.Concat(others))
            {
                rank++;
                double distance = standing.Distance(flightplan);
                double speed = Speed(standing, flightplan, now);
                double score = 0;
                if (standing.Status == Standing.RaceStatus.Finished && bestSpeed > 0)
                {
                    score = 1000 * speed / bestSpeed;
                }
                else if (flightplan.TaskDistance > 0)
                {
                    score = 500 * distance / flightplan.TaskDistance;
                }
                lines.Add(string.Join(",", new[]
                {
                    rank.ToString(CultureInfo.InvariantCulture),
                    standing.Status.ToString(),
                    Field(standing.Name),
                    Field(standing.Id.Length > 0 ? string.Format("{0} ({1})", standing.Name, standing.Id) : standing.Name),
                    string.Empty,
                    string.Empty,
                    Field(flightplan.Plane),
                    string.Format(CultureInfo.InvariantCulture, "{0:0.0} km", distance / 1000),
                    TimeSpan.FromSeconds(standing.FlightSeconds(now)).ToString(@"hh\:mm\:ss"),
                    string.Format(CultureInfo.InvariantCulture, "{0:0.0} km/h", speed * 3.6),
                    "0",
                    Math.Round(score).ToString(CultureInfo.InvariantCulture),
                    "0",
                    "0"
                }));
            }

            string logDirectory = Path.Combine(directory, "Log");
            Directory.CreateDirectory(logDirectory);
            string filename = Path.Combine(logDirectory, string.Format("{0}_{1:yyyyMMdd_HHmmss}.csv", Path.GetFileNameWithoutExtension(flightplan.Filename), now.ToLocalTime()));
            File.WriteAllLines(filename, lines, new UTF8Encoding(false));
            return filename;
        }

        /// <summary>
        /// Metres per second over the flown distance.
        /// </summary>
        private static double Speed(Standing standing, Flightplan flightplan, DateTime now)
        {
            double seconds = standing.FlightSeconds(now);
            return seconds > 0 ? standing.Distance(flightplan) / seconds : 0;
        }

        private static string Field(string text)
        {
            if (text.IndexOf(',') > -1 || text.IndexOf('"') > -1)
            {
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            }
            return text;
        }
    }
}
