/*
 * Tests the database and statistics using rows written through the program itself. Each test adds
 * a flightplan to a server, which writes the tasks row, then finds the task id with GetTaskId. It
 * writes races and results directly with AddRace and checks what the statistics, the best-results
 * query or the task history page report. Statistics are checked as differences from values read
 * before the inserts, because every test uses the same database.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValneVex.CDS;
using ValneVex.Database;
using ValneVex.Pages;
using Xunit;

namespace ValneVex.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets a fresh fixture.
        /// </summary>
        private readonly ServerFixture fixture = new ServerFixture();
        /// <summary>
        /// This single instance is shared by every test, and rows left by earlier tests stay in it.
        /// </summary>
        private readonly Database.Database database = Database.Database.Instance;

        /// <summary>
        /// Adds the flightplan to a server, as the server page does; the server records it in the
        /// tasks table.
        /// </summary>
        private TaskItem AddFlightplan(string filename)
        {
            // The server exists only to record the flightplan in the tasks table.
            ServerItem server = fixture.NewServerItem();
            try
            {
                Assert.True(server.AddFlightplan(filename));
            }
            finally
            {
                // Unloading in finally means a failed add still leaves no server loaded for the
                // next test.
                server.UnloadServer();
            }
            // A fresh TaskItem for the same file, which GetTaskId can match to the stored row.
            return new TaskItem(filename, TaskItem.ADDTYPE.ValneVex);
        }

        /// <summary>
        /// Writes one race that starts an hour before end, passing the number of results. It then
        /// writes one result row per tuple, with ranks 1, 2, … in argument order. It returns the
        /// race id so that log rows can be attached to the race.
        /// </summary>
        private long AddRace(long taskId, DateTime end, params (string player, string status, double distance, long seconds, double speed)[] results)
        {
            long raceId = database.AddRace(taskId, end.AddHours(-1), end, results.Length);
            int rank = 1;
            foreach (var r in results)
            {
                // The second name gets " (1)" appended, so "Anna" becomes "Anna (1)"; the CN, RN,
                // glider and trailing numbers are fixed.
                database.AddRaceResult(raceId, rank++, r.status, r.player, r.player + " (1)", "CN", "RN", "ASK 21", r.distance, r.seconds, r.speed, 0, 1000, 0, 0);
            }
            return raceId;
        }

        [Fact]
        public void AddingAFlightplanTwiceKeepsOneTaskRowThatGetTaskIdFinds()
        {
            string plan = fixture.Plan("Twice");
            // Before the plan is added, no row matches and GetTaskId answers -1.
            Assert.Equal(-1, database.GetTaskId(new TaskItem(plan, TaskItem.ADDTYPE.ValneVex)));
            AddFlightplan(plan);
            TaskItem task = AddFlightplan(plan);
            long taskId = database.GetTaskId(task);
            Assert.True(taskId > 0);
            // Adding the same plan twice must still leave exactly one row with the display name
            // 'Twice'.
            Assert.Equal(1, database.Query("select count(*) as n from tasks where displayname = 'Twice'", null).Rows[0].Field<long>("n"));
        }

        [Fact]
        public void StatisticsCountTodayAndTotal()
        {
            Statistics statistics = new Statistics();
            // Baselines are read before inserting, so the checks hold whatever the shared database
            // already contains.
            long racesToday = statistics.GetDSHRaceCount(true), races = statistics.GetDSHRaceCount(false);
            long usersToday = statistics.GetDSHUserCount(false, true), finishedToday = statistics.GetDSHUserCount(true, true);
            double kmToday = statistics.GetDSHFlownKM(true), km = statistics.GetDSHFlownKM(false);

            TaskItem task = AddFlightplan(fixture.Plan("Statistics"));
            long taskId = database.GetTaskId(task);
            // Today's race adds two pilots, one of them finished, and 50000 + 20000 m = 70 km.
            AddRace(taskId, DateTime.UtcNow, ("Anna", "Finished", 50000, 3600, 13.9), ("Bert", "Landed", 20000, 1800, 11.1));
            // This race ends three days back, so it adds 40 km only to the totals: 110 km and two
            // races in all.
            AddRace(taskId, DateTime.UtcNow.AddDays(-3), ("Anna", "Finished", 40000, 3000, 13.3));

            Assert.Equal(racesToday + 1, statistics.GetDSHRaceCount(true));
            Assert.Equal(races + 2, statistics.GetDSHRaceCount(false));
            Assert.Equal(usersToday + 2, statistics.GetDSHUserCount(false, true));
            Assert.Equal(finishedToday + 1, statistics.GetDSHUserCount(true, true));
            Assert.Equal(kmToday + 70, statistics.GetDSHFlownKM(true), 3);
            Assert.Equal(km + 110, statistics.GetDSHFlownKM(false), 3);
            // The task has three result rows, two of them finished.
            Assert.Equal(3, statistics.GetUserFlightCount(taskId, false));
            Assert.Equal(2, statistics.GetUserFlightCount(taskId, true));
            // 3300 s is (3600 + 3000) / 2, the average of the two finished flights; the landed
            // 1800 s flight is left out.
            Assert.Equal(TimeSpan.FromSeconds(3300), statistics.GetAverageTime(taskId));
        }

        [Fact]
        public void BestResultsKeepEachPilotsFastestFinish()
        {
            TaskItem task = AddFlightplan(fixture.Plan("Best"));
            long taskId = database.GetTaskId(task);
            AddRace(taskId, DateTime.UtcNow.AddDays(-1), ("Anna", "Finished", 50000, 4000, 12.5), ("Bert", "Finished", 50000, 3000, 16.6));
            // Anna finishes in 4000 s and then 3500 s, Bert in 3000 s, and Carl only lands.
            AddRace(taskId, DateTime.UtcNow, ("Anna", "Finished", 50000, 3500, 14.2), ("Carl", "Landed", 10000, 900, 11.1));

            var best = database.GetBestResultsWithTaskId(taskId);
            // Each pilot keeps only the fastest finish, ordered by time; Carl has no finish and is
            // not listed.
            Assert.Equal(new[] { "Bert", "Anna" }, best.Select(b => b.Player));
            Assert.Equal(TimeSpan.FromSeconds(3500).ToString(), best[1].Time);
        }

        [Fact]
        public void TaskHistoryShowsFlightsRecordsResultsAndServerLog()
        {
            TaskItem task = AddFlightplan(fixture.Plan("History"));
            long taskId = database.GetTaskId(task);
            long raceId = AddRace(taskId, DateTime.UtcNow, ("Anna", "Finished", 50000, 3600, 13.9), ("Bert", "Landed", 20000, 1800, 11.1));
            // The log text is two lines, each a data-type number, a bar, and a value: the user
            // name and the user id.
            database.AddServerLog(raceId, DateTime.UtcNow, (int)EventDeclaration.EventType.UserConnected,
                string.Format("{0}|Anna\r\n{1}|7", (int)DataDeclaration.TypeOfData.User1, (int)DataDeclaration.TypeOfData.UserId));

            TaskHistoryPage page = new TaskHistoryPage(task);
            Form form = new Form();
            form.Controls.Add(page);
            // The page is hosted in a shown form, as it is in the program, before its lists are
            // read.
            form.Show();
            ListView flights = (ListView)page.Controls.Find("listViewFlights", true)[0];
            ListView records = (ListView)page.Controls.Find("listViewRecords", true)[0];
            ListView results = (ListView)page.Controls.Find("listViewResults", true)[0];
            Assert.Single(flights.Items);
            flights.Items[0].Selected = true;
            // DoEvents processes the window messages queued by the selection, so the lists are
            // read after they have been handled.
            Application.DoEvents();
            Assert.Equal(new[] { "Anna" }, records.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The third column holds the pilot name, listed in rank order.
            Assert.Equal(new[] { "Anna", "Bert" }, results.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            Assert.Contains("Anna", page.Controls.Find("textBoxServerLog", true)[0].Text);
            // No task chosen: the lists and the statistics are empty.
            ((ComboBox)page.Controls.Find("comboBoxTasks", true)[0]).SelectedIndex = -1;
            // Clearing the task choice must empty the flights list and reset the pilot count to
            // "0".
            Assert.Empty(flights.Items);
            Assert.Equal("0", page.Controls.Find("labelPilotCountValue", true)[0].Text);
            form.Close();
        }
    }
}
