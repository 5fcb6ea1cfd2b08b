using System;
using System.Linq;
using System.Windows.Forms;
using ValneVex.CDS;
using ValneVex.Scheduler;
using Xunit;

namespace ValneVex.Tests
{
    /// <summary>
    /// The scheduler's runner, with the main form doing the start and close of the servers.
    /// </summary>
    public class SchedulerTests : IDisposable
    {
        private readonly ServerFixture fixture = new ServerFixture();
        private readonly MainForm form = new MainForm();

        public SchedulerTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        private ServerItem Server => form.Servers.Single(s => s.ServerSettings == fixture.ServerSettings);

        private static SchedulerItem RunSoon(SchedulerActionList.ActionType actionType, ISchedulerAction action)
        {
            SchedulerItem item = new SchedulerItem { Description = "Test " + actionType, Active = true };
            item.Actions.Add(new SchedulerActionItem(1, true, actionType, action.GetXMLData()));
            item.Trigger.Add(new SchedulerTriggerItem(1, true, DateTime.UtcNow.AddSeconds(1), TriggerType.OneTime, new SchedulerOneTimeTrigger().GetXMLData()));
            item.SetNextStart();
            SchedulerList.Instance.Add(item);
            ServerFixture.WaitFor(() => item.Log.Count >= 2, 20000);
            return item;
        }

        private static SchedulerLogItem.LogType[] LogTypes(SchedulerItem item)
        {
            return item.Log.Select(l => l.Logtype).ToArray();
        }

        [Fact]
        public void OneTimeTriggerStartsTheServerWithTheFlightplanAndACloseActionClosesIt()
        {
            string plan = fixture.Plan("Scheduled");
            SchedulerItem start = RunSoon(SchedulerActionList.ActionType.StartServer, new SchedulerActionStartServer
            {
                ServerAction = SchedulerActionStartServer.ServerActionType.TakeThisServer,
                ServerPath = fixture.ServerSettings.Filename,
                UseLocalFile = true,
                LocalFlightplan = plan,
                UseOriginalServername = false,
                Servername = "Scheduled server",
                UseOriginalPassword = true
            });
            Assert.Equal(new[] { SchedulerLogItem.LogType.Start, SchedulerLogItem.LogType.End }, LogTypes(start));
            ServerFixture.WaitFor(() => Server.State == ServerState.TaskRunning);
            Assert.Equal("Scheduled", Server.CurrentTask.Displayname);
            Assert.Contains("ServerName=Scheduled server", System.IO.File.ReadAllText(System.IO.Path.Combine(fixture.Folder, "Settings", "host.ini")));

            SchedulerItem close = RunSoon(SchedulerActionList.ActionType.CloseServer, new SchedulerActionCloseServer
            {
                ServerPath = fixture.ServerSettings.Filename,
                CloseMode = SchedulerActionCloseServer.CloseModeType.TryToClose
            });
            Assert.Equal(new[] { SchedulerLogItem.LogType.Start, SchedulerLogItem.LogType.End }, LogTypes(close));
            Assert.Equal(ServerState.ServerNotRunning, Server.State);
        }

        [Fact]
        public void AnActionNamingAServerThatDoesNotExistLogsAnError()
        {
            SchedulerItem start = RunSoon(SchedulerActionList.ActionType.StartServer, new SchedulerActionStartServer
            {
                ServerAction = SchedulerActionStartServer.ServerActionType.TakeThisServer,
                ServerPath = "/nowhere/CondorDedicated.exe",
                UseLocalFile = true,
                LocalFlightplan = fixture.Plan("Lost")
            });
            Assert.Equal(SchedulerLogItem.LogType.Error, start.Log.Last().Logtype);
            Assert.Contains("/nowhere/CondorDedicated.exe", start.Log.Last().Message);
        }

        [Fact]
        public void DailyTriggerStartsNextAtTheSameTimeOfDay()
        {
            DateTime first = DateTime.UtcNow.Date.AddDays(-10).AddHours(7);
            DateTime next = new SchedulerDailyTrigger { RepeatEveryXDay = 3 }.GetNextStart(first);
            Assert.True(next > DateTime.UtcNow && next <= DateTime.UtcNow.AddDays(3));
            Assert.Equal(first.TimeOfDay, next.TimeOfDay);
            Assert.Equal(0, (next - first).Days % 3);
        }
    
        [Fact]
        public void AStartForOneFlightStopsTheServerWhenItsFirstRaceIsStored()
        {
            string plan = fixture.Plan("Once");
            RunSoon(SchedulerActionList.ActionType.StartServer, new SchedulerActionStartServer
            {
                ServerAction = SchedulerActionStartServer.ServerActionType.TakeThisServer,
                ServerPath = fixture.ServerSettings.Filename,
                UseLocalFile = true,
                LocalFlightplan = plan,
                UseOriginalServername = true,
                UseOriginalPassword = true,
                StopAfterOneFlight = true
            });
            ServerFixture.WaitFor(() => Server.State == ServerState.TaskRunning);
            fixture.PilotLine("Anna (1) connected.");
            fixture.PilotLine("Anna entered the game.");
            ServerFixture.WaitFor(() => Server.Users.Count == 1);
            Server.SendText("/start");
            fixture.PilotLine("Anna started task.");
            fixture.PilotLine("Anna completed task.");

            ServerFixture.WaitFor(() => Server.State == ServerState.ServerNotRunning);
            Assert.Equal(1, ServerFixture.Races(new TaskItem(plan, TaskItem.ADDTYPE.ValneVex)));
        }

        [Fact]
        public void ATriggersStartIsTheLocalDateAndTimeOfTheDialogInUTC()
        {
            string timeZone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            TimeZoneInfo.ClearCachedData();
            try
            {
                DateTime tomorrow = DateTime.Today.AddDays(1);
                SchedulerTriggerItem trigger = new SchedulerTriggerItem(1, true, DateTime.UtcNow, TriggerType.OneTime, new SchedulerOneTimeTrigger().GetXMLData());
                using (TriggerForm dialog = new TriggerForm(trigger, addTrigger: true))
                {
                    dialog.Show();
                    // The date picker keeps the time of day it was opened with.
                    ((DateTimePicker)dialog.Controls.Find("dateTimePickerStartdate", true)[0]).Value = tomorrow.AddHours(12);
                    ((DateTimePicker)dialog.Controls.Find("dateTimePickerStarttime", true)[0]).Value = tomorrow.AddHours(2);
                    ((Button)dialog.Controls.Find("buttonSave", true)[0]).PerformClick();
                }
                Assert.Equal(tomorrow.AddHours(2), trigger.StartTime.ToLocalTime());
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", timeZone);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
