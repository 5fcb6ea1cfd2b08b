/*
 * Checks what is left behind after a race on a running task: rows in the races, raceresults and
 * serverlog tables of the shared Database singleton, a log file, a copied result file, and a
 * result sent by mail or FTP. Each test changes fixture.ServerSettings before StartTask. It then
 * lets fixture.RunRace play a race with the pilots Anna and Bert, and reads the outcome back by
 * the race id it returns. The mail and FTP receivers run as separate python3 processes on a free
 * local port. Every test unloads its ServerItem in a finally block, and the two service tests then
 * kill their process.
 */
using Programsettings;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ValneVex.CDS;
using ValneVex.Email;
using ValneVex.FTP;
using Xunit;

namespace ValneVex.Tests
{
    /// <summary>
    /// What ServerItem keeps and sends when a race on the stand-in server ends.
    /// </summary>
    public class RaceResultTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for every test, so each test gets a fresh
        /// fixture and settings object.
        /// </summary>
        private readonly ServerFixture fixture = new ServerFixture();

        private static DataTable Query(string sql, long raceId)
        {
            return Database.Database.Instance.Query(sql, new System.Collections.Generic.List<SQLiteParameter> { new SQLiteParameter("raceid", raceId) });
        }

        [Fact]
        public void RaceAndResultsAreStoredAndTheResultFileCopied()
        {
            // Result copies go to a copies subfolder. The assertion below expects exactly one .csv
            // file there, so the <RaceResultFilename> placeholder has to turn into the result
            // file's name.
            fixture.ServerSettings.CopyRaceResult = true;
            fixture.ServerSettings.RaceResultCopyFilename = Path.Combine(fixture.PlanFolder, "copies", "<RaceResultFilename>");
            ServerItem server = fixture.StartTask(fixture.Plan("Race"));
            try
            {
                // RunRace returns the rowid of the race in the races table, and every query below
                // filters on it.
                long raceId = fixture.RunRace(server);

                DataTable race = Query("select users, taskid from races where rowid = @raceid", raceId);
                // Both pilots of the race are counted in users, which SQLite hands back as a long.
                Assert.Equal(2, race.Rows[0].Field<long>("users"));
                DataTable results = Query("select player, status from raceresults where raceid = @raceid order by rank", raceId);
                // Ordered by rank, Anna finished and comes first, and Bert only landed and comes
                // second. Each row is compared as "player:status".
                Assert.Equal(new[] { "Anna:Finished", "Bert:Landed" }, results.Rows.Cast<DataRow>().Select(r => r.Field<string>("player") + ":" + r.Field<string>("status")));
                // Assert.Single fails both when the copy is missing and when more than one .csv
                // file was written.
                Assert.Single(Directory.GetFiles(Path.Combine(fixture.PlanFolder, "copies"), "*.csv"));
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void ServerLogRowsAndLogFileHoldTheRacesEvents()
        {
            fixture.ServerSettings.SaveLogs = true;
            // With SaveLogs and LiveSave both on, the race's events go to serverlog rows and also
            // to files in LogDirectory.
            fixture.ServerSettings.LiveSave = true;
            fixture.ServerSettings.LogDirectory = Path.Combine(fixture.PlanFolder, "logs");
            ServerItem server = fixture.StartTask(fixture.Plan("Logged"));
            try
            {
                long raceId = fixture.RunRace(server);

                DataTable log = Query("select eventtype, dataresult from serverlog where raceid = @raceid", raceId);
                // eventtype is stored as an integer, so the enum is cast to long before comparing.
                Assert.Contains(log.Rows.Cast<DataRow>(), r => r.Field<long>("eventtype") == (long)EventDeclaration.EventType.ServerStarted);
                // dataresult holds CRLF-separated lines of the form "code|value". The match needs
                // a line whose code is the integer of TypeOfData.User1 and whose value is Anna.
                Assert.Contains(log.Rows.Cast<DataRow>(), r => r.Field<long>("eventtype") == (long)EventDeclaration.EventType.UserCompletedTask
                    && r.Field<string>("dataresult").Split(new[] { "\r\n" }, System.StringSplitOptions.None).Contains(string.Format("{0}|Anna", (int)DataDeclaration.TypeOfData.User1)));
                // Written as it goes: the race's file begins with the start of its plan; the next plan has a file of its own.
                string logFile = Directory.GetFiles(fixture.ServerSettings.LogDirectory).OrderBy(f => f).First();
                // The plan shows up in the log under the name it gets in the server folder, which
                // is ValneVex_ in front of the plan's name.
                Assert.Contains("ValneVex_Logged.fpl", File.ReadAllText(logFile));
                Assert.Contains("Anna", File.ReadAllText(logFile));
                Assert.Contains("Bert", File.ReadAllText(logFile));
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void EachRaceIsStoredUnderThePlanThatRanWhenTheListComesRoundAgain()
        {
            // The list is built by hand here rather than through StartTask, since two plans are
            // needed. AddFlightplan is called only once the first start check has finished.
            ServerItem server = fixture.NewServerItem();
            ServerFixture.WaitFor(() => server.StateAfterFirstStartFinished);
            server.AddFlightplan(fixture.Plan("Alpha"));
            server.AddFlightplan(fixture.Plan("Beta"));
            server.FullStart(0);
            try
            {
                ServerFixture.WaitFor(() => server.State == ServerState.TaskRunning);
                // Three races over two plans make the list come round: race 1 runs Alpha, race 2
                // runs Beta and race 3 runs Alpha again, after which the server has moved on to
                // Beta.
                for (int race = 0; race < 3; race++)
                {
                    fixture.RunRace(server);
                }

                // Index 1 is Beta, the plan that follows the third race.
                Assert.True(server.FlightplanIsRunning(1));
                // The LIKE on the plan folder keeps out races stored for other tests' plans in the
                // shared database. Ordering by rowid gives the order in which the races were
                // stored.
                DataTable races = Database.Database.Instance.Query("select t.displayname from races r join tasks t on t.rowid = r.taskid where t.filename like @folder order by r.rowid",
                    new System.Collections.Generic.List<SQLiteParameter> { new SQLiteParameter("folder", fixture.PlanFolder + "%") });
                Assert.Equal(new[] { "Alpha", "Beta", "Alpha" }, races.Rows.Cast<DataRow>().Select(r => r.Field<string>("displayname")));
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void ResultFileIsMailedToTheRecipients()
        {
            string mails = TestEnvironment.NewFolder();
            int port = ServerFixture.FreePort();
            // The script gets its port, the folder it writes each received mail into, and the
            // login it expects.
            Process smtp = ServerFixture.StartService("/usr/bin/python3", string.Format("\"{0}\" {1} \"{2}\" valnevex secret",
                Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "smtp.py"), port, mails));
            // The SMTP settings belong to the global user settings, not to ServerSettings, so they
            // are set on Settings.Instance.
            SMTPServerItem smtpServer = Settings.Instance.User.SMTPServer;
            smtpServer.Host = "127.0.0.1";
            smtpServer.Port = port;
            smtpServer.Email.Address = "server@example.org";
            smtpServer.Login.SetUsername("valnevex");
            smtpServer.Login.SetPassword("secret");
            fixture.ServerSettings.UploadRaceResults = true;
            fixture.ServerSettings.UploadToEmail = true;
            fixture.ServerSettings.UploadEmailItem.Subject = "Race";
            fixture.ServerSettings.UploadEmailItem.Recipients.Add(new EmailAddress { Name = "Judge", Address = "judge@example.org" });
            ServerItem server = fixture.StartTask(fixture.Plan("Mailed"));
            try
            {
                // Waiting for the port before the race keeps the sending from starting before the
                // receiver listens.
                ServerFixture.WaitForPort(port);
                fixture.RunRace(server);
                // Sending happens after the race, so the test waits for a file before reading it.
                // Single then demands exactly one mail.
                ServerFixture.WaitFor(() => Directory.GetFiles(mails).Length > 0);
                string mail = File.ReadAllText(Directory.GetFiles(mails).Single());
                Assert.Contains("judge@example.org", mail);
                // The attachment's name must start with ValneVex_ and the plan's name; the rest of
                // the name is not checked.
                Assert.Contains("filename=ValneVex_Mailed_", mail);
            }
            finally
            {
                server.UnloadServer();
                smtp.Kill();
            }
        }

        [Fact]
        public void ResultFileArrivesOnTheFtpServer()
        {
            string ftpFolder = TestEnvironment.NewFolder();
            int port = ServerFixture.FreePort();
            // pyftpdlib serves ftpFolder to the given user with write access (-w), so an upload
            // lands as a file in that folder.
            Process ftp = ServerFixture.StartService("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -u valnevex -P secret -d \"{1}\" -w", port, ftpFolder));
            // The entry's id is derived from the fixture's settings id, and it is what
            // UploadFTPServerId points to below.
            FTPServerItem ftpServer = new FTPServerItem { Id = 70 + fixture.ServerSettings.Id, Name = "Results", Host = "127.0.0.1", Port = port, Passive = true };
            ftpServer.Login.SetUsername("valnevex");
            ftpServer.Login.SetPassword("secret");
            Settings.Instance.User.FTPServers.Add(ftpServer);
            fixture.ServerSettings.UploadRaceResults = true;
            fixture.ServerSettings.UploadToFTP = true;
            fixture.ServerSettings.UploadFTPServerId = ftpServer.Id;
            fixture.ServerSettings.UploadFTPServerDirectory = "/";
            ServerItem server = fixture.StartTask(fixture.Plan("Uploaded"));
            try
            {
                ServerFixture.WaitForPort(port);
                fixture.RunRace(server);
                // The wait looks for Anna in the file's text rather than for any .csv file, so a
                // file whose upload is still under way does not end the wait.
                ServerFixture.WaitFor(() => Directory.GetFiles(ftpFolder, "*.csv").Any(f => File.ReadAllText(f).Contains("Anna")));
                Assert.Contains("Anna", File.ReadAllText(Directory.GetFiles(ftpFolder, "*.csv").Single()));
            }
            finally
            {
                server.UnloadServer();
                ftp.Kill();
            }
        }
    }
}
