/*
 * Drives ServerItem through start, chat, kicks, stop and the takeover of a server that is already
 * running. The tests also check the files it writes into and removes from the server folder. Pilot
 * activity is simulated by appending lines to pilots.txt in fixture.Folder, and what the server
 * says is collected with ServerFixture.Chat. Most tests start through the StartTask helper. The
 * stop test calls StopServer first, so it can inspect the folder while the ServerItem is still
 * loaded. ServerWatchTests feed ServerOutput and ServerUserList directly, with no server process.
 */
using Programsettings;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using ValneVex.CDS;
using Xunit;

namespace ValneVex.Tests
{
    /// <summary>
    /// Runs the stand-in server through ServerItem, as the server page does.
    /// </summary>
    public class RunServerTests
    {
        private readonly ServerFixture fixture = new ServerFixture();

        /// <summary>
        /// Adds plan A to a new ServerItem and starts it from index 0. It returns only after
        /// OnTaskStarted has fired and joining is enabled. The handler is attached before FullStart
        /// so an early event is not missed. A null argument falls back to the class's fixture.
        /// </summary>
        private ServerItem StartTask(ServerFixture serverFixture = null)
        {
            serverFixture = serverFixture ?? fixture;
            ServerItem server = serverFixture.NewServerItem();
            ServerFixture.WaitFor(() => server.StateAfterFirstStartFinished);
            server.AddFlightplan(serverFixture.Plan("A"));
            bool started = false;
            server.OnTaskStarted += (taskId, displayIndex) => started = true;
            server.FullStart(0);
            ServerFixture.WaitFor(() => started && server.Status == ServerStatus.CDSStatus.JoiningEnabled);
            Assert.True(started);
            return server;
        }

        [Fact]
        public void StartTaskRunsTheServerWithTheTask()
        {
            ServerItem server = StartTask();
            try
            {
                Assert.Equal(ServerState.TaskRunning, server.State);
                Assert.Equal(ServerStatus.CDSStatus.JoiningEnabled, server.Status);
                Assert.Equal("A", server.CurrentTask.Displayname);
                Assert.True(server.FlightplanIsRunning(0));
                // The host.ini written at start carries the server name from the fixture's
                // settings.
                Assert.Contains(File.ReadAllLines(Path.Combine(fixture.Folder, "Settings", "host.ini")), l => l == "ServerName=Test server");
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void ChatIsSaidAndAKickedPilotLeavesTheListAndIsListedAgainWhenHeReturns()
        {
            ServerItem server = StartTask();
            try
            {
                List<string> chat = ServerFixture.Chat(server);
                List<string> added = new List<string>();
                List<string> removed = new List<string>();
                // OnUserAdded passes an index into Users, while OnUserRemoved passes a name.
                server.OnUserAdded += index => added.Add(server.Users[index].Name);
                server.OnUserRemoved += name => removed.Add(name);
                Assert.True(server.SendText("Welcome"));
                // The server reads a line appended to pilots.txt as a pilot connecting, here Anna
                // with id 7.
                File.AppendAllText(Path.Combine(fixture.Folder, "pilots.txt"), "Anna (7) connected.\n");
                ServerFixture.WaitFor(() => ServerFixture.Said(chat, "Welcome") && server.Users.Any(u => u.Name == "Anna"));
                // The number in brackets becomes the user's Id, kept as a string.
                Assert.Contains(server.Users, u => u.Name == "Anna" && u.Id == "7");

                // The kick raises OnUserRemoved, and the wait below needs that before Anna comes
                // back.
                server.KickUser("Anna");
                ServerFixture.WaitFor(() => removed.Contains("Anna"));

                fixture.PilotLine("Anna (7) connected.");
                fixture.PilotLine("Anna landed.");
                // Users.Single shows that the returning Anna does not make a second entry. added
                // still records both arrivals, which gives two Annas.
                ServerFixture.WaitFor(() => server.Users.Single().Status == UserItem.UserStatus.Landed);
                Assert.Equal(new[] { "Anna", "Anna" }, added);
                // Kicking a pilot who has landed raises OnUserRemoved a second time. She stays in
                // Users, now marked Disconnected.
                server.KickUser("Anna");
                ServerFixture.WaitFor(() => removed.Count == 2);
                Assert.Equal(UserItem.UserStatus.Disconnected, server.Users.Single().Status);
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void StopRestoresHostIniAndRemovesTheGeneratedFiles()
        {
            // A known host.ini with the name Original is saved first, so the file after the stop
            // can be compared with it text for text.
            HostFile original = new HostFile(fixture.ServerSettings.GetCondorVersion(), fixture.Folder) { ServerName = "Original" };
            original.Save();
            string hostIni = Path.Combine(fixture.Folder, "Settings", "host.ini");
            string before = File.ReadAllText(hostIni);
            ServerItem server = StartTask();
            // Starting rewrites host.ini, so the equal text after the stop shows the file was put
            // back.
            Assert.NotEqual(before, File.ReadAllText(hostIni));

            // StopServer is used rather than UnloadServer, so the state and folder can be checked
            // while the ServerItem is still loaded. UnloadServer follows at the end.
            server.StopServer();

            Assert.Equal(ServerState.ServerNotRunning, server.State);
            Assert.Equal(before, File.ReadAllText(hostIni));
            // The task list, the plan copied in as ValneVex_A.fpl and window.xml all come from the
            // start, and all must be gone after the stop.
            Assert.False(File.Exists(Path.Combine(fixture.Folder, ServerTasklist.DSH_TASKLIST)));
            Assert.False(File.Exists(Path.Combine(fixture.Folder, "ValneVex_A.fpl")));
            Assert.False(File.Exists(Path.Combine(fixture.Folder, "window.xml")));
            server.UnloadServer();
        }

        [Fact]
        public void ARunningServerIsFoundAtStartAndASecondServerOnItsPortWarns()
        {
            ServerItem server = StartTask();
            try
            {
                // A second ServerItem on the same settings finds the server already running.
                // OnProgramStateAfterFirstRun reports true, and the task can be stopped from it.
                ServerItem again = fixture.NewServerItem();
                bool? running = null;
                again.OnProgramStateAfterFirstRun += r => running = r;
                ServerFixture.WaitFor(() => running != null && again.Status == ServerStatus.CDSStatus.JoiningEnabled);
                Assert.True(again.RunningAfterFirstStart);
                Assert.True(running);
                Assert.True(again.CanStopTask);

                ServerFixture other = new ServerFixture();
                // Another fixture given the same port cannot start. FullStart reports the port as
                // in use at once, as the assertions right after it show, and leaves the server not
                // running.
                other.ServerSettings.Hostfile.Port = fixture.ServerSettings.Hostfile.Port;
                ServerItem second = other.NewServerItem();
                bool portInUse = false;
                second.OnPortInUseChanged += inUse => portInUse = inUse;
                second.AddFlightplan(other.Plan("B"));
                second.FullStart(0);
                Assert.True(portInUse);
                Assert.Equal(ServerState.ServerNotRunning, second.State);

                // The port of a connection that this machine closed a moment ago is not in use.
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                TcpClient client = new TcpClient();
                client.Connect((IPEndPoint)listener.LocalEndpoint);
                TcpClient accepted = listener.AcceptTcpClient();
                other.ServerSettings.Hostfile.Port = ((IPEndPoint)client.Client.LocalEndPoint).Port;
                client.Close();
                accepted.Close();
                listener.Stop();
                // This second start checks the port again and raises OnPortInUseChanged with
                // false, with no wait needed.
                second.FullStart(0);
                Assert.False(portInUse);
                second.UnloadServer();
            }
            finally
            {
                server.UnloadServer();
            }
        }
    
        [Fact]
        public void AServerRunningAtStartIsWatchedWithItsListAndPilotsAndClosedAsOneStartedHere()
        {
            HostFile original = new HostFile(fixture.ServerSettings.GetCondorVersion(), fixture.Folder) { ServerName = "Original" };
            original.Save();
            string before = File.ReadAllText(Path.Combine(fixture.Folder, "Settings", "host.ini"));
            // The plan folder is put in the task search paths, and the new ServerItem below
            // rebuilds its list of A and B from them. The folder is taken out again in finally.
            Settings.Instance.User.TaskSearchPaths.Add(fixture.PlanFolder);
            ServerItem first = fixture.NewServerItem();
            ServerFixture.WaitFor(() => first.StateAfterFirstStartFinished);
            first.AddFlightplan(fixture.Plan("A"));
            // Plan B greets each joining pilot with her name and the server's name, which later
            // shows which name the takeover kept.
            first.AddFlightplan(fixture.Plan("B", ServerFixture.Action(EventDeclaration.EventType.UserJoined, EventActionItem.EventActionType.Say,
                new ActionSaySettings { Text = "Hello %user% on %servername%" })));
            // A start with its own name, as a scheduler action makes it.
            first.FullStart(0, "Evening Cup");
            TaskItem a = first.CurrentTask;
            ServerFixture.WaitFor(() => first.State == ServerState.TaskRunning);
            // Anna connects and enters, /start begins the race, and she completes it. One race is
            // then stored for A and the list moves on to B.
            fixture.PilotLine("Anna (1) connected.");
            fixture.PilotLine("Anna entered the game.");
            first.SendText("/start");
            fixture.PilotLine("Anna started task.");
            fixture.PilotLine("Anna completed task.");
            ServerFixture.WaitFor(() => first.FlightplanIsRunning(1));
            Assert.Equal(1, ServerFixture.Races(a));
            // ValneVex ends without closing the server, as when its process is killed.
            ((System.Threading.Timer)typeof(ServerItem).GetField("refreshTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(first)).Dispose();

            ServerItem again = fixture.NewServerItem();
            // Chat is hooked before the wait, so nothing said after the takeover is lost.
            List<string> chat = ServerFixture.Chat(again);
            try
            {
                ServerFixture.WaitFor(() => again.StateAfterFirstStartFinished && again.Status == ServerStatus.CDSStatus.JoiningEnabled);
                // The takeover rebuilds the plan list in order and sees B running, and
                // LastFlightplans holds both plans.
                Assert.Equal(new[] { "A", "B" }, Enumerable.Range(0, again.FlightplanCount).Select(i => again.GetFlightplan(i, true, false).Displayname));
                Assert.True(again.FlightplanIsRunning(1));
                Assert.Equal(2, fixture.ServerSettings.LastFlightplans.Count);
                // Anna is picked up from the running server with her id 1.
                Assert.Equal("1", Assert.Single(again.Users).Id);
                // Taking over must not store a second race for A.
                Assert.Equal(1, ServerFixture.Races(a));

                fixture.PilotLine("Anna entered the game.");
                // The greeting uses Evening Cup, the name given to the original start, rather than
                // the server name from the settings.
                ServerFixture.WaitFor(() => ServerFixture.Said(chat, "Hello Anna on Evening Cup"));
                again.SendText("/start");
                fixture.PilotLine("Anna started task.");
                // Landing ends B's race, so B gets one race and the list returns to A at index 0.
                // A's count stays at 1.
                fixture.PilotLine("Anna landed.");
                ServerFixture.WaitFor(() => again.FlightplanIsRunning(0));
                Assert.Equal(1, ServerFixture.Races(again.GetFlightplan(1, true, false)));
                Assert.Equal(1, ServerFixture.Races(a));
            }
            finally
            {
                // UnloadServer closes the taken-over server as if ValneVex had started it: it
                // restores host.ini and removes the generated files, as the checks below show.
                again.UnloadServer();
                Settings.Instance.User.TaskSearchPaths.Remove(fixture.PlanFolder);
            }
            Assert.Equal(before, File.ReadAllText(Path.Combine(fixture.Folder, "Settings", "host.ini")));
            // Only these entries may remain. Ordinal sorting puts the capitalised names before
            // input.txt and pilots.txt.
            Assert.Equal(new[] { "CondorDedicated.exe", "Log", "Settings", "input.txt", "pilots.txt" },
                Directory.GetFileSystemEntries(fixture.Folder).Select(Path.GetFileName).OrderBy(f => f, System.StringComparer.Ordinal));
            Assert.Equal(new[] { "host.ini" }, Directory.GetFiles(Path.Combine(fixture.Folder, "Settings")).Select(Path.GetFileName));
        }
    }

    /// <summary>
    /// What ServerItem reads from the server's window: the log and the User list.
    /// </summary>
    public class ServerWatchTests
    {
        [Fact]
        public void ALogThatShrinksOrIsClearedIsReadAgainAndALeftCloudIsSaidSo()
        {
            TestEnvironment.Init();
            // TestEnvironment.Init runs first. ServerOutput is built on a bare control with empty
            // variables and settings.
            ServerOutput output = new ServerOutput(new System.Windows.Forms.Control(), new InteractList(new ServerVariables()), new ServerHistory(new ServerSettings()));
            List<string> lines = new List<string>();
            List<string> texts = new List<string>();
            output.OnServerOutputAdded += added => lines.AddRange(added);
            output.OnEvent += (eventType, data, text) => texts.Add(text);
            string nl = System.Environment.NewLine;

            // Each line becomes an event whose text drops the trailing period, which gives three
            // events, the left-cloud line among them.
            output.Load("Anna entered cloud." + nl + "Anna left cloud." + nl + "Bert entered cloud.", false, false, false, false, string.Empty);
            Assert.Equal(new[] { "Anna entered cloud", "Anna left cloud", "Bert entered cloud" }, texts);
            // This log is shorter than the one before, so it is read as a new log and its line is
            // reported.
            output.Load("Carl entered cloud.", false, false, false, false, string.Empty);
            // The empty load clears the log, so the four-line log after it is read from its first
            // line.
            output.Load(string.Empty, false, false, false, false, string.Empty);
            output.Load("Dora entered cloud." + nl + "Dora left cloud." + nl + "Emil entered cloud." + nl + "Emil left cloud.", false, false, false, false, string.Empty);
            // The first three lines came from the first load. After them come Carl and all four
            // lines of the last load.
            Assert.Equal(new[] { "Carl entered cloud.", "Dora entered cloud.", "Dora left cloud.", "Emil entered cloud.", "Emil left cloud." }, lines.Skip(3));
        }

        [Fact]
        public void APilotFirstSeenInTheUserListStaysAndALeftPilotIsRemovedOnce()
        {
            ServerUserList users = new ServerUserList(new System.Windows.Forms.Control());
            List<string> removed = new List<string>();
            users.OnUserRemoved += name => removed.Add(name);
            // A name seen only in the list is added with status Unknown, and nothing is removed.
            users.LoadListBox(new List<string> { "Anna" });
            Assert.Empty(removed);
            Assert.Equal(UserItem.UserStatus.Unknown, users.Items.Single().Status);
            // Two empty lists in a row remove Anna just once.
            users.LoadListBox(new List<string>());
            users.LoadListBox(new List<string>());
            Assert.Equal(new[] { "Anna" }, removed);
        }
    }
}
