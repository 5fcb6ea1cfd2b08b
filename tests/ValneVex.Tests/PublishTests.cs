using Programsettings;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.Web;
using Xunit;

namespace ValneVex.Tests
{
    /// <summary>
    /// Server lists and the results site, fed by ServerItem through the web pool, with the web
    /// stand-in as the service and as the HTTP proxy.
    /// </summary>
    public class PublishTests : IDisposable
    {
        private readonly ServerFixture fixture = new ServerFixture();
        private readonly int port = ServerFixture.FreePort();
        private readonly Process webservices;
        /// <summary>
        /// The previous default proxy, which Dispose puts back.
        /// </summary>
        private readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

        public PublishTests()
        {
            webservices = ServerFixture.StartService("python3", string.Format("\"{0}\" {1}",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "webservices.py"), port));
            // Waits until the service answers, so no early request from the program is lost.
            ServerFixture.WaitFor(() => Get("/status").Length > 0);
            WebRequest.DefaultWebProxy = new WebProxy(string.Format("http://127.0.0.1:{0}", port));
            WebPool.Instance.Start(new Control());
        }

        public void Dispose()
        {
            WebPool.Instance.Stop();
            WebRequest.DefaultWebProxy = proxy;
            // Turns the results-site setting off again so later tests do not inherit it.
            Settings.Instance.User.UseCondorClub = false;
            webservices.Kill();
        }

        private string Get(string path)
        {
            try
            {
                // Proxy = null sends this request straight to the service, not through the default
                // proxy set in the constructor.
                return new WebClient { Proxy = null }.DownloadString(string.Format("http://127.0.0.1:{0}{1}", port, path));
            }
            catch (WebException)
            {
                // A failed request gives an empty string, so WaitFor conditions stay false instead
                // of throwing.
                return string.Empty;
            }
        }

        [Fact]
        public void AStartedTaskIsListedWithItsPilotsAndChatAndDeletedAtStop()
        {
            // The list id and its /list path use the server id, and publishing pilots and chat is
            // turned on so that Anna and her line appear.
            ServerlistSettings serverlist = new ServerlistSettings { Id = 90 + fixture.ServerSettings.Id, Displayname = "List",
                Location = string.Format("http://127.0.0.1:{0}/list{1}", port, fixture.ServerSettings.Id), PublishUsers = true, PublishTalk = true };
            Settings.Instance.User.Serverlists.Add(serverlist);
            // The list is added to the user settings and also linked to this server; the server
            // publishes to it once linked.
            fixture.ServerSettings.ServerlistIds.Add(serverlist.Id);
            ServerItem server = fixture.StartTask(fixture.Plan("Listed"));
            try
            {
                ServerFixture.WaitFor(() => Get("/status").Contains("\"servername\": \"Test server\""));
                fixture.PilotLine("Anna (1) connected.");
                fixture.PilotLine("Anna: hello list");
                ServerFixture.WaitFor(() => Get("/status").Contains("hello list"));
                string status = Get("/status");
                Assert.Contains("\"servername\": \"Test server\"", status);
                Assert.Contains("\"Anna\"", status);
                Assert.Contains("hello list", status);

                // After the stop, the listing must show an empty flights map.
                server.StopServer();
                ServerFixture.WaitFor(() => Get("/status").Contains("\"flights\": {}"));
                Assert.Contains("\"flights\": {}", Get("/status"));
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void AResultsSiteTaskGetsItsTicketAndItsResultsAreAccepted()
        {
            Settings.Instance.User.UseCondorClub = true;
            string plan = fixture.Plan("Club");
            TaskItem task = new TaskItem(plan, TaskItem.ADDTYPE.ValneVex);
            Get(string.Format("/addtask?idtask={0}&version={1}&crc={2}", task.TaskId, task.TaskVersion, task.Checksum));
            ServerItem server = fixture.StartTask(plan);
            try
            {
                ServerFixture.WaitFor(() => Get("/status").Contains("\"registrations\": [\n      {"));
                fixture.RunRace(server);
                ServerFixture.WaitFor(() => Get("/status").Contains("\"uploads\": [\n      {"));
                string status = Get("/status");
                Assert.Contains("\"results\": [", status);
                Assert.Contains("Finished,Anna", status);
                // The results were uploaded, include Anna's finish, and nothing was refused.
                Assert.Contains("\"refused\": []", status);
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void ATaskWithAnotherChecksumIsRefusedByTheResultsSite()
        {
            Settings.Instance.User.UseCondorClub = true;
            string plan = fixture.Plan("Changed");
            TaskItem task = new TaskItem(plan, TaskItem.ADDTYPE.ValneVex);
            // Registers a checksum different from the plan's own, so the program's check against
            // it must fail.
            Get(string.Format("/addtask?idtask={0}&version={1}&crc=0123456789abcdef0123456789abcdef", task.TaskId, task.TaskVersion));
            List<string> errors = new List<string>();
            ServerItem server = fixture.NewServerItem();
            server.OnError += (part, message, path, name) => errors.Add(message);
            ServerFixture.WaitFor(() => server.StateAfterFirstStartFinished);
            server.AddFlightplan(plan);
            // The server is started by hand instead of through StartTask, so the error handler is
            // attached before the start.
            server.FullStart(0);
            try
            {
                ServerFixture.WaitFor(() => errors.Count > 0);
                // The expected message is the language store's ErrorBadCRC text from the CTDB
                // section.
                Assert.Contains(LanguageSupport.LanguageAPI.Instance.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_CTDB, "ErrorBadCRC"), errors);
                Assert.Contains("\"registrations\": []", Get("/status"));
            }
            finally
            {
                server.UnloadServer();
            }
        }
    
        [Fact]
        public void TwoRacesInARowReachTheResultsSiteEachWithItsOwnTicket()
        {
            Settings.Instance.User.UseCondorClub = true;
            // As with the main form, the server's refresh and the web replies run on one window's thread.
            Control window = new Control();
            // CreateControl gives the window a handle; the server and the web pool then share it.
            window.CreateControl();
            WebPool.Instance.Start(window);
            ServerItem server = new ServerItem(fixture.ServerSettings, window);
            ServerFixture.WaitFor(() => server.StateAfterFirstStartFinished);
            foreach (string plan in new[] { fixture.Plan("First"), fixture.Plan("Second") })
            {
                TaskItem task = new TaskItem(plan, TaskItem.ADDTYPE.ValneVex);
                Get(string.Format("/addtask?idtask={0}&version={1}&crc={2}", task.TaskId, task.TaskVersion, task.Checksum));
                // Both plans are registered and added before the single full start.
                server.AddFlightplan(plan);
            }
            server.FullStart(0);
            try
            {
                fixture.PilotLine("Anna (1) connected.");
                for (int race = 1; race <= 2; race++)
                {
                    // Race n waits for plan n-1 to be running and for 2n-1 tickets on /status: one
                    // ticket before the first race and three before the second.
                    ServerFixture.WaitFor(() => server.FlightplanIsRunning(race - 1) && Regex.Matches(Get("/status"), "\"ticket\"").Count == race * 2 - 1);
                    fixture.PilotLine("Anna entered the game.");
                    server.SendText("/start");
                    fixture.PilotLine("Anna started task.");
                    fixture.PilotLine("Anna completed task.");
                    // Each race adds one upload carrying a serverid, so the count equals the race
                    // number.
                    ServerFixture.WaitFor(() => Regex.Matches(Get("/status"), "\"serverid\"").Count == race);
                }
                Assert.Contains("\"refused\": []", Get("/status"));
            }
            finally
            {
                server.UnloadServer();
            }
        }
    }
}
