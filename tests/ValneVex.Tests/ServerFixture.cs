using Programsettings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValneVex.CDS;
using ValneVex.Common;
using Xunit;

namespace ValneVex.Tests
{
    /// <summary>
    /// A server folder holding the stand-in server, configured in the settings as the README
    /// shows, and flightplan files to add to it.
    /// </summary>
    public class ServerFixture
    {
        private static int nextPort = 56400;

        public string Folder { get; }
        public string PlanFolder { get; }
        public ServerSettings ServerSettings { get; }

        public ServerFixture()
        {
            TestEnvironment.Init();
            Folder = TestEnvironment.NewFolder();
            PlanFolder = TestEnvironment.NewFolder();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CondorDedicated.exe"), Path.Combine(Folder, "CondorDedicated.exe"));
            ServerSettings = new ServerSettings
            {
                Id = Settings.Instance.User.Servers.Count + 1,
                Filename = Path.Combine(Folder, "CondorDedicated.exe"),
                Displayname = "Test server",
                UpdateServer = false
            };
            ServerSettings.Hostfile.ServerName = "Test server";
            ServerSettings.Hostfile.Port = Interlocked.Increment(ref nextPort);
            ServerSettings.Hostfile.AdminPassword = "secret";
            ServerSettings.Hostfile.JoinTimeLimit = 10;
            Settings.Instance.User.Servers.Add(ServerSettings);
        }

        public string Plan(string name, int condorVersion = 2300)
        {
            string filename = Path.Combine(PlanFolder, name + ".fpl");
            File.WriteAllText(filename, string.Format("[Version]\r\nCondor version={0}\r\n[Task]\r\nTaskName={1}\r\nLandscape=Slovenia\r\nTaskID={2}\r\nTaskVersion=1\r\nCount=0\r\n", condorVersion, name, Guid.NewGuid()));
            return filename;
        }

        /// <summary>
        /// A flightplan with its event actions in its .dshsettings file, as the task editor saves them.
        /// </summary>
        public string Plan(string name, params InteractItem[] interactItems)
        {
            string filename = Plan(name);
            DSHTaskSettingsFile dshSettings = new DSHTaskSettingsFile(filename) { InteractList = interactItems.ToList() };
            dshSettings.Add("InteractList");
            dshSettings.Save();
            return filename;
        }

        /// <summary>
        /// Starts the server with its first flightplan and waits until the task runs.
        /// </summary>
        public ServerItem StartTask(string plan)
        {
            ServerItem server = NewServerItem();
            WaitFor(() => server.StateAfterFirstStartFinished);
            server.AddFlightplan(plan);
            server.FullStart(0);
            WaitFor(() => server.State == ServerState.TaskRunning && server.Status == ServerStatus.CDSStatus.JoiningEnabled);
            return server;
        }

        public void PilotLine(string line)
        {
            File.AppendAllText(Path.Combine(Folder, "pilots.txt"), line + "\n");
        }

        /// <summary>
        /// Runs a race of two pilots on the started server: Anna finishes, Bert lands. Returns the
        /// race's row in the races table.
        /// </summary>
        public long RunRace(ServerItem server)
        {
            TaskItem task = server.CurrentTask;
            PilotLine("Anna (1) connected.");
            PilotLine("Bert (2) connected.");
            PilotLine("Anna entered the game.");
            PilotLine("Bert entered the game.");
            WaitFor(() => server.Users.Count == 2);
            server.SendText("/start");
            WaitFor(() => server.State >= ServerState.FlightRunning);
            PilotLine("Anna started task.");
            PilotLine("Bert started task.");
            PilotLine("Anna completed task.");
            PilotLine("Bert landed.");
            // The server restarts with its next task once the race is over; ValneVex stores the race before.
            WaitFor(() => server.State == ServerState.TaskRunning);
            Database.Database database = Database.Database.Instance;
            return database.Query("select max(rowid) as id from races where taskid = @taskid",
                new List<SQLiteParameter> { new SQLiteParameter("taskid", database.GetTaskId(task)) }).Rows[0].Field<long>("id");
        }

        /// <summary>
        /// How many races of the task the program has stored.
        /// </summary>
        public static long Races(TaskItem task)
        {
            return Database.Database.Instance.Query("select count(*) as n from races where taskid = @taskid",
                new List<SQLiteParameter> { new SQLiteParameter("taskid", Database.Database.Instance.GetTaskId(task)) }).Rows[0].Field<long>("n");
        }

        /// <summary>
        /// Starts a program of the machine for the test, and ends it with the test.
        /// </summary>
        public static Process StartService(string filename, string arguments)
        {
            Process process = Process.Start(new ProcessStartInfo(filename, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        public static void WaitForPort(int port)
        {
            WaitFor(() =>
            {
                System.Threading.Tasks.Task<bool> connected = new System.Net.Sockets.TcpClient().ConnectAsync("127.0.0.1", port).ContinueWith(t => !t.IsFaulted);
                return connected.Wait(100) && connected.Result;
            });
        }

        public static int FreePort()
        {
            System.Net.Sockets.TcpListener listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public ServerItem NewServerItem(ServerSettings serverSettings = null)
        {
            return new ServerItem(serverSettings ?? ServerSettings, new Control());
        }

        /// <summary>
        /// An event action, as the task editor saves it.
        /// </summary>
        public static InteractItem Action(EventDeclaration.EventType eventType, EventActionItem.EventActionType action, object settings)
        {
            return new InteractItem(eventType, action, settings.SerializeObject());
        }

        /// <summary>
        /// The texts that the server's chat shows from now on.
        /// </summary>
        public static List<string> Chat(ServerItem server)
        {
            List<string> chat = new List<string>();
            server.OnUserTalked += (user, text) => { lock (chat) chat.Add(text); };
            return chat;
        }

        public static bool Said(List<string> chat, string text)
        {
            lock (chat) return chat.Any(t => t.Contains(text));
        }

        /// <summary>
        /// Waits until the condition comes true; the test fails when it does not within the time.
        /// </summary>
        public static void WaitFor(Func<bool> condition, int milliseconds = 15000)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                if (stopwatch.ElapsedMilliseconds >= milliseconds)
                {
                    Assert.Fail(string.Format("The condition did not come true within {0} ms.", milliseconds));
                }
                // Work that a shown window hands to its own thread runs here.
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }
    }
}
