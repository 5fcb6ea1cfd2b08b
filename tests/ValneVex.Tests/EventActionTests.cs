using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.Web;
using Xunit;

namespace ValneVex.Tests
{
    /// <summary>
    /// Event actions of a task, run by the InteractList that ServerItem joins to the running server.
    /// </summary>
    public class EventActionTests
    {
        private readonly ServerFixture fixture = new ServerFixture();

        [Fact]
        public void SayTextAnswersAPilotsJoinWithHisNameAndTheRunningTasksData()
        {
            // The placeholders are filled from the joining pilot and the running task, giving the
            // plan named "Say" in the Slovenia landscape.
            ServerItem server = fixture.StartTask(fixture.Plan("Say",
                ServerFixture.Action(EventDeclaration.EventType.UserJoined, EventActionItem.EventActionType.Say, new ActionSaySettings { Text = "Welcome %user% to %taskname% in %landscapename%" })));
            // WaitFor keeps checking this chat list through Said until the expected text appears.
            List<string> chat = ServerFixture.Chat(server);
            try
            {
                // The "entered the game." line raises the UserJoined event that the action listens
                // for.
                fixture.PilotLine("Anna entered the game.");
                ServerFixture.WaitFor(() => ServerFixture.Said(chat, "Welcome Anna to Say in Slovenia"));
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void StartFileRunsAScriptWithThePilotsName()
        {
            string script = Path.Combine(fixture.PlanFolder, "joined.sh");
            string output = Path.Combine(fixture.PlanFolder, "joined.txt");
            // The script writes its first argument into the file named by its second argument;
            // chmod makes it executable for a Unix shell.
            File.WriteAllText(script, "#!/bin/sh\necho \"$1\" > \"$2\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            // The action's page keeps a saved working directory that is not the file's folder.
            string saved = new ActionLocalFileSettings { Filename = script, WorkingDirectory = Path.GetTempPath() }.SerializeObject();
            // Round-trips saved settings through the settings page, which must return the saved
            // working directory rather than the script's folder.
            Assert.Equal(Path.GetTempPath(), new ActionLocalFileSettings().DeserializeObject(new Pages.SettingsEventLokalFilePage(saved, false).GetSettingsAsXML()).WorkingDirectory);
            ServerItem server = fixture.StartTask(fixture.Plan("File", ServerFixture.Action(EventDeclaration.EventType.UserJoined, EventActionItem.EventActionType.StartFile,
                new ActionLocalFileSettings { Filename = script, Arguments = "%user% \"" + output + "\"", WorkingDirectory = fixture.PlanFolder })));
            try
            {
                fixture.PilotLine("Bert entered the game.");
                // Waiting for non-empty content, not just for the file, avoids reading before the
                // echo has written anything.
                ServerFixture.WaitFor(() => File.Exists(output) && File.ReadAllText(output).Length > 0);
                Assert.Equal("Bert", File.ReadAllText(output).Trim());
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void UrlActionSendsItsRequestThroughTheWebPool()
        {
            HttpListener listener = new HttpListener();
            // The port is offset by the server id; with id 3 the listener is on 56703.
            int port = 56700 + fixture.ServerSettings.Id;
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            // The web pool must be running for the action's request to go out; it is stopped again
            // in finally.
            WebPool.Instance.Start(new Control());
            ServerItem server = fixture.StartTask(fixture.Plan("Url", ServerFixture.Action(EventDeclaration.EventType.UserJoined, EventActionItem.EventActionType.StartUrl,
                new ActionUrlSettings { Url = string.Format("http://127.0.0.1:{0}/joined?user=%user%", port) })));
            try
            {
                // The listener starts waiting before the pilot line is sent. The 15000 ms Wait
                // fails the test instead of hanging it.
                var request = listener.GetContextAsync();
                fixture.PilotLine("Carl entered the game.");
                Assert.True(request.Wait(15000));
                // %user% in the URL was replaced with Carl.
                Assert.Equal("Carl", request.Result.Request.QueryString["user"]);
                // Closing the response completes the program's request.
                request.Result.Response.Close();
            }
            finally
            {
                server.UnloadServer();
                listener.Stop();
                WebPool.Instance.Stop();
            }
        }

        [Fact]
        public void TaskinfoWithNoLanguageChosenSaysTheTasksEnglishText()
        {
            ServerItem server = fixture.StartTask(fixture.Plan("Info", ServerFixture.Action(EventDeclaration.EventType.TaskInfo, EventActionItem.EventActionType.Taskinfo,
                new ActionSayTaskinfoSettings())));
            List<string> chat = ServerFixture.Chat(server);
            try
            {
                // A chat line reading "taskinfo" raises the TaskInfo event; with default settings,
                // the action answers in the task's English text.
                fixture.PilotLine("Dora: taskinfo");
                ServerFixture.WaitFor(() => ServerFixture.Said(chat, "Todays task is called \"Info\""));
            }
            finally
            {
                server.UnloadServer();
            }
        }

        [Fact]
        public void RepeatingActionRepeatsWhilePilotsAreOn()
        {
            // The wait below is this interval in milliseconds plus 5000 ms of slack: 1 minute
            // gives 65000 ms.
            const int repeatEveryMinute = 1;
            // The action's timer starts with the task and says the text after its interval.
            ServerItem server = fixture.StartTask(fixture.Plan("Repeat", ServerFixture.Action(EventDeclaration.EventType.RepeatingEvent, EventActionItem.EventActionType.Say,
                new ActionSaySettings { Text = "Fly safe", RepeatEveryMinute = repeatEveryMinute })));
            List<string> chat = ServerFixture.Chat(server);
            try
            {
                // A pilot connects so that the repeating action has someone on the server.
                fixture.PilotLine("Emil (3) connected.");
                ServerFixture.WaitFor(() => ServerFixture.Said(chat, "Fly safe"), repeatEveryMinute * 60000 + 5000);
            }
            finally
            {
                server.UnloadServer();
            }
        }
    }
}
