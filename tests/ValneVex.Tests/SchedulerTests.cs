/*
 * Runs scheduler items against a MainForm that is shown for each test and closed after it, so the
 * form's server list starts and closes the fixture's server. RunSoon builds an item with one
 * action and a one-time trigger a second ahead. It adds the item to SchedulerList and waits until
 * its log holds two entries. The test then checks the outcome on the form's ServerItem. The daily
 * trigger test and SchedulerRuleTests work out next starts directly. SchedulerRuleTests also fill
 * the action and trigger pages without the form.
 */
using Programsettings;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.FTP;
using ValneVex.Scheduler;
using ValneVex.Scheduler.Pages;
using Xunit;

namespace ValneVex.Tests
{
    /// <summary>
    /// The scheduler's runner, with the main form doing the start and close of the servers.
    /// </summary>
    public class SchedulerTests : IDisposable
    {
        private readonly ServerFixture fixture = new ServerFixture();
        /// <summary>
        /// The scheduler finds the server to start or close in this form's Servers list.
        /// </summary>
        private readonly MainForm form = new MainForm();

        public SchedulerTests()
        {
            form.Show();
        }

        /// <summary>
        /// xUnit calls Dispose after each test, which closes the form shown in the constructor.
        /// </summary>
        public void Dispose()
        {
            form.Close();
        }

        /// <summary>
        /// Picks the form's ServerItem whose settings are the fixture's settings. Single fails
        /// unless there is exactly one.
        /// </summary>
        private ServerItem Server => form.Servers.Single(s => s.ServerSettings == fixture.ServerSettings);

        private static SchedulerItem RunSoon(SchedulerActionList.ActionType actionType, ISchedulerAction action)
        {
            SchedulerItem item = new SchedulerItem { Description = "Test " + actionType, Active = true };
            item.Actions.Add(new SchedulerActionItem(1, true, actionType, action.GetXMLData()));
            // The trigger time is in UTC and one second ahead. SetNextStart is called before the
            // item is added to the list.
            item.Trigger.Add(new SchedulerTriggerItem(1, true, DateTime.UtcNow.AddSeconds(1), TriggerType.OneTime, new SchedulerOneTimeTrigger().GetXMLData()));
            item.SetNextStart();
            SchedulerList.Instance.Add(item);
            // Two log entries mean the action is over: a start, then an end or an error. The wait
            // allows up to 20000 ms.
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
            // The action names the fixture's server by its file and runs the local plan. It
            // overrides the server name and keeps the password.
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
            // The overriding name has been written into host.ini.
            Assert.Contains("ServerName=Scheduled server", System.IO.File.ReadAllText(System.IO.Path.Combine(fixture.Folder, "Settings", "host.ini")));

            SchedulerItem close = RunSoon(SchedulerActionList.ActionType.CloseServer, new SchedulerActionCloseServer
            {
                ServerPath = fixture.ServerSettings.Filename,
                CloseMode = SchedulerActionCloseServer.CloseModeType.TryToClose
            });
            Assert.Equal(new[] { SchedulerLogItem.LogType.Start, SchedulerLogItem.LogType.End }, LogTypes(close));
            // The state is checked without a wait, because the close is done by the time the
            // action logs its end.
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
            // The action ends with an error whose message names the missing path.
            Assert.Equal(SchedulerLogItem.LogType.Error, start.Log.Last().Logtype);
            Assert.Contains("/nowhere/CondorDedicated.exe", start.Log.Last().Message);
        }

        [Fact]
        public void AStartFromAnFtpFlightplanRunsTheDownloadedPlanByteForByte()
        {
            string ftpFolder = TestEnvironment.NewFolder();
            int port = ServerFixture.FreePort();
            // There is no -w here, so the FTP server only serves the plan for download.
            Process ftp = ServerFixture.StartService("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -u valnevex -P secret -d \"{1}\"", port, ftpFolder));
            string plan = fixture.Plan("Remote");
            // A comment in Windows-1252, as a flightplan's text is not UTF-8.
            File.WriteAllBytes(plan, File.ReadAllBytes(plan).Concat(new byte[] { (byte)'#', 0xF6, (byte)'\r', (byte)'\n' }).ToArray());
            File.Copy(plan, Path.Combine(ftpFolder, "Remote.fpl"));
            // The entry's id is derived from the fixture's settings id, and it is what the
            // action's FTPServerId points to.
            FTPServerItem ftpServer = new FTPServerItem { Id = 80 + fixture.ServerSettings.Id, Name = "Plans", Host = "127.0.0.1", Port = port, Passive = true };
            ftpServer.Login.SetUsername("valnevex");
            ftpServer.Login.SetPassword("secret");
            Settings.Instance.User.FTPServers.Add(ftpServer);
            try
            {
                ServerFixture.WaitForPort(port);
                RunSoon(SchedulerActionList.ActionType.StartServer, new SchedulerActionStartServer
                {
                    ServerAction = SchedulerActionStartServer.ServerActionType.TakeThisServer,
                    ServerPath = fixture.ServerSettings.Filename,
                    UseLocalFile = false,
                    FTPServerId = ftpServer.Id,
                    FTPFilename = "/Remote.fpl",
                    UseOriginalServername = true,
                    UseOriginalPassword = true
                });
                ServerFixture.WaitFor(() => Server.State == ServerState.TaskRunning);
                Assert.Equal("Remote", Server.CurrentTask.Displayname);
                // The plan downloaded to the app's temp folder must equal the local file byte for
                // byte, the appended bytes included.
                Assert.Equal(File.ReadAllBytes(plan), File.ReadAllBytes(Path.Combine(HelperFunctions.GetAppTempFolder(), "Remote.fpl")));
            }
            finally
            {
                // Stops the server through the form and removes the FTP entry from the global
                // settings again.
                Server.StopServer();
                ftp.Kill();
                Settings.Instance.User.FTPServers.Remove(ftpServer);
            }
        }

        [Fact]
        public void DailyTriggerStartsNextAtTheSameTimeOfDay()
        {
            // The first start is ten days ago at 07:00, and the trigger repeats every third day.
            DateTime first = DateTime.UtcNow.Date.AddDays(-10).AddHours(7);
            // Starts fall on days -10, -7, -4, -1 and +2 from today. Day -1 is already past, so
            // the next start is two days ahead at 07:00. That is within three days and 12 days
            // after the first start, a multiple of 3.
            DateTime next = new SchedulerDailyTrigger { RepeatEveryXDay = 3 }.GetNextStart(first);
            Assert.True(next > DateTime.UtcNow && next <= DateTime.UtcNow.AddDays(3));
            Assert.Equal(first.TimeOfDay, next.TimeOfDay);
            Assert.Equal(0, (next - first).Days % 3);
        }
    
        [Fact]
        public void AStartForOneFlightStopsTheServerWhenItsFirstRaceIsStored()
        {
            string plan = fixture.Plan("Once");
            // StopAfterOneFlight makes the server stop once its first race has been stored, with
            // no close action needed.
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
            // The wait for Anna in Users comes before /start, so she is in the race when it
            // starts.
            ServerFixture.WaitFor(() => Server.Users.Count == 1);
            Server.SendText("/start");
            fixture.PilotLine("Anna started task.");
            fixture.PilotLine("Anna completed task.");

            ServerFixture.WaitFor(() => Server.State == ServerState.ServerNotRunning);
            // A TaskItem built from the plan file is used to count its races, and the count must
            // be exactly one.
            Assert.Equal(1, ServerFixture.Races(new TaskItem(plan, TaskItem.ADDTYPE.ValneVex)));
        }

        [Fact]
        public void ATriggersStartIsTheLocalDateAndTimeOfTheDialogInUTC()
        {
            // The previous TZ is saved here and restored in finally.
            string timeZone = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Asia/Tokyo");
            // ClearCachedData makes .NET read the changed TZ. Local time is then Tokyo time, UTC+9
            // with no daylight saving.
            TimeZoneInfo.ClearCachedData();
            try
            {
                DateTime tomorrow = DateTime.Today.AddDays(1);
                SchedulerTriggerItem trigger = new SchedulerTriggerItem(1, true, DateTime.UtcNow, TriggerType.OneTime, new SchedulerOneTimeTrigger().GetXMLData());
                using (TriggerForm dialog = new TriggerForm(trigger, addTrigger: true))
                {
                    // The date is taken from the start-date picker and the time of day from the
                    // start-time picker. The 12:00 on the date picker must not reach the result,
                    // and buttonSave writes the start back into the trigger.
                    dialog.Show();
                    // The date picker keeps the time of day it was opened with.
                    ((DateTimePicker)dialog.Controls.Find("dateTimePickerStartdate", true)[0]).Value = tomorrow.AddHours(12);
                    ((DateTimePicker)dialog.Controls.Find("dateTimePickerStarttime", true)[0]).Value = tomorrow.AddHours(2);
                    ((Button)dialog.Controls.Find("buttonSave", true)[0]).PerformClick();
                }
                // Example: tomorrow 02:00 in Tokyo is stored as 17:00 UTC today, and ToLocalTime
                // turns it back into tomorrow 02:00.
                Assert.Equal(tomorrow.AddHours(2), trigger.StartTime.ToLocalTime());
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", timeZone);
                TimeZoneInfo.ClearCachedData();
            }
        }
    }

    /// <summary>
    /// The triggers' next start, worked out on a thread of its own so a search that never ends fails the test,
    /// and the pages of the action and trigger dialogs.
    /// </summary>
    public class SchedulerRuleTests
    {
        public SchedulerRuleTests()
        {
            TestEnvironment.Init();
        }

        /// <summary>
        /// Runs the trigger's search on a background thread under the given culture. Join waits up
        /// to 10 s and fails the test if the search has not ended. Being a background thread, a
        /// search that is still running does not keep the process alive.
        /// </summary>
        private static DateTime NextStart(ISchedulerTrigger trigger, DateTime start, string culture = "en-US")
        {
            DateTime next = DateTime.MinValue;
            Thread thread = new Thread(() => next = trigger.GetNextStart(start)) { CurrentCulture = new CultureInfo(culture), IsBackground = true };
            thread.Start();
            Assert.True(thread.Join(10000), "The search for the next start did not end");
            return next;
        }

        [Fact]
        public void TheStartPageKeepsItsServerWhenAServerListedBeforeItHasNoName()
        {
            ServerSettings named = new ServerSettings { Filename = "/servers/named/CondorDedicated.exe", Displayname = "Named" };
            // A nameless entry is placed before Named at the front of the global list.
            // RemoveRange(0, 3) in finally takes all three out again.
            Settings.Instance.User.Servers.InsertRange(0, new[] { new ServerSettings { Filename = "/servers/nameless/CondorDedicated.exe", Displayname = null }, named,
                new ServerSettings { Filename = "/servers/other/CondorDedicated.exe", Displayname = "Other" } });
            try
            {
                ActionServerStartPage page = new ActionServerStartPage();
                page.SetXMLAsSettings(new SchedulerActionStartServer { ServerAction = SchedulerActionStartServer.ServerActionType.TakeThisServer, ServerPath = named.Filename }.GetXMLData());
                // The combo box must show Named rather than a neighbour, and saving must give back
                // Named's path.
                Assert.Equal("Named", page.Controls.Find("comboBoxServer", true)[0].Text);
                SchedulerActionStartServer saved = new SchedulerActionStartServer();
                saved.SetXMLData(page.GetSettingsAsXML());
                Assert.Equal(named.Filename, saved.ServerPath);
            }
            finally
            {
                Settings.Instance.User.Servers.RemoveRange(0, 3);
            }
        }

        [Fact]
        public void MonthlyTriggerSkipsMonthsWithoutTheChosenDayAndItsPageNeedsAMonth()
        {
            SchedulerMonthlyTrigger trigger = new SchedulerMonthlyTrigger();
            // Days and Months are zero-based: Days[30] is the 31st, Months[3] is April and
            // Months[4] is May, as the expected (5, 31) shows.
            trigger.Days[30] = true;
            trigger.Months[3] = trigger.Months[4] = true;
            DateTime next = NextStart(trigger, DateTime.UtcNow);
            // April has no 31st, so the next start is 31 May.
            Assert.Equal((5, 31), (next.Month, next.Day));

            // April alone never has a 31st.
            trigger.Months[4] = false;
            // With April alone the search returns DefaultVariables.Datetime, meaning no start,
            // instead of running on.
            Assert.Equal(DefaultVariables.Datetime, NextStart(trigger, DateTime.UtcNow));

            trigger.Months[3] = false;
            TriggerMonthlyPage page = new TriggerMonthlyPage();
            page.SetXMLAsSettings(trigger.GetXMLData());
            // With no month chosen, the monthly page refuses its settings.
            Assert.False(page.IsOkay());
        }

        [Fact]
        public void MonthlyTriggerOnTheFirstMondayIsFoundUnderACultureWithAnotherCalendar()
        {
            // UseEvery with Every[0] and WeekDays[0], over all months, asks for the first Monday
            // of a month, as the assertions show.
            SchedulerMonthlyTrigger trigger = new SchedulerMonthlyTrigger { UseEvery = true };
            for (int i = 0; i < trigger.Months.Length; i++) trigger.Months[i] = true;
            trigger.Every[0] = trigger.WeekDays[0] = true;
            // th-TH defaults to the Thai Buddhist calendar, so the search must give the same day
            // under it.
            DateTime next = NextStart(trigger, DateTime.UtcNow, "th-TH");
            Assert.Equal(DayOfWeek.Monday, next.DayOfWeek);
            Assert.InRange(next.Day, 1, 7);
            // The next first Monday of a month is never more than five weeks away, so 40 days is
            // enough.
            Assert.InRange(next, DateTime.UtcNow, DateTime.UtcNow.AddDays(40));
        }

        [Fact]
        public void WeeklyTriggerStartingOnADayThatIsNotChosenRunsOnTheNextChosenDay()
        {
            SchedulerWeeklyTrigger trigger = new SchedulerWeeklyTrigger();
            // WeekDays[0] is Monday, as the expected result three days after a Friday shows.
            trigger.WeekDays[0] = true;
            // Starting a week ahead and moving forward to a Friday puts the start in the future.
            DateTime friday = DateTime.UtcNow.Date.AddDays(7);
            while (friday.DayOfWeek != DayOfWeek.Friday) friday = friday.AddDays(1);
            // The next start is the following Monday, and it keeps the 10:00 time of day.
            Assert.Equal(friday.AddDays(3).AddHours(10), NextStart(trigger, friday.AddHours(10)));
        }
    }
}
