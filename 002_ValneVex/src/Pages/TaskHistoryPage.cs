/*
 * Shows the stored history of flight tasks from a SQLite database. Picking a task in the combo box
 * fills the flights list, the best-result records and the statistics labels. Picking a flight
 * loads its result table and server log. Picking a record selects the matching flight, which fires
 * the flight handler and reloads both. raceIds and bestRaceIds run parallel to the rows of
 * listViewFlights and listViewRecords, so row index i in a list view must always map to element i
 * of its id list. The page's own queries are wrapped in OpenConnection and CloseConnection on the
 * shared Database instance.
 */
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.Database;
using ValneVex.LanguageSupport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace ValneVex.Pages
{
    public partial class TaskHistoryPage : MyUserControl
    {
        #region SQL
        /// <summary>
        /// rowid is aliased as id because LoadAllTasks reads the column by that name; sorting by
        /// display name fixes the order of the combo items and of taskNames.
        /// </summary>
        private static readonly string SQL_GET_ALL_TASKS = "select displayname, rowid as id from tasks order by displayname";
        /// <summary>
        /// Newest race first; this row order is the order of both listViewFlights rows and raceIds
        /// entries.
        /// </summary>
        private static readonly string SQL_GET_RACES = "select starttime, endtime, users, rowid from races where taskid = @taskid order by starttime desc";
        /// <summary>
        /// Lowering the status lets any letter case of "finished" count; the query always returns
        /// one row holding the count.
        /// </summary>
        private static readonly string SQL_GET_FINISHED = "select count(*) as finished from raceresults where raceid = @raceid and lower(status) = 'finished'";
        /// <summary>
        /// LoadRaceResult reads the columns of this select by name (rank, status, player, cn, rn,
        /// plane, distance, FlightTime, speed, penalty, score, teamscore, team), so they must exist
        /// in raceresults.
        /// </summary>
        private static readonly string SQL_GET_RACERESULT = "select * from raceresults where raceid = @raceid order by rank";
        /// <summary>
        /// Entries are ordered by datetime, which LoadServerLog reads as a file time.
        /// </summary>
        private static readonly string SQL_GET_SERVERLOG = "select * from serverlog where raceid = @raceid order by datetime";
        #endregion

        #region Members
        private readonly Database.Database database = Database.Database.Instance;
        /// <summary>
        /// Index i matches combo item i, so SelectTask can use the combo's SelectedIndex directly
        /// as an index here.
        /// </summary>
        private readonly List<TaskNameItem> taskNames = new List<TaskNameItem>();
        /// <summary>
        /// raceIds[i] is the rowid of the race shown in listViewFlights row i; filled in
        /// SelectTask, read by the two loaders and SearchRace.
        /// </summary>
        private readonly List<long> raceIds = new List<long>();
        private readonly Statistics statistics = new Statistics();
        private readonly LanguageAPI language = LanguageAPI.Instance;
        /// <summary>
        /// bestRaceIds[i] is the race id behind listViewRecords row i, used by SearchRace to find
        /// that race among raceIds.
        /// </summary>
        private List<long> bestRaceIds = new List<long>();
        #endregion

        #region Construct and Destruct
        /// <summary>
        /// Create a new TaskHistoryPage 
        /// </summary>
        public TaskHistoryPage(TaskItem taskItem)
        {
            // Must run first: LoadLanguage writes into the column headers, and LoadAllTasks sets
            // the combo index, which fires the handler that fills every other control.
            InitializeComponent();

            LoadLanguage();
            // With a null taskItem no task matches, and the first task in the list is preselected.
            LoadAllTasks(taskItem);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Close the page
        /// </summary>
        public override void UnloadPage() { }
        /// <summary>
        /// Reload the settings
        /// </summary>
        public override void ReloadSettings() { }
        /// <summary>
        /// Empty: this page does no background loading.
        /// </summary>
        public override void StartLoading() { }
        public override void StopLoading() { }
        /// <summary>
        /// Raised only by ButtonClose_Click; the hosting code listens to it to remove the page.
        /// </summary>
        public override event OnUserControlClosedHandler OnUserControlClosed;
        #endregion

        #region Language
        /// <summary>
        /// Load the translated strings
        /// </summary>
        private void LoadLanguage()
        {
            // Only plain controls and column headers are translated here. The column indexes must
            // match the designer order, e.g. results column 7 is the flight time column and gets
            // "ColumnTime".
            buttonClose.Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "Close");
            listViewFlights.Columns[0].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnStart");
            listViewFlights.Columns[1].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnDuration");
            listViewFlights.Columns[2].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnPilots");
            listViewFlights.Columns[3].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnFinished");
            listViewRecords.Columns[0].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnPilot");
            listViewRecords.Columns[1].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnPlane");
            listViewRecords.Columns[2].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnTime");
            listViewRecords.Columns[3].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnPenalty");
            listViewResults.Columns[0].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnRank");
            listViewResults.Columns[1].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnStatus");
            listViewResults.Columns[2].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnPilot");
            listViewResults.Columns[3].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnCN");
            listViewResults.Columns[4].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnRN");
            listViewResults.Columns[5].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnPlane");
            listViewResults.Columns[6].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnDistance");
            listViewResults.Columns[7].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnTime");
            listViewResults.Columns[8].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnSpeed");
            listViewResults.Columns[9].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnPenalty");
            listViewResults.Columns[10].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnScore");
            listViewResults.Columns[11].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnTeamscore");
            listViewResults.Columns[12].Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ColumnTeam");
            tabPageOverallRecords.Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "OverallRecords");
            tabPageLog.Text = language.GetText(CreateDefaultLanguage.SECTION_TASKHISTORY, "ServerLog");
        }
        #endregion

        #region Load flighttasks
        /// <summary>
        /// Load all tasks
        /// </summary>
        private void LoadAllTasks(TaskItem taskItem)
        {
            database.OpenConnection();
            taskNames.Clear();
            comboBoxTasks.Items.Clear();
            // -1 stands for no requested task and can never equal a rowid read from the table.
            long taskId = taskItem != null ? database.GetTaskId(taskItem) : -1;
            int taskIndex = -1;
            // The query takes no parameters, so null is passed for the parameter list.
            DataTable dataTable = database.Query(SQL_GET_ALL_TASKS, null);
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                taskNames.Add(new TaskNameItem(dataTable.Rows[i].Field<long>("id"), dataTable.Rows[i].Field<string>("displayname")));
                comboBoxTasks.Items.Add(dataTable.Rows[i].Field<string>("displayname"));
                // Example: if the requested task has id 5 and is the third row, taskIndex becomes
                // 2 and that combo item is preselected.
                if(taskId == dataTable.Rows[i].Field<long>("id"))
                {
                    taskIndex = i;
                }
            }
            // Setting SelectedIndex fires ComboBoxTasks_SelectedIndexChanged when the index
            // changes, so the chosen task is loaded right away.
            if(taskIndex > -1)
                comboBoxTasks.SelectedIndex = taskIndex;
            else
                comboBoxTasks.SelectedIndex = comboBoxTasks.Items.Count > 0 ? 0 : -1;

            database.CloseConnection();
        }
        #endregion

        /// <summary>
        /// User has selected another task
        /// </summary>
        private void SelectTask(int index)
        {
            // Both list views and both id lists are cleared together so no stale id can be paired
            // with a new row.
            listViewFlights.Items.Clear();
            // Redraw is suspended while rows are added; EndUpdate at the end of the method resumes
            // it on every path.
            listViewFlights.BeginUpdate();
            listViewRecords.Items.Clear();
            listViewResults.Items.Clear();
            textBoxServerLog.Clear();
            bestRaceIds.Clear();
            raceIds.Clear();
            int flightCount = 0;
            // -1 means no task is selected; then only the statistics labels are refreshed.
            if (index > -1)
            {
                database.OpenConnection();
                List<System.Data.SQLite.SQLiteParameter> parameters = new List<System.Data.SQLite.SQLiteParameter>
                {
                    new System.Data.SQLite.SQLiteParameter("taskid", taskNames[index].Id)
                };
                DataTable dataTable = database.Query(SQL_GET_RACES, parameters);
                flightCount = dataTable.Rows.Count;
                foreach (DataRow row in dataTable.Rows)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    //Start
                    DateTime start = DateTime.Parse(row.Field<string>("starttime"));
                    // starttime and endtime are stored as text and parsed with DateTime.Parse,
                    // which throws on text it cannot read.
                    DateTime end = DateTime.Parse(row.Field<string>("endtime"));
                    // The UseUTC user setting chooses between the stored time and its local
                    // conversion; the format shows year.month.day, a dash, then hours:minutes.
                    listViewItem.Text = (Programsettings.Settings.Instance.User.UseUTC ? start : HelperFunctions.DateTimeToLocal(start)).ToString("yyyy.MM.dd - HH:mm");
                    //Duration
                    listViewItem.SubItems.Add((end - start).ToString("hh\\:mm\\:ss"));
                    //User
                    listViewItem.SubItems.Add(row.Field<long>("users").ToString());
                    //Finished
                    List<System.Data.SQLite.SQLiteParameter> parametersFinish = new List<System.Data.SQLite.SQLiteParameter>
                    {
                        new System.Data.SQLite.SQLiteParameter("raceid", row.Field<long>("rowid"))
                    };
                    // Runs one extra count query per race to fill the Finished column.
                    DataTable dataTableFinished = database.Query(SQL_GET_FINISHED, parametersFinish);
                    // Appended in the same loop that adds the row, which keeps raceIds aligned
                    // with listViewFlights.
                    raceIds.Add(row.Field<long>("rowid"));
                    // "yes" needs at least one finisher; a zero count or an empty result gives
                    // "no".
                    listViewItem.SubItems.Add((dataTableFinished.Rows.Count > 0 && dataTableFinished.Rows[0].Field<long>("finished") > 0) ? "yes" : "no");
                    listViewFlights.Items.Add(listViewItem);
                }
                //load the records
                database.CloseConnection();
                // Records come from the Database helper instead of a local query; each item's
                // RaceId is stored in bestRaceIds at the same index as its row.
                List<DBRaceResultItem> raceResults = database.GetBestResultsWithTaskId(taskNames[index].Id);
                for (int i = 0; i < raceResults.Count; i++)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = raceResults[i].Player;
                    listViewItem.SubItems.Add(raceResults[i].Plane);
                    listViewItem.SubItems.Add(raceResults[i].Time);
                    listViewItem.SubItems.Add(raceResults[i].Penalty);
                    listViewRecords.Items.Add(listViewItem);
                    bestRaceIds.Add(raceResults[i].RaceId);
                }
            }
            // load statistics; with no task chosen, the id -1 finds no rows
            long taskId = index > -1 ? taskNames[index].Id : -1;
            // The flight count comes from the races query above, the other values from Statistics.
            labelFlightCountValue.Text = $"{flightCount}";
            labelPilotCountValue.Text = $"{statistics.GetUserFlightCount(taskId, false)}";
            labelFinsisherCountValue.Text = $"{statistics.GetUserFlightCount(taskId, true)}";
            labelFlownKMValue.Text = $"{statistics.GetDistance(taskId)}";
            labelAverageTimeValue.Text = $"{statistics.GetAverageTime(taskId)}";
            labelAverageSpeedValue.Text = $"{statistics.GetAverageSpeed(taskId)}";
            listViewFlights.EndUpdate();
        }

        /// <summary>
        /// Searches the flight of the selected record
        /// </summary>
        private void SearchRace()
        {
            // Acts only when exactly one record is selected.
            if (listViewRecords.SelectedIndices.Count == 1)
            {
                for (int i = 0; i < raceIds.Count; i++)
                {
                    // If the record's race is not among the loaded flights, the flight selection
                    // stays unchanged.
                    if (raceIds[i] == bestRaceIds[listViewRecords.SelectedIndices[0]])
                    {
                        // Clearing and then adding an index fires
                        // ListViewFlights_SelectedIndexChanged, so the results and log of the
                        // found flight are loaded.
                        listViewFlights.SelectedIndices.Clear();
                        listViewFlights.SelectedIndices.Add(i);
                        listViewFlights.EnsureVisible(i);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Load the selected race an display it's result
        /// </summary>
        private void LoadRaceResult()
        {
            listViewResults.Items.Clear();
            // The bounds check keeps the selected row index inside raceIds, so a row without a
            // matching id loads nothing.
            if(listViewFlights.SelectedIndices.Count == 1 && listViewFlights.SelectedIndices[0] > -1 && listViewFlights.SelectedIndices[0] < raceIds.Count)
            {
                long raceId = raceIds[listViewFlights.SelectedIndices[0]];
                database.OpenConnection();
                List<System.Data.SQLite.SQLiteParameter> parameters = new List<System.Data.SQLite.SQLiteParameter>
                {
                    new System.Data.SQLite.SQLiteParameter("raceid", raceId)
                };
                DataTable dataTable = database.Query(SQL_GET_RACERESULT, parameters);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = dataTable.Rows[i].Field<long>("rank").ToString();
                    item.SubItems.Add(dataTable.Rows[i].Field<string>("status"));
                    item.SubItems.Add(dataTable.Rows[i].Field<string>("player"));
                    item.SubItems.Add(dataTable.Rows[i].Field<string>("cn"));
                    item.SubItems.Add(dataTable.Rows[i].Field<string>("rn"));
                    item.SubItems.Add(dataTable.Rows[i].Field<string>("plane"));
                    // The stored distance is divided by 1000 and rounded to two places, e.g.
                    // 12345.6 becomes 12.35.
                    item.SubItems.Add(DoubleToString(dataTable.Rows[i].Field<double>("distance") / 1000d, 2));
                    // FlightTime holds seconds, e.g. 3725 is shown as 01:02:05.
                    item.SubItems.Add(TimeSpan.FromSeconds(dataTable.Rows[i].Field<long>("FlightTime")).ToString());
                    // Speed is passed through ConvertTools with the KmH unit before rounding to
                    // two places.
                    item.SubItems.Add(DoubleToString(ConvertTools.ConvertToRaceResultValue(dataTable.Rows[i].Field<double>("speed"), ConvertTools.Unit.KmH), 2));
                    // Penalty, score and teamscore are rounded to whole numbers; negative values
                    // show as 0.
                    item.SubItems.Add(DoubleToString(dataTable.Rows[i].Field<double>("penalty"), 0));
                    item.SubItems.Add(DoubleToString(dataTable.Rows[i].Field<double>("score"), 0));
                    item.SubItems.Add(DoubleToString(dataTable.Rows[i].Field<double>("teamscore"), 0));
                    item.SubItems.Add(dataTable.Rows[i].Field<long>("team").ToString());
                    listViewResults.Items.Add(item);
                }
                database.CloseConnection();
            }
        }

        /// <summary>
        /// Convert a text with data results back to a list of data result
        /// </summary>
        private List<DataResult> StringToDataResult(string text)
        {
            List<DataResult> results = new List<DataResult>();
            // Each line has the form "type|value", e.g. "3|abc" gives a DataResult of type 3 with
            // value "abc". Lines must be split by CRLF.
            foreach(string line in text.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                string[] parts = line.Split(new string[] { "|" }, StringSplitOptions.None);
                // Lines without exactly one "|" are skipped, including empty lines and values that
                // contain "|" themselves.
                if (parts.Length == 2)
                {
                    // int.Parse throws if the type part is not an integer.
                    results.Add(new DataResult((DataDeclaration.TypeOfData)int.Parse(parts[0]), parts[1]));
                }
            }
            return results;
        }

        /// <summary>
        /// Loads the serverlog of the selected race
        /// </summary>
        private void LoadServerLog()
        {
            textBoxServerLog.Text = string.Empty;
            if (listViewFlights.SelectedIndices.Count == 1 && listViewFlights.SelectedIndices[0] > -1 && listViewFlights.SelectedIndices[0] < raceIds.Count)
            {
                long raceId = raceIds[listViewFlights.SelectedIndices[0]];
                database.OpenConnection();
                List<System.Data.SQLite.SQLiteParameter> parameters = new List<System.Data.SQLite.SQLiteParameter>
                {
                    new System.Data.SQLite.SQLiteParameter("raceid", raceId)
                };
                DataTable dataTable = database.Query(SQL_GET_SERVERLOG, parameters);
                // This EventList, built with null arguments, is used only to turn stored events
                // into text.
                EventList eventList = new EventList(null, null);
                StringBuilder textOfLog = new StringBuilder();
                for(int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // The stored datetime is a Windows file time shown as UTC in the current
                    // culture's default format; the eventtype and dataresult columns are turned
                    // back into an event type and a list of data results for the text.
                    textOfLog.AppendLine($"{DateTime.FromFileTimeUtc(dataTable.Rows[i].Field<long>("datetime"))}:> {eventList.GetEventText((EventDeclaration.EventType)dataTable.Rows[i].Field<long>("eventtype"), StringToDataResult(dataTable.Rows[i].Field<string>("dataresult")), true)}");
                }
                textBoxServerLog.Text = textOfLog.ToString();
                database.CloseConnection();
            }
        }

        /// <summary>
        /// Converts a double value to a string with specific decimals
        /// </summary>
        private string DoubleToString(double value, int decimals)
        {
            // Negative values are clamped to 0 before rounding. Math.Round rounds halves to even,
            // so 6.5 with 0 decimals gives 6 and 7.5 gives 8. ToString uses the current culture.
            return Math.Round(value < 0 ? 0 : value, decimals).ToString();
        }

        /// <summary>
        /// Close the page
        /// </summary>
        private void ButtonClose_Click(object sender, EventArgs e)
        {
            // UnloadPage is empty here but runs before the close event is raised.
            UnloadPage();
            OnUserControlClosed?.Invoke();
        }

        /// <summary>
        /// The user has selected another task
        /// </summary>
        private void ComboBoxTasks_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex can be -1, which SelectTask treats as no task.
            SelectTask(comboBoxTasks.SelectedIndex);
        }

        /// <summary>
        /// The user has selected another flight
        /// </summary>
        private void ListViewFlights_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every selection change, including a deselect, which leaves both the results
            // and the log empty.
            LoadRaceResult();
            LoadServerLog();
        }

        /// <summary>
        /// Searches the flight of the selected record
        /// </summary>
        private void listViewRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a record moves the flight selection, which in turn fires the flight
            // handler.
            SearchRace();
        }
    }
}
