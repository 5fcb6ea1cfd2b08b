/*
 * Three tests: one for how a server's flightplan list survives an unload and reload, one for how a
 * flightplan's task settings file keeps its serverlists and Condor version, and one for where a
 * bare ini file name is saved. The first two each build a new ServerFixture, so each gets its own
 * folders, port and settings entry. The flightplan test rebuilds the list from the settings file
 * on disk, not from memory.
 */
using Programsettings;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ValneVex.CDS;
using ValneVex.Common;
using Xunit;

namespace ValneVex.Tests
{
    public class ServerItemTests
    {
        /// <summary>
        /// Reads the list back by index, from 0 to FlightplanCount - 1, keeping only each display
        /// name, so order and content can be compared as one array.
        /// </summary>
        private static string[] Plans(ServerItem server)
        {
            return Enumerable.Range(0, server.FlightplanCount).Select(i => server.GetFlightplan(i, true, false).Displayname).ToArray();
        }

        [Fact]
        public void FlightplanListIsKeptInTheSettingsAndRestored()
        {
            ServerFixture fixture = new ServerFixture();
            ServerItem server = fixture.NewServerItem();
            Assert.True(server.AddFlightplan(fixture.Plan("A")));
            Assert.True(server.AddFlightplan(fixture.Plan("B")));
            // A plan written with Condor version 1150 instead of the default 2300 is refused, so
            // the list stays A, B.
            Assert.False(server.AddFlightplan(fixture.Plan("Old", 1150)));
            Assert.True(server.AddFlightplan(fixture.Plan("C")));
            // With A, B, C at indexes 0 to 2, moving index 2 up gives A, C, B; removing index 0
            // then leaves C, B.
            server.TaskMoveUp(2);
            server.RemoveFlightplan(0);
            Assert.Equal(new[] { "C", "B" }, Plans(server));
            // The server was never started, so it has no running task to stop.
            Assert.Equal(ServerState.ServerNotRunning, server.State);
            Assert.False(server.CanStopTask);
            server.UnloadServer();

            UserSettings saved;
            // The file is read only after UnloadServer, and with a new XmlSerializer rather than
            // Settings.Instance, so the restored list can only come from what was written to disk.
            using (FileStream stream = File.OpenRead(Settings.Instance.Filename))
            {
                saved = (UserSettings)new XmlSerializer(typeof(UserSettings)).Deserialize(stream);
            }
            // The server is found in the saved file by the Id the fixture gave it, which is the
            // server count plus one at the time.
            ServerItem restarted = fixture.NewServerItem(saved.Servers.Single(s => s.Id == fixture.ServerSettings.Id));
            restarted.LoadLastFlightplans();
            Assert.Equal(new[] { "C", "B" }, Plans(restarted));
            restarted.UnloadServer();
        }

        [Fact]
        public void TaskSettingsKeepTheirServerListsAndVersion()
        {
            ServerFixture fixture = new ServerFixture();
            string plan = fixture.Plan("Listed");
            DSHTaskSettingsFile settings = new DSHTaskSettingsFile(plan)
            {
                Serverlists = new List<ServerlistSettings> { new ServerlistSettings { Id = 3, Location = "http://127.0.0.1:8089/list" } },
                CondorVersion = CondorVersion.CondorMainVersion.v2
            };
            // Both values are registered by name before Save.
            settings.Add("Serverlists");
            settings.Add("CondorVersion");
            settings.Save();

            // A second instance on the same path, so both values must come back from the file.
            DSHTaskSettingsFile loaded = new DSHTaskSettingsFile(plan);
            Assert.Equal("http://127.0.0.1:8089/list", loaded.Serverlists.Single().Location);
            Assert.Equal(CondorVersion.CondorMainVersion.v2, loaded.CondorVersion);
        }

        [Fact]
        public void AnIniFileNamedWithoutAFolderIsSavedInTheCurrentOne()
        {
            string folder = System.Environment.CurrentDirectory;
            // The current directory is process-wide; the finally block puts it back so later tests
            // are unaffected.
            System.Environment.CurrentDirectory = TestEnvironment.NewFolder();
            try
            {
                Inifile inifile = new Inifile("host.ini", Inifile.DEFAULT_ENCODING);
                inifile.Add("Host", "Port", "56300", false);
                inifile.Save();
                // The read uses the same bare name, so it resolves against the same new folder the
                // ini was saved in.
                Assert.Contains("Port=56300", File.ReadAllText("host.ini"));
            }
            finally
            {
                System.Environment.CurrentDirectory = folder;
            }
        }
    }
}
