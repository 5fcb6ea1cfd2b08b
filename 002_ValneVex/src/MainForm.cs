using Programsettings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.FTP;
using ValneVex.LanguageSupport;
using ValneVex.Pages;
using ValneVex.Scheduler;
using ValneVex.Web;

namespace ValneVex
{
    /// <summary>
    /// Main window: one tab with a ServerPage for each configured server, and the pages that the
    /// menu opens in tabs of their own.
    /// </summary>
    public class MainForm : Form
    {
        private readonly LanguageAPI language;
        private readonly Settings settings;
        private readonly TabControl tabControl;
        private readonly ToolStripMenuItem startServerItem;
        private readonly ToolStripMenuItem stopServerItem;
        private readonly Scheduler.Scheduler scheduler;
        /// <summary>
        /// Servers that the scheduler closes as soon as no pilot is left.
        /// </summary>
        private readonly List<ServerItem> closeWhenEmpty = new List<ServerItem>();
        /// <summary>
        /// Servers that the scheduler started to fly one flight only.
        /// </summary>
        private readonly List<ServerItem> stopAfterOneFlight = new List<ServerItem>();

        public List<ServerItem> Servers { get; } = new List<ServerItem>();

        public ServerItem CurrentServer => (tabControl.SelectedTab?.Controls.OfType<ServerPage>().FirstOrDefault())?.Server;

        public MainForm()
        {
            language = LanguageAPI.Instance;
            settings = Settings.Instance;
            Text = Application.ProductName;
            Width = 1100;
            Height = 750;

            tabControl = new TabControl { Dock = DockStyle.Fill };
            MenuStrip menuStrip = new MenuStrip();
            ToolStripMenuItem programMenu = AddMenu(menuStrip.Items, CreateDefaultLanguage.MAINWINDOW_MENU_PROGRAM);
            AddMenu(programMenu.DropDownItems, CreateDefaultLanguage.MAINWINDOW_MENU_PROGRAM_STATISTICS).Click += (s, e) =>
                ShowPage(new StatisticsPage(), GetText(CreateDefaultLanguage.MAINWINDOW_MENU_PROGRAM_STATISTICS));
            AddMenu(programMenu.DropDownItems, CreateDefaultLanguage.MAINWINDOW_MENU_PROGRAM_EXIT).Click += (s, e) => Close();
            ToolStripMenuItem serverMenu = AddMenu(menuStrip.Items, CreateDefaultLanguage.MAINWINDOW_MENU_SERVER);
            serverMenu.DropDownOpening += (s, e) => CheckServerMenu();
            startServerItem = AddMenu(serverMenu.DropDownItems, CreateDefaultLanguage.MAINWINDOW_MENU_SERVER_STARTSERVER);
            startServerItem.Click += (s, e) => CurrentServer?.StartServer();
            stopServerItem = AddMenu(serverMenu.DropDownItems, CreateDefaultLanguage.MAINWINDOW_MENU_SERVER_STOPSERVER);
            stopServerItem.Click += (s, e) => CurrentServer?.StopServer();
            ToolStripMenuItem flightplansMenu = AddMenu(menuStrip.Items, CreateDefaultLanguage.MAINWINDOW_MENU_FLIGHTPLANS);
            AddMenu(flightplansMenu.DropDownItems, CreateDefaultLanguage.MAINWINDOW_MENU_FLIGHTPLANS_HISTORY).Click += (s, e) => ShowTaskHistory(null);
            ToolStripMenuItem toolsMenu = AddMenu(menuStrip.Items, CreateDefaultLanguage.MAINWINDOW_MENU_TOOLS);
            AddMenu(toolsMenu.DropDownItems, CreateDefaultLanguage.MAINWINDOW_MENU_TOOLS_SCHEDULER).Click += (s, e) =>
                ShowPage(new SchedulerPage(), GetText(CreateDefaultLanguage.MAINWINDOW_MENU_TOOLS_SCHEDULER));

            Controls.Add(tabControl);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;

            scheduler = new Scheduler.Scheduler(this);
            scheduler.OnSchedulerServerStart += SchedulerServerStart;
            scheduler.OnSchedulerServerClose += SchedulerServerClose;

            // Once shown, the servers' refresh timers reach the window's thread, so each page
            // gets its server's events from the first on.
            Shown += (s, e) => LoadServers();
            FormClosing += (s, e) => UnloadPages();
        }

        /// <summary>
        /// Adds the server to the main window, with its page in a tab of its own.
        /// </summary>
        public ServerItem AddServer(ServerSettings serverSettings)
        {
            ServerItem server = new ServerItem(serverSettings, this);
            server.OnShowTaskHistory += ShowTaskHistory;
            server.OnShowTaskEditor += taskItem => ShowPage(new TaskEditorPage(taskItem), taskItem.Displayname);
            server.OnUserRemoved += name => CloseWhenEmpty(server, name);
            // The server restarts when its flight is over, after the race is stored.
            server.OnServerRestarted += text =>
            {
                if (stopAfterOneFlight.Remove(server))
                {
                    BeginInvoke(new Action(server.StopServer));
                }
            };
            server.OnServerStateChanged += (id, state) =>
            {
                if (state == ServerState.ServerNotRunning)
                {
                    closeWhenEmpty.Remove(server);
                    stopAfterOneFlight.Remove(server);
                }
            };
            Servers.Add(server);
            ShowPage(new ServerPage(server), serverSettings.Displayname);
            return server;
        }

        private void LoadServers()
        {
            WebPool.Instance.Start(this);
            foreach (ServerSettings serverSettings in settings.User.Servers)
            {
                AddServer(serverSettings);
            }
            if (tabControl.TabCount > 0)
            {
                tabControl.SelectedIndex = 0;
            }
            scheduler.Start();
        }

        /// <summary>
        /// The scheduler's start action: a new server from the simulator install, a free server or
        /// the named one starts with the action's flightplan, name and password.
        /// </summary>
        private void SchedulerServerStart(SchedulerActionStartServer action, ref bool okay, ref string message)
        {
            ServerItem server = null;
            switch (action.ServerAction)
            {
                case SchedulerActionStartServer.ServerActionType.CreateNewServer:
                    server = CreateServer(action.Version, ref message);
                    break;
                case SchedulerActionStartServer.ServerActionType.TakeExistingServer:
                    server = Servers.FirstOrDefault(s => !s.IsRunning);
                    if (server == null)
                    {
                        message = GetSchedulerText(CreateDefaultLanguage.SCHEDULER_RUN_NO_FREE_SERVER_FOUND_ERROR);
                    }
                    break;
                case SchedulerActionStartServer.ServerActionType.TakeThisServer:
                    server = Servers.FirstOrDefault(s => string.Equals(s.ServerSettings.Filename, action.ServerPath, StringComparison.OrdinalIgnoreCase));
                    if (server == null)
                    {
                        message = string.Format(GetSchedulerText(CreateDefaultLanguage.SCHEDULER_RUN_SERVER_NOT_FOUND_ERROR), action.ServerPath);
                    }
                    else if (server.IsRunning)
                    {
                        message = GetSchedulerText(CreateDefaultLanguage.SCHEDULER_RUN_SERVER_ALREADY_INUSE_ERROR);
                        server = null;
                    }
                    break;
            }
            if (server == null)
            {
                return;
            }

            string ftpError = null;
            FTPServer ftp = new FTPServer();
            ftp.OnFTPError += (part, error) => ftpError = string.Format("{0} - {1}", part, error);
            string flightplan = action.UseLocalFile ? action.LocalFlightplan :
                ftp.Download(settings.User.FTPServers.FirstOrDefault(f => f.Id == action.FTPServerId), action.FTPFilename, HelperFunctions.GetAppTempFolder());
            if (!File.Exists(flightplan) || !server.AddFlightplan(flightplan))
            {
                message = ftpError ?? string.Format(GetSchedulerText(CreateDefaultLanguage.SCHEDULER_RUN_FLIGHTPLAN_NOT_FOUND_ERROR), flightplan);
                return;
            }
            // The name and password of the action are the server's for this start only.
            server.FullStart(server.FlightplanCount - 1, action.UseOriginalServername ? null : action.Servername, action.UseOriginalPassword ? null : action.Password);
            okay = server.IsRunning;
            if (!okay)
            {
                // A start is refused only when the server's port is in use.
                message = language.GetText(CreateDefaultLanguage.SECTION_SERVERWINDOW, "CantStart");
            }
            else if (action.StopAfterOneFlight)
            {
                stopAfterOneFlight.Add(server);
            }
        }

        /// <summary>
        /// A new server folder below the new-server directory of the settings, with the next free
        /// port, added to the settings with its own tab.
        /// </summary>
        private ServerItem CreateServer(CondorVersion.CondorMainVersion version, ref string message)
        {
            if (string.IsNullOrEmpty(settings.User.NewServerDirectory))
            {
                message = GetSchedulerText(CreateDefaultLanguage.SCHEDULER_RUN_NEW_SERVER_DIRECTORY_MISSING_ERROR);
                return null;
            }
            int id = settings.User.Servers.Select(s => s.Id).DefaultIfEmpty(0).Max() + 1;
            string filename = Tools.CreateNewServer(version, Path.Combine(settings.User.NewServerDirectory, string.Format("Server{0}", id)));
            if (filename.Length == 0)
            {
                message = GetSchedulerText(CreateDefaultLanguage.SCHEDULER_RUN_CANT_CREATE_NEW_SERVER_ERROR);
                return null;
            }
            ServerSettings serverSettings = new ServerSettings { Id = id, Filename = filename, Displayname = string.Format("Server{0}", id) };
            serverSettings.Hostfile.ServerName = serverSettings.Displayname;
            serverSettings.Hostfile.Port = settings.User.Servers.Select(s => s.Hostfile.Port).DefaultIfEmpty(serverSettings.Hostfile.Port - 1).Max() + 1;
            settings.User.Servers.Add(serverSettings);
            settings.Save();
            return AddServer(serverSettings);
        }

        /// <summary>
        /// The scheduler's close action: by force after the warning text, or as soon as no pilot
        /// is left.
        /// </summary>
        private void SchedulerServerClose(SchedulerActionCloseServer action, ref bool okay, ref string message)
        {
            ServerItem server = Servers.FirstOrDefault(s => s.IsRunning && string.Equals(s.ServerSettings.Filename, action.ServerPath, StringComparison.OrdinalIgnoreCase));
            if (server == null)
            {
                message = string.Format(GetSchedulerText(CreateDefaultLanguage.SCHEDULER_RUN_SERVER_NOT_RUNNING_ERROR), action.ServerPath);
                return;
            }
            if (action.CloseMode == SchedulerActionCloseServer.CloseModeType.ForceClose)
            {
                server.SendText(action.ForceCloseWarning);
                server.StopServer();
            }
            else
            {
                closeWhenEmpty.Add(server);
                CloseWhenEmpty(server, null);
            }
            okay = true;
        }

        /// <summary>
        /// The leaving pilot is still listed as connected while his removal is reported.
        /// </summary>
        private void CloseWhenEmpty(ServerItem server, string leavingPilot)
        {
            if (closeWhenEmpty.Contains(server) && server.Users.All(u => u.Status == UserItem.UserStatus.Disconnected || u.Name == leavingPilot))
            {
                closeWhenEmpty.Remove(server);
                server.StopServer();
            }
        }

        private string GetSchedulerText(string key)
        {
            return language.GetText(CreateDefaultLanguage.SECTION_SCHEDULER, key);
        }

        private void ShowTaskHistory(TaskItem taskItem)
        {
            ShowPage(new TaskHistoryPage(taskItem), GetText(CreateDefaultLanguage.MAINWINDOW_MENU_FLIGHTPLANS_HISTORY));
        }

        private void ShowPage(MyUserControl page, string caption)
        {
            TabPage tab = new TabPage(caption);
            page.Dock = DockStyle.Fill;
            // The tab is in place first: the page is laid out at the tab's size.
            tabControl.TabPages.Add(tab);
            tab.Controls.Add(page);
            tabControl.SelectedTab = tab;
            page.OnUserControlClosed += () => ClosePage(tab, page);
        }

        private void ClosePage(TabPage tab, MyUserControl page)
        {
            page.UnloadPage();
            // Another tab is selected first: removing the selected tab leaves a stale selection.
            // The only tab is unselected, as no tab is left to select.
            tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tab) > 0 ? tabControl.TabPages.IndexOf(tab) - 1 : tabControl.TabCount > 1 ? 0 : -1;
            tabControl.TabPages.Remove(tab);
            tab.Dispose();
        }

        private void UnloadPages()
        {
            foreach (MyUserControl page in tabControl.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<MyUserControl>()))
            {
                page.UnloadPage();
            }
            scheduler.Stop();
            WebPool.Instance.Stop();
        }

        private void CheckServerMenu()
        {
            startServerItem.Enabled = CurrentServer != null && CurrentServer.CanStartTask;
            stopServerItem.Enabled = CurrentServer != null && CurrentServer.CanStopTask;
        }

        private ToolStripMenuItem AddMenu(ToolStripItemCollection items, string key)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(GetText(key));
            items.Add(item);
            return item;
        }

        private string GetText(string key)
        {
            return language.GetText(CreateDefaultLanguage.SECTION_MAINWINDOW, key);
        }
    }
}
