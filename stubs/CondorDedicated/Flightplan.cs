// Stand-in for the glider simulator's dedicated server: the parts of a .fpl flightplan it uses
// ([GameOptions] StartTime and RaceStartDelay in hours, [Plane] Name, [Task] Count and
// TPPosX/TPPosY of each turnpoint; the task runs from turnpoint 1 to the last one).
using System;
using System.Collections.Generic;
using System.IO;

namespace CondorDedicated
{
    public class Flightplan
    {
        public string Filename { get; }
        public string Name => Path.GetFileName(Filename);
        public TimeSpan StartTime { get; }
        public TimeSpan RaceStartDelay { get; }
        public string Plane { get; }

        /// <summary>
        /// Leg lengths in metres: turnpoint 1 to 2, 2 to 3, ...
        /// </summary>
        public List<double> Legs { get; }

        public double TaskDistance
        {
            get
            {
                double distance = 0;
                foreach (double leg in Legs)
                {
                    distance += leg;
                }
                return distance;
            }
        }

        public Flightplan(string filename)
        {
            Filename = filename;
            IniReader ini = new IniReader(filename);
            StartTime = TimeSpan.FromHours(ini.GetDouble("GameOptions", "StartTime", 10));
            RaceStartDelay = TimeSpan.FromHours(ini.GetDouble("GameOptions", "RaceStartDelay", 0));
            Plane = ini.GetString("Plane", "Name", string.Empty);
            Legs = new List<double>();
            int count = ini.GetInt("Task", "Count", 0);
            for (int i = 2; i < count; i++)
            {
                double dx = ini.GetDouble("Task", "TPPosX" + i, 0) - ini.GetDouble("Task", "TPPosX" + (i - 1), 0);
                double dy = ini.GetDouble("Task", "TPPosY" + i, 0) - ini.GetDouble("Task", "TPPosY" + (i - 1), 0);
                Legs.Add(Math.Sqrt(dx * dx + dy * dy));
            }
        }
    }
}
