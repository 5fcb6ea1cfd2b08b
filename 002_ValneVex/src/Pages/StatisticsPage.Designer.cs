using ValneVex.Common;

namespace ValneVex.Pages {
    partial class StatisticsPage {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.buttonCloseStatistics = new System.Windows.Forms.Button();
            this.textBoxCompleteUserCount = new System.Windows.Forms.TextBox();
            this.textBoxFinishedUserCount = new System.Windows.Forms.TextBox();
            this.textBoxRaceCount = new System.Windows.Forms.TextBox();
            this.textBoxMostUserOnServer = new System.Windows.Forms.TextBox();
            this.textBoxFlownKM = new System.Windows.Forms.TextBox();
            this.labelFlownKM = new ValneVex.Common.TranslatedLabel();
            this.labelMostUserOnServer = new ValneVex.Common.TranslatedLabel();
            this.labelRaceCount = new ValneVex.Common.TranslatedLabel();
            this.labelFinishedUserCount = new ValneVex.Common.TranslatedLabel();
            this.labelCompleteUserCount = new ValneVex.Common.TranslatedLabel();
            this.labelToday = new ValneVex.Common.TranslatedLabel();
            this.textBoxFlownKMToday = new System.Windows.Forms.TextBox();
            this.textBoxMostUserOnServerToday = new System.Windows.Forms.TextBox();
            this.textBoxRaceCountToday = new System.Windows.Forms.TextBox();
            this.textBoxFinishedUserCountToday = new System.Windows.Forms.TextBox();
            this.textBoxCompleteUserCountToday = new System.Windows.Forms.TextBox();
            this.labelTotal = new ValneVex.Common.TranslatedLabel();
            this.SuspendLayout();
            // 
            // buttonCloseStatistics
            // 
            this.buttonCloseStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCloseStatistics.Image = global::ValneVex.Properties.Resources.Close;
            this.buttonCloseStatistics.Location = new System.Drawing.Point(628, 441);
            this.buttonCloseStatistics.Name = "buttonCloseStatistics";
            this.buttonCloseStatistics.Size = new System.Drawing.Size(171, 33);
            this.buttonCloseStatistics.TabIndex = 2;
            this.buttonCloseStatistics.Text = "Close Statistics";
            this.buttonCloseStatistics.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonCloseStatistics.UseVisualStyleBackColor = true;
            this.buttonCloseStatistics.Click += new System.EventHandler(this.buttonCloseStatistics_Click);
            // 
            // textBoxCompleteUserCount
            // 
            this.textBoxCompleteUserCount.Location = new System.Drawing.Point(262, 47);
            this.textBoxCompleteUserCount.Name = "textBoxCompleteUserCount";
            this.textBoxCompleteUserCount.ReadOnly = true;
            this.textBoxCompleteUserCount.Size = new System.Drawing.Size(69, 20);
            this.textBoxCompleteUserCount.TabIndex = 5;
            this.textBoxCompleteUserCount.TabStop = false;
            this.textBoxCompleteUserCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFinishedUserCount
            // 
            this.textBoxFinishedUserCount.Location = new System.Drawing.Point(262, 72);
            this.textBoxFinishedUserCount.Name = "textBoxFinishedUserCount";
            this.textBoxFinishedUserCount.ReadOnly = true;
            this.textBoxFinishedUserCount.Size = new System.Drawing.Size(69, 20);
            this.textBoxFinishedUserCount.TabIndex = 6;
            this.textBoxFinishedUserCount.TabStop = false;
            this.textBoxFinishedUserCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxRaceCount
            // 
            this.textBoxRaceCount.Location = new System.Drawing.Point(262, 98);
            this.textBoxRaceCount.Name = "textBoxRaceCount";
            this.textBoxRaceCount.ReadOnly = true;
            this.textBoxRaceCount.Size = new System.Drawing.Size(69, 20);
            this.textBoxRaceCount.TabIndex = 8;
            this.textBoxRaceCount.TabStop = false;
            this.textBoxRaceCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxMostUserOnServer
            // 
            this.textBoxMostUserOnServer.Location = new System.Drawing.Point(262, 124);
            this.textBoxMostUserOnServer.Name = "textBoxMostUserOnServer";
            this.textBoxMostUserOnServer.ReadOnly = true;
            this.textBoxMostUserOnServer.Size = new System.Drawing.Size(69, 20);
            this.textBoxMostUserOnServer.TabIndex = 10;
            this.textBoxMostUserOnServer.TabStop = false;
            this.textBoxMostUserOnServer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFlownKM
            // 
            this.textBoxFlownKM.Location = new System.Drawing.Point(262, 152);
            this.textBoxFlownKM.Name = "textBoxFlownKM";
            this.textBoxFlownKM.ReadOnly = true;
            this.textBoxFlownKM.Size = new System.Drawing.Size(69, 20);
            this.textBoxFlownKM.TabIndex = 12;
            this.textBoxFlownKM.TabStop = false;
            this.textBoxFlownKM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelFlownKM
            // 
            this.labelFlownKM.AppendText = "";
            this.labelFlownKM.AutoSize = true;
            this.labelFlownKM.DefaultText = "Flown kilometer:";
            this.labelFlownKM.LanguageItem = "STATISTICS_FLOWN_KM";
            this.labelFlownKM.LanguageSection = "SECTION_STATISTICS";
            this.labelFlownKM.Location = new System.Drawing.Point(13, 155);
            this.labelFlownKM.Name = "labelFlownKM";
            this.labelFlownKM.Size = new System.Drawing.Size(83, 13);
            this.labelFlownKM.TabIndex = 11;
            this.labelFlownKM.Text = "Flown kilometer:";
            // 
            // labelMostUserOnServer
            // 
            this.labelMostUserOnServer.AppendText = "";
            this.labelMostUserOnServer.AutoSize = true;
            this.labelMostUserOnServer.DefaultText = "Most user on server:";
            this.labelMostUserOnServer.LanguageItem = "STATISTICS_MOST_USER_ON_SERVER";
            this.labelMostUserOnServer.LanguageSection = "SECTION_STATISTICS";
            this.labelMostUserOnServer.Location = new System.Drawing.Point(13, 127);
            this.labelMostUserOnServer.Name = "labelMostUserOnServer";
            this.labelMostUserOnServer.Size = new System.Drawing.Size(103, 13);
            this.labelMostUserOnServer.TabIndex = 9;
            this.labelMostUserOnServer.Text = "Most user on server:";
            // 
            // labelRaceCount
            // 
            this.labelRaceCount.AppendText = "";
            this.labelRaceCount.AutoSize = true;
            this.labelRaceCount.DefaultText = "Race count:";
            this.labelRaceCount.LanguageItem = "STATISTICS_RACECOUNT";
            this.labelRaceCount.LanguageSection = "SECTION_STATISTICS";
            this.labelRaceCount.Location = new System.Drawing.Point(13, 101);
            this.labelRaceCount.Name = "labelRaceCount";
            this.labelRaceCount.Size = new System.Drawing.Size(66, 13);
            this.labelRaceCount.TabIndex = 7;
            this.labelRaceCount.Text = "Race count:";
            // 
            // labelFinishedUserCount
            // 
            this.labelFinishedUserCount.AppendText = "";
            this.labelFinishedUserCount.AutoSize = true;
            this.labelFinishedUserCount.DefaultText = "Finished user count:";
            this.labelFinishedUserCount.LanguageItem = "STATISTICS_FINISHED_USERCOUNT";
            this.labelFinishedUserCount.LanguageSection = "SECTION_STATISTICS";
            this.labelFinishedUserCount.Location = new System.Drawing.Point(13, 75);
            this.labelFinishedUserCount.Name = "labelFinishedUserCount";
            this.labelFinishedUserCount.Size = new System.Drawing.Size(102, 13);
            this.labelFinishedUserCount.TabIndex = 4;
            this.labelFinishedUserCount.Text = "Finished user count:";
            // 
            // labelCompleteUserCount
            // 
            this.labelCompleteUserCount.AppendText = "";
            this.labelCompleteUserCount.AutoSize = true;
            this.labelCompleteUserCount.DefaultText = "Complete user count:";
            this.labelCompleteUserCount.LanguageItem = "STATISTICS_COMPLETE_USERCOUNT";
            this.labelCompleteUserCount.LanguageSection = "SECTION_STATISTICS";
            this.labelCompleteUserCount.Location = new System.Drawing.Point(13, 50);
            this.labelCompleteUserCount.Name = "labelCompleteUserCount";
            this.labelCompleteUserCount.Size = new System.Drawing.Size(107, 13);
            this.labelCompleteUserCount.TabIndex = 3;
            this.labelCompleteUserCount.Text = "Complete user count:";
            // 
            // labelToday
            // 
            this.labelToday.AppendText = "";
            this.labelToday.DefaultText = "Today";
            this.labelToday.LanguageItem = "STATISTICS_TODAY";
            this.labelToday.LanguageSection = "SECTION_STATISTICS";
            this.labelToday.Location = new System.Drawing.Point(171, 20);
            this.labelToday.Name = "labelToday";
            this.labelToday.Size = new System.Drawing.Size(72, 16);
            this.labelToday.TabIndex = 13;
            this.labelToday.Text = "Today";
            this.labelToday.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxFlownKMToday
            // 
            this.textBoxFlownKMToday.Location = new System.Drawing.Point(174, 152);
            this.textBoxFlownKMToday.Name = "textBoxFlownKMToday";
            this.textBoxFlownKMToday.ReadOnly = true;
            this.textBoxFlownKMToday.Size = new System.Drawing.Size(69, 20);
            this.textBoxFlownKMToday.TabIndex = 18;
            this.textBoxFlownKMToday.TabStop = false;
            this.textBoxFlownKMToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxMostUserOnServerToday
            // 
            this.textBoxMostUserOnServerToday.Location = new System.Drawing.Point(174, 124);
            this.textBoxMostUserOnServerToday.Name = "textBoxMostUserOnServerToday";
            this.textBoxMostUserOnServerToday.ReadOnly = true;
            this.textBoxMostUserOnServerToday.Size = new System.Drawing.Size(69, 20);
            this.textBoxMostUserOnServerToday.TabIndex = 17;
            this.textBoxMostUserOnServerToday.TabStop = false;
            this.textBoxMostUserOnServerToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxRaceCountToday
            // 
            this.textBoxRaceCountToday.Location = new System.Drawing.Point(174, 98);
            this.textBoxRaceCountToday.Name = "textBoxRaceCountToday";
            this.textBoxRaceCountToday.ReadOnly = true;
            this.textBoxRaceCountToday.Size = new System.Drawing.Size(69, 20);
            this.textBoxRaceCountToday.TabIndex = 16;
            this.textBoxRaceCountToday.TabStop = false;
            this.textBoxRaceCountToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxFinishedUserCountToday
            // 
            this.textBoxFinishedUserCountToday.Location = new System.Drawing.Point(174, 72);
            this.textBoxFinishedUserCountToday.Name = "textBoxFinishedUserCountToday";
            this.textBoxFinishedUserCountToday.ReadOnly = true;
            this.textBoxFinishedUserCountToday.Size = new System.Drawing.Size(69, 20);
            this.textBoxFinishedUserCountToday.TabIndex = 15;
            this.textBoxFinishedUserCountToday.TabStop = false;
            this.textBoxFinishedUserCountToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxCompleteUserCountToday
            // 
            this.textBoxCompleteUserCountToday.Location = new System.Drawing.Point(174, 47);
            this.textBoxCompleteUserCountToday.Name = "textBoxCompleteUserCountToday";
            this.textBoxCompleteUserCountToday.ReadOnly = true;
            this.textBoxCompleteUserCountToday.Size = new System.Drawing.Size(69, 20);
            this.textBoxCompleteUserCountToday.TabIndex = 14;
            this.textBoxCompleteUserCountToday.TabStop = false;
            this.textBoxCompleteUserCountToday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelTotal
            // 
            this.labelTotal.AppendText = "";
            this.labelTotal.DefaultText = "Total";
            this.labelTotal.LanguageItem = "STATISTICS_TOTAL";
            this.labelTotal.LanguageSection = "SECTION_STATISTICS";
            this.labelTotal.Location = new System.Drawing.Point(259, 20);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(72, 16);
            this.labelTotal.TabIndex = 19;
            this.labelTotal.Text = "Total";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // StatisticsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelTotal);
            this.Controls.Add(this.textBoxFlownKMToday);
            this.Controls.Add(this.textBoxMostUserOnServerToday);
            this.Controls.Add(this.textBoxRaceCountToday);
            this.Controls.Add(this.textBoxFinishedUserCountToday);
            this.Controls.Add(this.textBoxCompleteUserCountToday);
            this.Controls.Add(this.labelToday);
            this.Controls.Add(this.textBoxFlownKM);
            this.Controls.Add(this.labelFlownKM);
            this.Controls.Add(this.textBoxMostUserOnServer);
            this.Controls.Add(this.labelMostUserOnServer);
            this.Controls.Add(this.textBoxRaceCount);
            this.Controls.Add(this.labelRaceCount);
            this.Controls.Add(this.textBoxFinishedUserCount);
            this.Controls.Add(this.textBoxCompleteUserCount);
            this.Controls.Add(this.labelFinishedUserCount);
            this.Controls.Add(this.labelCompleteUserCount);
            this.Controls.Add(this.buttonCloseStatistics);
            this.Name = "StatisticsPage";
            this.Size = new System.Drawing.Size(814, 488);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button buttonCloseStatistics;
        private TranslatedLabel labelCompleteUserCount;
        private TranslatedLabel labelFinishedUserCount;
        private System.Windows.Forms.TextBox textBoxCompleteUserCount;
        private System.Windows.Forms.TextBox textBoxFinishedUserCount;
        private System.Windows.Forms.TextBox textBoxRaceCount;
        private TranslatedLabel labelRaceCount;
        private System.Windows.Forms.TextBox textBoxMostUserOnServer;
        private TranslatedLabel labelMostUserOnServer;
        private System.Windows.Forms.TextBox textBoxFlownKM;
        private TranslatedLabel labelFlownKM;
        private TranslatedLabel labelToday;
        private System.Windows.Forms.TextBox textBoxFlownKMToday;
        private System.Windows.Forms.TextBox textBoxMostUserOnServerToday;
        private System.Windows.Forms.TextBox textBoxRaceCountToday;
        private System.Windows.Forms.TextBox textBoxFinishedUserCountToday;
        private System.Windows.Forms.TextBox textBoxCompleteUserCountToday;
        private TranslatedLabel labelTotal;
    }
}
