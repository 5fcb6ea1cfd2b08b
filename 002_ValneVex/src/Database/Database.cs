using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using ValneVex.CDS;
using ValneVex.Common;

namespace ValneVex.Database
{
    /// <summary>
    /// SQLite file in the user's config folder with the tasks, races, raceresults and serverlog
    /// tables. The tables keep SQLite's implicit rowid, which the queries read as the id.
    /// Query works with and without OpenConnection: without an open connection every call opens
    /// one for itself and closes it again.
    /// </summary>
    public class Database
    {
        public const string DATABASE_FILENAME = "ValneVex.db";

        private const string DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss";

        private const string SQL_CREATE_TASKS = "create table if not exists tasks (displayname text, filename text, taskname text, fpltaskid text, taskversion text, checksum text)";
        private const string SQL_CREATE_RACES = "create table if not exists races (taskid integer, starttime text, endtime text, users integer)";
        private const string SQL_CREATE_RACERESULTS = "create table if not exists raceresults (raceid integer, rank integer, status text, player text, playerfull text, cn text, rn text, plane text, distance real, flighttime integer, speed real, penalty real, score real, teamscore real, team integer)";
        private const string SQL_CREATE_SERVERLOG = "create table if not exists serverlog (raceid integer, datetime integer, eventtype integer, dataresult text)";

        /// <summary>
        /// A flightplan is the same task when its name and its content (checksum) are the same,
        /// wherever the file lies. "is" also matches a missing checksum.
        /// </summary>
        private const string SQL_GET_TASK_ID = "select rowid from tasks where displayname = @displayname and checksum is @checksum order by rowid limit 1";
        private const string SQL_ADD_TASK = "insert into tasks (displayname, filename, taskname, fpltaskid, taskversion, checksum) values (@displayname, @filename, @taskname, @fpltaskid, @taskversion, @checksum)";
        private const string SQL_ADD_RACE = "insert into races (taskid, starttime, endtime, users) values (@taskid, @starttime, @endtime, @users)";
        private const string SQL_ADD_RACERESULT = "insert into raceresults (raceid, rank, status, player, playerfull, cn, rn, plane, distance, flighttime, speed, penalty, score, teamscore, team) values (@raceid, @rank, @status, @player, @playerfull, @cn, @rn, @plane, @distance, @flighttime, @speed, @penalty, @score, @teamscore, @team)";
        private const string SQL_ADD_SERVERLOG = "insert into serverlog (raceid, datetime, eventtype, dataresult) values (@raceid, @datetime, @eventtype, @dataresult)";
        /// <summary>
        /// Finished results of all races of a task, fastest first.
        /// </summary>
        private const string SQL_GET_FINISHED_RESULTS = "select b.player, b.cn, b.rn, b.plane, b.flighttime, b.penalty, b.raceid from races a, raceresults b where a.rowid = b.raceid and lower(b.status) = 'finished' and a.taskid = @taskid order by b.flighttime, b.penalty, b.raceid";

        private static Database instance;
        private readonly object lockObject = new object();
        private readonly string connectionString;
        private SQLiteConnection connection;

        public static Database Instance => instance ?? (instance = new Database());

        private Database()
        {
            string path = HelperFunctions.GetUserConfigPath();
            Directory.CreateDirectory(path);
            connectionString = new SQLiteConnectionStringBuilder { DataSource = Path.Combine(path, DATABASE_FILENAME) }.ConnectionString;

            // The file is created by the first open.
            Execute(SQL_CREATE_TASKS, null);
            Execute(SQL_CREATE_RACES, null);
            Execute(SQL_CREATE_RACERESULTS, null);
            Execute(SQL_CREATE_SERVERLOG, null);
        }

        #region Connection
        /// <summary>
        /// Keeps one connection open until CloseConnection; opening again while open does nothing.
        /// </summary>
        public void OpenConnection()
        {
            lock (lockObject)
            {
                if (connection == null)
                {
                    connection = new SQLiteConnection(connectionString);
                    connection.Open();
                }
            }
        }

        public void CloseConnection()
        {
            lock (lockObject)
            {
                if (connection != null)
                {
                    connection.Close();
                    connection.Dispose();
                    connection = null;
                }
            }
        }
        #endregion

        #region Query
        /// <summary>
        /// Runs a select and returns its rows. Parameter names are given without '@' and the list
        /// may be null.
        /// </summary>
        public DataTable Query(string sql, List<SQLiteParameter> parameters)
        {
            return Run(sql, parameters, command =>
            {
                DataTable dataTable = new DataTable();
                using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(command))
                {
                    adapter.Fill(dataTable);
                }
                return dataTable;
            });
        }

        /// <summary>
        /// Runs a statement without rows and returns the rowid of the last inserted row.
        /// </summary>
        private long Execute(string sql, List<SQLiteParameter> parameters)
        {
            return Run(sql, parameters, command =>
            {
                command.ExecuteNonQuery();
                return connection.LastInsertRowId;
            });
        }

        /// <summary>
        /// Runs the command on the open connection, or on one opened and closed for this call.
        /// </summary>
        private T Run<T>(string sql, List<SQLiteParameter> parameters, Func<SQLiteCommand, T> run)
        {
            lock (lockObject)
            {
                bool ownConnection = connection == null;
                if (ownConnection)
                {
                    OpenConnection();
                }
                try
                {
                    using (SQLiteCommand command = CreateCommand(sql, parameters))
                    {
                        return run(command);
                    }
                }
                finally
                {
                    if (ownConnection)
                    {
                        CloseConnection();
                    }
                }
            }
        }

        private SQLiteCommand CreateCommand(string sql, List<SQLiteParameter> parameters)
        {
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            if (parameters != null)
            {
                foreach (SQLiteParameter parameter in parameters)
                {
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
        #endregion

        #region Tasks
        /// <summary>
        /// Returns the rowid of the task, or -1 when it is not in the table.
        /// </summary>
        public long GetTaskId(TaskItem taskItem)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>
            {
                new SQLiteParameter("displayname", taskItem.Displayname),
                new SQLiteParameter("checksum", taskItem.Checksum)
            };
            DataTable dataTable = Query(SQL_GET_TASK_ID, parameters);
            return dataTable.Rows.Count > 0 ? dataTable.Rows[0].Field<long>("rowid") : -1;
        }

        /// <summary>
        /// Records a flightplan once; a plan that is already in the table is not added again.
        /// </summary>
        public void AddTask(TaskItem taskItem)
        {
            lock (lockObject)
            {
                if (GetTaskId(taskItem) == -1)
                {
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>
                    {
                        new SQLiteParameter("displayname", taskItem.Displayname),
                        new SQLiteParameter("filename", taskItem.Filename),
                        new SQLiteParameter("taskname", taskItem.TaskName),
                        new SQLiteParameter("fpltaskid", taskItem.TaskId),
                        new SQLiteParameter("taskversion", taskItem.TaskVersion),
                        new SQLiteParameter("checksum", taskItem.Checksum)
                    };
                    Execute(SQL_ADD_TASK, parameters);
                }
            }
        }

        /// <summary>
        /// The best finished result of each pilot over all races of the task, fastest first.
        /// Time is the flight time as h:mm:ss text, Penalty the penalty rounded to whole numbers,
        /// as the race result list shows them.
        /// </summary>
        public List<DBRaceResultItem> GetBestResultsWithTaskId(long taskId)
        {
            List<DBRaceResultItem> results = new List<DBRaceResultItem>();
            List<SQLiteParameter> parameters = new List<SQLiteParameter>
            {
                new SQLiteParameter("taskid", taskId)
            };
            DataTable dataTable = Query(SQL_GET_FINISHED_RESULTS, parameters);
            // The rows come fastest first, so the first row of a pilot is the best one.
            HashSet<string> players = new HashSet<string>();
            foreach (DataRow row in dataTable.Rows)
            {
                string player = row.Field<string>("player");
                if (players.Add((player ?? string.Empty).ToLower()))
                {
                    results.Add(new DBRaceResultItem(player,
                        row.Field<string>("cn"),
                        row.Field<string>("rn"),
                        row.Field<string>("plane"),
                        TimeSpan.FromSeconds(row.Field<long>("flighttime")).ToString(),
                        Math.Round(row.Field<double>("penalty"), 0).ToString(),
                        row.Field<long>("raceid")));
                }
            }
            return results;
        }
        #endregion

        #region Races
        /// <summary>
        /// Records a race of a task and returns its rowid. Start and end are stored in UTC as
        /// 'yyyy-MM-dd HH:mm:ss'.
        /// </summary>
        public long AddRace(long taskId, DateTime start, DateTime end, int users)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>
            {
                new SQLiteParameter("taskid", taskId),
                new SQLiteParameter("starttime", start.ToUniversalTime().ToString(DATETIME_FORMAT, CultureInfo.InvariantCulture)),
                new SQLiteParameter("endtime", end.ToUniversalTime().ToString(DATETIME_FORMAT, CultureInfo.InvariantCulture)),
                new SQLiteParameter("users", users)
            };
            return Execute(SQL_ADD_RACE, parameters);
        }

        /// <summary>
        /// Records one pilot's result of a race. Distance in metres (-1 when unknown), flight time
        /// in seconds, speed in m/s; status "finished" marks a finisher.
        /// </summary>
        public void AddRaceResult(long raceId, int rank, string status, string player, string playerFull, string cn, string rn, string plane, double distance, long flightTime, double speed, double penalty, double score, double teamScore, int team)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>
            {
                new SQLiteParameter("raceid", raceId),
                new SQLiteParameter("rank", rank),
                new SQLiteParameter("status", status),
                new SQLiteParameter("player", player),
                new SQLiteParameter("playerfull", playerFull),
                new SQLiteParameter("cn", cn),
                new SQLiteParameter("rn", rn),
                new SQLiteParameter("plane", plane),
                new SQLiteParameter("distance", distance),
                new SQLiteParameter("flighttime", flightTime),
                new SQLiteParameter("speed", speed),
                new SQLiteParameter("penalty", penalty),
                new SQLiteParameter("score", score),
                new SQLiteParameter("teamscore", teamScore),
                new SQLiteParameter("team", team)
            };
            Execute(SQL_ADD_RACERESULT, parameters);
        }

        /// <summary>
        /// Records one server event of a race. The time is stored as a Windows file time (UTC),
        /// dataResult as lines "&lt;(int)DataDeclaration.TypeOfData&gt;|&lt;text&gt;" joined by "\r\n".
        /// </summary>
        public void AddServerLog(long raceId, DateTime time, int eventType, string dataResult)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>
            {
                new SQLiteParameter("raceid", raceId),
                new SQLiteParameter("datetime", time.ToFileTimeUtc()),
                new SQLiteParameter("eventtype", eventType),
                new SQLiteParameter("dataresult", dataResult)
            };
            Execute(SQL_ADD_SERVERLOG, parameters);
        }
        #endregion
    }
}
