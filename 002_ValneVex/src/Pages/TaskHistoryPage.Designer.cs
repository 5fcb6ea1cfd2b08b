namespace ValneVex.Pages
{
    partial class TaskHistoryPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.comboBoxTasks = new System.Windows.Forms.ComboBox();
            this.labelFlightplans = new ValneVex.Common.TranslatedLabel();
            this.labelFlights = new ValneVex.Common.TranslatedLabel();
            this.listViewFlights = new System.Windows.Forms.ListView();
            this.columnHeaderStartTime = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDuration = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPilots = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderFinishes = new System.Windows.Forms.ColumnHeader();
            this.labelResults = new ValneVex.Common.TranslatedLabel();
            this.listViewResults = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.labelFlightCount = new ValneVex.Common.TranslatedLabel();
            this.labelFlightCountValue = new System.Windows.Forms.Label();
            this.labelPilotCountValue = new System.Windows.Forms.Label();
            this.labelPilotCount = new ValneVex.Common.TranslatedLabel();
            this.labelFinsisherCountValue = new System.Windows.Forms.Label();
            this.labelFinsisherCount = new ValneVex.Common.TranslatedLabel();
            this.labelAverageTimeValue = new System.Windows.Forms.Label();
            this.labelAverageTime = new ValneVex.Common.TranslatedLabel();
            this.labelFlownKMValue = new System.Windows.Forms.Label();
            this.labelFlownKM = new ValneVex.Common.TranslatedLabel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageOverallRecords = new System.Windows.Forms.TabPage();
            this.listViewRecords = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.textBoxServerLog = new System.Windows.Forms.TextBox();
            this.labelAverageSpeed = new ValneVex.Common.TranslatedLabel();
            this.labelAverageSpeedValue = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabPageOverallRecords.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBoxTasks
            // 
            this.comboBoxTasks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTasks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTasks.FormattingEnabled = true;
            this.comboBoxTasks.Location = new System.Drawing.Point(3, 24);
            this.comboBoxTasks.Name = "comboBoxTasks";
            this.comboBoxTasks.Size = new System.Drawing.Size(664, 21);
            this.comboBoxTasks.TabIndex = 0;
            this.comboBoxTasks.SelectedIndexChanged += new System.EventHandler(this.ComboBoxTasks_SelectedIndexChanged);
            // 
            // labelFlightplans
            // 
            this.labelFlightplans.AppendText = ":";
            this.labelFlightplans.AutoSize = true;
            this.labelFlightplans.DefaultText = "Flightplan";
            this.labelFlightplans.LanguageItem = "TASKHISTORY_TASKS";
            this.labelFlightplans.LanguageSection = "SECTION_TASKHISTORY";
            this.labelFlightplans.Location = new System.Drawing.Point(3, 8);
            this.labelFlightplans.Name = "labelFlightplans";
            this.labelFlightplans.Size = new System.Drawing.Size(55, 13);
            this.labelFlightplans.TabIndex = 1;
            this.labelFlightplans.Text = "Flightplan:";
            // 
            // labelFlights
            // 
            this.labelFlights.AppendText = ":";
            this.labelFlights.AutoSize = true;
            this.labelFlights.DefaultText = "Flights";
            this.labelFlights.LanguageItem = "TASKHISTORY_FLIGHTS";
            this.labelFlights.LanguageSection = "SECTION_TASKHISTORY";
            this.labelFlights.Location = new System.Drawing.Point(3, 107);
            this.labelFlights.Name = "labelFlights";
            this.labelFlights.Size = new System.Drawing.Size(40, 13);
            this.labelFlights.TabIndex = 2;
            this.labelFlights.Text = "Flights:";
            // 
            // listViewFlights
            // 
            this.listViewFlights.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewFlights.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderStartTime,
            this.columnHeaderDuration,
            this.columnHeaderPilots,
            this.columnHeaderFinishes});
            this.listViewFlights.FullRowSelect = true;
            this.listViewFlights.GridLines = true;
            this.listViewFlights.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewFlights.HideSelection = false;
            this.listViewFlights.Location = new System.Drawing.Point(6, 123);
            this.listViewFlights.Name = "listViewFlights";
            this.listViewFlights.Size = new System.Drawing.Size(315, 97);
            this.listViewFlights.TabIndex = 3;
            this.listViewFlights.UseCompatibleStateImageBehavior = false;
            this.listViewFlights.View = System.Windows.Forms.View.Details;
            this.listViewFlights.SelectedIndexChanged += new System.EventHandler(this.ListViewFlights_SelectedIndexChanged);
            // 
            // columnHeaderStartTime
            // 
            this.columnHeaderStartTime.Text = "Start";
            this.columnHeaderStartTime.Width = 110;
            // 
            // columnHeaderDuration
            // 
            this.columnHeaderDuration.Text = "Duration";
            // 
            // columnHeaderPilots
            // 
            this.columnHeaderPilots.Text = "Pilots";
            this.columnHeaderPilots.Width = 50;
            // 
            // columnHeaderFinishes
            // 
            this.columnHeaderFinishes.Text = "Finished";
            // 
            // labelResults
            // 
            this.labelResults.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelResults.AppendText = ":";
            this.labelResults.AutoSize = true;
            this.labelResults.DefaultText = "Results";
            this.labelResults.LanguageItem = "TASKHISTORY_RESULTS";
            this.labelResults.LanguageSection = "SECTION_TASKHISTORY";
            this.labelResults.Location = new System.Drawing.Point(3, 226);
            this.labelResults.Name = "labelResults";
            this.labelResults.Size = new System.Drawing.Size(40, 13);
            this.labelResults.TabIndex = 4;
            this.labelResults.Text = "Result:";
            // 
            // listViewResults
            // 
            this.listViewResults.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.listViewResults.FullRowSelect = true;
            this.listViewResults.GridLines = true;
            this.listViewResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewResults.HideSelection = false;
            this.listViewResults.Location = new System.Drawing.Point(6, 242);
            this.listViewResults.Name = "listViewResults";
            this.listViewResults.Size = new System.Drawing.Size(661, 109);
            this.listViewResults.TabIndex = 5;
            this.listViewResults.UseCompatibleStateImageBehavior = false;
            this.listViewResults.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Rank";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Player";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "CN";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "RN";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Plane";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Distance";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Flighttime";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Speed";
            this.columnHeader13.Width = 90;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Penalty";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Score";
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Teamscore";
            this.columnHeader16.Width = 80;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Team";
            // 
            // labelFlightCount
            // 
            this.labelFlightCount.AppendText = ":";
            this.labelFlightCount.AutoSize = true;
            this.labelFlightCount.DefaultText = "Flight count";
            this.labelFlightCount.LanguageItem = "TASKHISTORY_FLIGHTCOUNT";
            this.labelFlightCount.LanguageSection = "SECTION_TASKHISTORY";
            this.labelFlightCount.Location = new System.Drawing.Point(3, 58);
            this.labelFlightCount.Name = "labelFlightCount";
            this.labelFlightCount.Size = new System.Drawing.Size(65, 13);
            this.labelFlightCount.TabIndex = 6;
            this.labelFlightCount.Text = "Flight count:";
            // 
            // labelFlightCountValue
            // 
            this.labelFlightCountValue.Location = new System.Drawing.Point(74, 59);
            this.labelFlightCountValue.Name = "labelFlightCountValue";
            this.labelFlightCountValue.Size = new System.Drawing.Size(54, 13);
            this.labelFlightCountValue.TabIndex = 7;
            this.labelFlightCountValue.Text = "00000";
            this.labelFlightCountValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPilotCountValue
            // 
            this.labelPilotCountValue.Location = new System.Drawing.Point(271, 58);
            this.labelPilotCountValue.Name = "labelPilotCountValue";
            this.labelPilotCountValue.Size = new System.Drawing.Size(38, 13);
            this.labelPilotCountValue.TabIndex = 9;
            this.labelPilotCountValue.Text = "00000";
            this.labelPilotCountValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelPilotCount
            // 
            this.labelPilotCount.AppendText = ":";
            this.labelPilotCount.AutoSize = true;
            this.labelPilotCount.DefaultText = "Pilot count";
            this.labelPilotCount.LanguageItem = "TASKHISTORY_PILOTCOUNT";
            this.labelPilotCount.LanguageSection = "SECTION_TASKHISTORY";
            this.labelPilotCount.Location = new System.Drawing.Point(153, 58);
            this.labelPilotCount.Name = "labelPilotCount";
            this.labelPilotCount.Size = new System.Drawing.Size(60, 13);
            this.labelPilotCount.TabIndex = 8;
            this.labelPilotCount.Text = "Pilot count:";
            // 
            // labelFinsisherCountValue
            // 
            this.labelFinsisherCountValue.Location = new System.Drawing.Point(490, 59);
            this.labelFinsisherCountValue.Name = "labelFinsisherCountValue";
            this.labelFinsisherCountValue.Size = new System.Drawing.Size(38, 13);
            this.labelFinsisherCountValue.TabIndex = 11;
            this.labelFinsisherCountValue.Text = "00000";
            this.labelFinsisherCountValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFinsisherCount
            // 
            this.labelFinsisherCount.AppendText = ":";
            this.labelFinsisherCount.AutoSize = true;
            this.labelFinsisherCount.DefaultText = "Finisher count";
            this.labelFinsisherCount.LanguageItem = "TASKHISTORY_FINISHERCOUNT";
            this.labelFinsisherCount.LanguageSection = "SECTION_TASKHISTORY";
            this.labelFinsisherCount.Location = new System.Drawing.Point(331, 59);
            this.labelFinsisherCount.Name = "labelFinsisherCount";
            this.labelFinsisherCount.Size = new System.Drawing.Size(76, 13);
            this.labelFinsisherCount.TabIndex = 10;
            this.labelFinsisherCount.Text = "Finisher count:";
            // 
            // labelAverageTimeValue
            // 
            this.labelAverageTimeValue.Location = new System.Drawing.Point(251, 76);
            this.labelAverageTimeValue.Name = "labelAverageTimeValue";
            this.labelAverageTimeValue.Size = new System.Drawing.Size(58, 13);
            this.labelAverageTimeValue.TabIndex = 15;
            this.labelAverageTimeValue.Text = "00:00:00";
            this.labelAverageTimeValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelAverageTime
            // 
            this.labelAverageTime.AppendText = ":";
            this.labelAverageTime.AutoSize = true;
            this.labelAverageTime.DefaultText = "Average time";
            this.labelAverageTime.LanguageItem = "TASKHISTORY_AVERAGETIME";
            this.labelAverageTime.LanguageSection = "SECTION_TASKHISTORY";
            this.labelAverageTime.Location = new System.Drawing.Point(153, 76);
            this.labelAverageTime.Name = "labelAverageTime";
            this.labelAverageTime.Size = new System.Drawing.Size(72, 13);
            this.labelAverageTime.TabIndex = 14;
            this.labelAverageTime.Text = "Average time:";
            // 
            // labelFlownKMValue
            // 
            this.labelFlownKMValue.Location = new System.Drawing.Point(74, 77);
            this.labelFlownKMValue.Name = "labelFlownKMValue";
            this.labelFlownKMValue.Size = new System.Drawing.Size(54, 13);
            this.labelFlownKMValue.TabIndex = 13;
            this.labelFlownKMValue.Text = "00000";
            this.labelFlownKMValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelFlownKM
            // 
            this.labelFlownKM.AppendText = ":";
            this.labelFlownKM.AutoSize = true;
            this.labelFlownKM.DefaultText = "Flown KM";
            this.labelFlownKM.LanguageItem = "TASKHISTORY_FLOWNKM";
            this.labelFlownKM.LanguageSection = "SECTION_TASKHISTORY";
            this.labelFlownKM.Location = new System.Drawing.Point(3, 76);
            this.labelFlownKM.Name = "labelFlownKM";
            this.labelFlownKM.Size = new System.Drawing.Size(57, 13);
            this.labelFlownKM.TabIndex = 12;
            this.labelFlownKM.Text = "Flown KM:";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Image = global::ValneVex.Properties.Resources.Close;
            this.buttonClose.Location = new System.Drawing.Point(496, 361);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(171, 33);
            this.buttonClose.TabIndex = 18;
            this.buttonClose.Text = "Close History";
            this.buttonClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPageOverallRecords);
            this.tabControl.Controls.Add(this.tabPageLog);
            this.tabControl.Location = new System.Drawing.Point(327, 99);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(340, 124);
            this.tabControl.TabIndex = 19;
            // 
            // tabPageOverallRecords
            // 
            this.tabPageOverallRecords.Controls.Add(this.listViewRecords);
            this.tabPageOverallRecords.Location = new System.Drawing.Point(4, 22);
            this.tabPageOverallRecords.Name = "tabPageOverallRecords";
            this.tabPageOverallRecords.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOverallRecords.Size = new System.Drawing.Size(332, 98);
            this.tabPageOverallRecords.TabIndex = 0;
            this.tabPageOverallRecords.Text = "Overall Records";
            this.tabPageOverallRecords.UseVisualStyleBackColor = true;
            // 
            // listViewRecords
            // 
            this.listViewRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewRecords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listViewRecords.FullRowSelect = true;
            this.listViewRecords.GridLines = true;
            this.listViewRecords.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listViewRecords.HideSelection = false;
            this.listViewRecords.Location = new System.Drawing.Point(1, 2);
            this.listViewRecords.Name = "listViewRecords";
            this.listViewRecords.Size = new System.Drawing.Size(328, 93);
            this.listViewRecords.TabIndex = 19;
            this.listViewRecords.UseCompatibleStateImageBehavior = false;
            this.listViewRecords.View = System.Windows.Forms.View.Details;
            this.listViewRecords.SelectedIndexChanged += new System.EventHandler(this.listViewRecords_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Pilot";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Plane";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Time";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Penalty";
            this.columnHeader8.Width = 50;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.textBoxServerLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLog.Size = new System.Drawing.Size(332, 98);
            this.tabPageLog.TabIndex = 1;
            this.tabPageLog.Text = "Server Log";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // textBoxServerLog
            // 
            this.textBoxServerLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxServerLog.Location = new System.Drawing.Point(3, 3);
            this.textBoxServerLog.Multiline = true;
            this.textBoxServerLog.Name = "textBoxServerLog";
            this.textBoxServerLog.ReadOnly = true;
            this.textBoxServerLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxServerLog.Size = new System.Drawing.Size(326, 92);
            this.textBoxServerLog.TabIndex = 0;
            // 
            // labelAverageSpeed
            // 
            this.labelAverageSpeed.AppendText = ":";
            this.labelAverageSpeed.AutoSize = true;
            this.labelAverageSpeed.DefaultText = "Average speed";
            this.labelAverageSpeed.LanguageItem = "TASKHISTORY_AVERAGESPEED";
            this.labelAverageSpeed.LanguageSection = "SECTION_TASKHISTORY";
            this.labelAverageSpeed.Location = new System.Drawing.Point(331, 77);
            this.labelAverageSpeed.Name = "labelAverageSpeed";
            this.labelAverageSpeed.Size = new System.Drawing.Size(82, 13);
            this.labelAverageSpeed.TabIndex = 20;
            this.labelAverageSpeed.Text = "Average speed:";
            // 
            // labelAverageSpeedValue
            // 
            this.labelAverageSpeedValue.Location = new System.Drawing.Point(486, 76);
            this.labelAverageSpeedValue.Name = "labelAverageSpeedValue";
            this.labelAverageSpeedValue.Size = new System.Drawing.Size(42, 13);
            this.labelAverageSpeedValue.TabIndex = 21;
            this.labelAverageSpeedValue.Text = "00000";
            this.labelAverageSpeedValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TaskHistoryPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelAverageSpeedValue);
            this.Controls.Add(this.labelAverageSpeed);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.labelAverageTimeValue);
            this.Controls.Add(this.labelAverageTime);
            this.Controls.Add(this.labelFlownKMValue);
            this.Controls.Add(this.labelFlownKM);
            this.Controls.Add(this.labelFinsisherCountValue);
            this.Controls.Add(this.labelFinsisherCount);
            this.Controls.Add(this.labelPilotCountValue);
            this.Controls.Add(this.labelPilotCount);
            this.Controls.Add(this.labelFlightCountValue);
            this.Controls.Add(this.labelFlightCount);
            this.Controls.Add(this.listViewResults);
            this.Controls.Add(this.labelResults);
            this.Controls.Add(this.listViewFlights);
            this.Controls.Add(this.labelFlights);
            this.Controls.Add(this.labelFlightplans);
            this.Controls.Add(this.comboBoxTasks);
            this.Name = "TaskHistoryPage";
            this.Size = new System.Drawing.Size(677, 406);
            this.tabControl.ResumeLayout(false);
            this.tabPageOverallRecords.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabPageLog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxTasks;
        private ValneVex.Common.TranslatedLabel labelFlightplans;
        private ValneVex.Common.TranslatedLabel labelFlights;
        private System.Windows.Forms.ListView listViewFlights;
        private System.Windows.Forms.ColumnHeader columnHeaderStartTime;
        private System.Windows.Forms.ColumnHeader columnHeaderDuration;
        private System.Windows.Forms.ColumnHeader columnHeaderPilots;
        private System.Windows.Forms.ColumnHeader columnHeaderFinishes;
        private ValneVex.Common.TranslatedLabel labelResults;
        private System.Windows.Forms.ListView listViewResults;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private ValneVex.Common.TranslatedLabel labelFlightCount;
        private System.Windows.Forms.Label labelFlightCountValue;
        private System.Windows.Forms.Label labelPilotCountValue;
        private ValneVex.Common.TranslatedLabel labelPilotCount;
        private System.Windows.Forms.Label labelFinsisherCountValue;
        private ValneVex.Common.TranslatedLabel labelFinsisherCount;
        private System.Windows.Forms.Label labelAverageTimeValue;
        private ValneVex.Common.TranslatedLabel labelAverageTime;
        private System.Windows.Forms.Label labelFlownKMValue;
        private ValneVex.Common.TranslatedLabel labelFlownKM;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageOverallRecords;
        private System.Windows.Forms.ListView listViewRecords;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TabPage tabPageLog;
        private System.Windows.Forms.TextBox textBoxServerLog;
        private ValneVex.Common.TranslatedLabel labelAverageSpeed;
        private System.Windows.Forms.Label labelAverageSpeedValue;
    }
}
