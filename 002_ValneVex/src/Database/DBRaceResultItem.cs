/*
 * Carries one race result as plain values: text fields for player, CN, RN, plane, time and
 * penalty, plus the numeric id of the race it belongs to, all set by the constructor.
 */
namespace ValneVex.Database
{
    public class DBRaceResultItem
    {
        public string Player { get; set; }
        public string CN { get; set; }
        public string RN { get; set; }
        public string Plane { get; set; }
        public string Time { get; set; }
        public string Penalty { get; set; }
        public long RaceId { get; set; }

        public DBRaceResultItem(string player, string cn, string rn, string plane, string time, string penalty, long raceId)
        {
            this.Player = player;
            this.CN = cn;
            this.RN = rn;
            this.Plane = plane;
            this.Time = time;
            this.Penalty = penalty;
            this.RaceId = raceId;
        }
    }
}
