/*
 * Reads summary figures from the races and raceresults tables through the shared Database:
 * per-task counts, distance, average time and average speed, plus overall and today-only dashboard
 * counts. Each method picks one SQL text, runs it through database.Query and reads the first row.
 * It returns 0 when there is no row or the value is NULL, as sum() gives over no rows. The
 * averages call GetUserFlightCount first and query the sums only when there is at least one
 * finished flight, so they never divide by zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using static ValneVex.Common.ConvertTools;

namespace ValneVex.Database
{
    public class Statistics
    {
        private readonly Database database = Database.Instance;

        #region user flight count
        /// <summary>
        /// Without the finished filter, the count is the sum of the races.users column, not a count
        /// of result rows. With it, each finished result row of the task counts once, whatever the
        /// case of its status text.
        /// </summary>
        private static readonly string SQL_USER_FLIGHT_COUNT = "select sum(users) as usercount from races where taskid = @taskid";
        private static readonly string SQL_USER_FINISHED_FLIGHT_COUNT = "select count(*) as usercount from races a, raceresults b where a.rowid = b.raceid and lower(b.status) = 'finished' and a.taskid = @taskid";
        #endregion

        #region distance
        /// <summary>
        /// Joins each race to its results, drops rows whose distance is -1 or lower, and divides
        /// the sum by 1000.
        /// </summary>
        private static readonly string SQL_DISTANCE_FLIGHT = "select sum(distance) / 1000  as distance from races a, raceresults b where a.rowid = b.raceid and distance > -1 and a.taskid = @taskid";
        #endregion

        #region sum flightime
        private static readonly string SQL_SUM_FLIGHTTIME = "select sum(flighttime) as sumflighttime from races a, raceresults b where a.rowid = b.raceid and lower(b.status) = 'finished' and a.taskid = @taskid";
        #endregion

        #region sum speed
        private static readonly string SQL_SUM_SPEED = "select sum(Speed) as sumspeed from races a, raceresults b where a.rowid = b.raceid and lower(b.status) = 'finished' and a.taskid = @taskid";
        #endregion

        #region DSH user count
        private const string SQL_FINSIHED_USER_COUNT = "select count(player) as anzahl from raceresults where lower(status) = 'finished'";
        private const string SQL_USER_COUNT = "select count(player) as anzahl from raceresults";
        /// <summary>
        /// "Today" means the race's endtime falls on the same date as SQLite's 'now', which is UTC.
        /// </summary>
        private const string SQL_FINISHED_USER_TODAY_COUNT = "select count(player) as anzahl" +
                                                                    " from raceresults" +
                                                                    " where lower(status) = 'finished'" +
                                                                    " and raceid in (select rowid as anzahl from races where strftime('%Y-%m-%d', endtime) = strftime('%Y-%m-%d', 'now'))";
        private const string SQL_USER_TODAY_COUNT = "select count(player) as anzahl" +
                                               " from raceresults" +
                                               " where raceid in (select rowid as anzahl from races where strftime('%Y-%m-%d', endtime) = strftime('%Y-%m-%d', 'now'))";
        #endregion

        #region DSH race count

        private const string SQL_RACE_COUNT = "select count(*) as anzahl from races";
        private const string SQL_RACE_TODAY_COUNT = "select count(*) as anzahl from races where strftime('%Y-%m-%d', endtime) = strftime('%Y-%m-%d', 'now')";
        #endregion

        #region DSH most user on server
        /// <summary>
        /// Counts distinct playerfull values per race and keeps the largest count; limit 0, 1 and
        /// limit 1 both return only the top row.
        /// </summary>
        private const string SQL_MOST_USER_ON_SERVER = "select count(distinct playerfull) as anzahl" +
                                                       " from raceresults" +
                                                       " group by raceid" +
                                                       " order by 1 desc" +
                                                       " limit 0, 1";
        private const string SQL_MOST_USER_ON_SERVER_TODAY = "select count(distinct playerfull) as anzahl" +
                                                                             " from raceresults" +
                                                                             " where raceid in (select rowid as anzahl from races where strftime('%Y-%m-%d', endtime) = strftime('%Y-%m-%d', 'now'))" +
                                                                             " group by raceid" +
                                                                             " order by 1 desc" +
                                                                             " limit 1";
        #endregion

        #region DSH flown km
        private const string SQL_FLOWN_KM = "select sum(distance) / 1000  as distance from raceresults where distance > -1";
        private const string SQL_FLOWN_KM_TODAY = "select sum(distance) / 1000  as distance from raceresults where distance > -1 and raceid in (select rowid as anzahl from races where strftime('%Y-%m-%d', endtime) = strftime('%Y-%m-%d', 'now'))";
        #endregion

        public Statistics()
        {
        }

        public long GetUserFlightCount(long taskId, bool onlyFinished)
        {
            List<SQLiteParameter> Parameters = new List<SQLiteParameter>()
            {
                new SQLiteParameter("taskid", taskId) 
            };

            DataTable Cnt = database.Query(onlyFinished ? SQL_USER_FINISHED_FLIGHT_COUNT : SQL_USER_FLIGHT_COUNT, Parameters);
            return Cnt.Rows.Count > 0 && !Cnt.Rows[0].IsNull(0) ? Cnt.Rows[0].Field<long>("usercount") : 0;
        }

        public double GetDistance(long taskId)
        {
            List<SQLiteParameter> Parameters = new List<SQLiteParameter>()
            {
                new SQLiteParameter("taskid", taskId)
            };

            DataTable Dist = database.Query(SQL_DISTANCE_FLIGHT, Parameters);
            // Field<double> needs a real; distance is a real column, so sum() / 1000 is a real
            // too.
            return Dist.Rows.Count > 0 && !Dist.Rows[0].IsNull(0) ? Dist.Rows[0].Field<double>("distance") : 0.0;
        }

        /// <summary>
        /// Sums the flighttime of finished flights, divides by their count and reads the result as
        /// seconds: 3 finished flights totalling 3600 give 1200 seconds. The division is on longs
        /// before FromSeconds, so a total of 1000 over 3 flights gives 333.
        /// </summary>
        public TimeSpan GetAverageTime(long taskId)
        {
            long Count = GetUserFlightCount(taskId, true);
            TimeSpan AverageTime = new TimeSpan(0, 0, 0);

            if (Count > 0)
            {
                List<SQLiteParameter> Parameters = new List<SQLiteParameter>()
                {
                    new SQLiteParameter("taskid", taskId)
                };

                DataTable FlightTime = database.Query(SQL_SUM_FLIGHTTIME, Parameters);
                AverageTime = TimeSpan.FromSeconds((FlightTime.Rows.Count > 0 && !FlightTime.Rows[0].IsNull(0) ? FlightTime.Rows[0].Field<long>("sumflighttime") : 0) / Count);
            }

            return AverageTime;
        }

        /// <summary>
        /// Runs only when taskId is 0 or more. The summed speed goes through
        /// ConvertToRaceResultValue with Unit.KmH, is divided by the finished count and is rounded
        /// to one decimal, so a converted sum of 301.0 over 3 flights gives 100.3.
        /// </summary>
        public double GetAverageSpeed(long taskId)
        {
            double result = 0.0;
            if (taskId > -1)
            {
                long Count = GetUserFlightCount(taskId, true);
                if (Count > 0)
                {
                    List<SQLiteParameter> Parameters = new List<SQLiteParameter>()
                    {
                        new SQLiteParameter("taskid", taskId)
                    };

                    DataTable Speed = database.Query(SQL_SUM_SPEED, Parameters);
                    result = Math.Round(ConvertToRaceResultValue(Speed.Rows.Count > 0 && !Speed.Rows[0].IsNull(0) ? Speed.Rows[0].Field<double>("sumspeed") : 0.0, Unit.KmH) / Count, 1);
                }
            }
            return result;
        }

        public long GetDSHUserCount(bool onlyFinished, bool today)
        {
            // The nested choice maps the two flags to four queries: finished and today, finished
            // only, today only, or all result rows.
            DataTable Cnt = database.Query(onlyFinished ? today ? SQL_FINISHED_USER_TODAY_COUNT : SQL_FINSIHED_USER_COUNT : today ? SQL_USER_TODAY_COUNT : SQL_USER_COUNT, null);
            return Cnt.Rows.Count > 0 && !Cnt.Rows[0].IsNull(0) ? Cnt.Rows[0].Field<long>("anzahl") : 0;
        }

        /// <summary>
        /// Counts rows in races, either all of them or only those that ended today.
        /// </summary>
        public long GetDSHRaceCount(bool today)
        {
            DataTable Cnt = database.Query(today ? SQL_RACE_TODAY_COUNT : SQL_RACE_COUNT, null);
            return Cnt.Rows.Count > 0 && !Cnt.Rows[0].IsNull(0) ? Cnt.Rows[0].Field<long>("anzahl") : 0;
        }

        public long GetDSHMostUserOnServer(bool today)
        {
            DataTable Cnt = database.Query(today ? SQL_MOST_USER_ON_SERVER_TODAY : SQL_MOST_USER_ON_SERVER, null);
            return Cnt.Rows.Count > 0 && !Cnt.Rows[0].IsNull(0) ? Cnt.Rows[0].Field<long>("anzahl") : 0;
        }

        /// <summary>
        /// Sums raceresults distances above -1 and divides by 1000, over all races or over today's
        /// only.
        /// </summary>
        public double GetDSHFlownKM(bool today)
        {
            DataTable Dist = database.Query(today ? SQL_FLOWN_KM_TODAY : SQL_FLOWN_KM, null);
            return Dist.Rows.Count > 0 && !Dist.Rows[0].IsNull(0) ? Dist.Rows[0].Field<double>("distance") : 0.0;
        }
    }
}
