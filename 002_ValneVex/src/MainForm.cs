using Programsettings;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.LanguageSupport;
using ValneVex.Pages;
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
            AddMenu(toolsMenu.DropDownItems, CreateDefaultLanguage.MAINWINDOW_MENU_TOOLS_SCHEDULER).Enabled = false;

            Controls.Add(tabControl);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;

            Load += (s, e) => LoadServers();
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
        }

        private void ShowTaskHistory(TaskItem taskItem)
        {
            ShowPage(new TaskHistoryPage(taskItem), GetText(CreateDefaultLanguage.MAINWINDOW_MENU_FLIGHTPLANS_HISTORY));
        }

        private void ShowPage(MyUserControl page, string caption)
        {
            TabPage tab = new TabPage(caption);
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            tabControl.TabPages.Add(tab);
            tabControl.SelectedTab = tab;
            page.OnUserControlClosed += () => ClosePage(tab, page);
        }

        private void ClosePage(TabPage tab, MyUserControl page)
        {
            page.UnloadPage();
            // Another tab is selected first: removing the selected tab leaves a stale selection.
            tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tab) > 0 ? tabControl.TabPages.IndexOf(tab) - 1 : 0;
            tabControl.TabPages.Remove(tab);
            tab.Dispose();
        }

        private void UnloadPages()
        {
            foreach (MyUserControl page in tabControl.TabPages.Cast<TabPage>().SelectMany(t => t.Controls.OfType<MyUserControl>()))
            {
                page.UnloadPage();
            }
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
