/*
 * Fills a page of read-only statistics in two columns, today and total, once when the page is
 * built, and raises OnUserControlClosed when the close button is clicked. The page hooks the base
 * class requires have empty bodies here.
 */
using ValneVex.Common;
using ValneVex.Database;
using ValneVex.LanguageSupport;
using System;
using System.Windows.Forms;

namespace ValneVex.Pages {
	public partial class StatisticsPage : MyUserControl {

		private readonly LanguageAPI language = LanguageAPI.Instance;

		private readonly Statistics statistics;
		public override event OnUserControlClosedHandler OnUserControlClosed;

		public StatisticsPage() {
			// InitializeComponent must run first, because both loaders below write into controls
			// it creates, and statistics must be set before LoadStatistics uses it.
			InitializeComponent();
			statistics = new Statistics();
			LoadLanguage();
			LoadStatistics();
		}

		public override void UnloadPage() {
		}

		public override void ReloadSettings() {
		}

		public override void StartLoading() {
		}

		public override void StopLoading() {
		}

		private void LoadLanguage() {
			// Replaces the designer text "Close Statistics" with the translated "Close" item.
			buttonCloseStatistics.Text = language.GetText(CreateDefaultLanguage.SECTION_STATISTICS, "Close");
		}

		private void LoadStatistics() {
			// The last flag picks today (true) or total (false); for user counts the first flag
			// picks finished (true) or all (false) users.
			textBoxCompleteUserCountToday.Text = statistics.GetDSHUserCount(false, true).ToString();
			textBoxFinishedUserCountToday.Text = statistics.GetDSHUserCount(true, true).ToString();
			textBoxRaceCountToday.Text = statistics.GetDSHRaceCount(true).ToString();
			textBoxMostUserOnServerToday.Text = statistics.GetDSHMostUserOnServer(true).ToString();
			textBoxFlownKMToday.Text = statistics.GetDSHFlownKM(true).ToString();
			textBoxCompleteUserCount.Text = statistics.GetDSHUserCount(false, false).ToString();
			textBoxFinishedUserCount.Text = statistics.GetDSHUserCount(true, false).ToString();
			textBoxRaceCount.Text = statistics.GetDSHRaceCount(false).ToString();
			textBoxMostUserOnServer.Text = statistics.GetDSHMostUserOnServer(false).ToString();
			textBoxFlownKM.Text = statistics.GetDSHFlownKM(false).ToString();
		}

		private void buttonCloseStatistics_Click(object sender, EventArgs e) {
			UnloadPage();
			// With no subscriber nothing is raised.
			OnUserControlClosed?.Invoke();
		}
	}
}
