// Stand-in for the glider simulator's dedicated server: one pilot's standing in the running flight,
// kept from the pilot lines (entered the game, started task, turned, completed task, landed,
// crashed, disconnected).
using System;

namespace CondorDedicated
{
    public class Standing
    {
        public enum RaceStatus
        {
            Joined,
            Flying,
            Finished,
            Landed,
            Crashed,
            Disconnected
        }

        public string Name { get; }
        public string Id { get; }
        public RaceStatus Status { get; set; }
        public DateTime? StartedAt { get; set; }
        public DateTime? EndedAt { get; set; }
        public int Turns { get; set; }
        public int Rank { get; set; }

        public bool Done => Status == RaceStatus.Finished || Status == RaceStatus.Landed || Status == RaceStatus.Crashed || Status == RaceStatus.Disconnected;

        public Standing(string name, string id)
        {
            Name = name;
            Id = id;
            Status = RaceStatus.Joined;
            Turns = 0;
            Rank = 0;
        }

        /// <summary>
        /// Metres flown on the task: the legs up to the last turnpoint turned, all of them once
        /// finished.
        /// </summary>
        public double Distance(Flightplan flightplan)
        {
            if (Status == RaceStatus.Finished)
            {
                return flightplan.TaskDistance;
            }
            double distance = 0;
            for (int i = 0; i < Turns && i < flightplan.Legs.Count; i++)
            {
                distance += flightplan.Legs[i];
            }
            return distance;
        }

        /// <summary>
        /// Seconds from the task start to the finish or to the end of the flight.
        /// </summary>
        public double FlightSeconds(DateTime now)
        {
            if (StartedAt == null)
            {
                return 0;
            }
            return Math.Floor(((EndedAt ?? now) - StartedAt.Value).TotalSeconds);
        }
    }
}
