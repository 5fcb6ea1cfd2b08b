using Programsettings;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ValneVex.CDS;
using Xunit;

namespace ValneVex.Tests
{
    public class ServerItemTests
    {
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
            Assert.False(server.AddFlightplan(fixture.Plan("Old", 1150)));
            Assert.True(server.AddFlightplan(fixture.Plan("C")));
            server.TaskMoveUp(2);
            server.RemoveFlightplan(0);
            Assert.Equal(new[] { "C", "B" }, Plans(server));
            Assert.Equal(ServerState.ServerNotRunning, server.State);
            Assert.False(server.CanStopTask);
            server.UnloadServer();

            UserSettings saved;
            using (FileStream stream = File.OpenRead(Settings.Instance.Filename))
            {
                saved = (UserSettings)new XmlSerializer(typeof(UserSettings)).Deserialize(stream);
            }
            ServerItem restarted = fixture.NewServerItem(saved.Servers.Single(s => s.Id == fixture.ServerSettings.Id));
            restarted.LoadLastFlightplans();
            Assert.Equal(new[] { "C", "B" }, Plans(restarted));
            restarted.UnloadServer();
        }
    }
}
