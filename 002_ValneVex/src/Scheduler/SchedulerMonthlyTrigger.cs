using ValneVex.Common;
using System;
using System.Globalization;

namespace ValneVex.Scheduler {
	/// <summary>
	/// Scheduler trigger monthly logic
	/// </summary>
	public class SchedulerMonthlyTrigger : ISchedulerTrigger
	{
		/// <summary>
		/// Define if months are selected or not
		/// </summary>
		public bool[] Months { get; set; }

		/// <summary>
		/// Define if days are selected or not
		/// </summary>
		public bool[] Days { get; set; }

		/// <summary>
		/// Define if every values are selected or not
		/// </summary>
		public bool[] Every { get; set; }

		/// <summary>
		/// Define if weekdays are selected or not
		/// </summary>
		public bool[] WeekDays { get; set; }

		/// <summary>
		/// Selected day or every
		/// </summary>
		public bool UseEvery { get; set; }

		private readonly LanguageSupport.LanguageAPI language = LanguageSupport.LanguageAPI.Instance;

		/// <summary>
		/// Constructor
		/// </summary>
		public SchedulerMonthlyTrigger()
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Get the caption for the trigger
		/// </summary>
		/// <returns>caption</returns>
		public string GetCaption()
		{
			return language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyCaption");
		}

		/// <summary>
		/// Get the details text of the trigger
		/// </summary>
		/// <param name="startTime">the start time</param>
		/// <returns>details text</returns>
		public string GetDetailsText(DateTime startTime)
		{
			DateTime dateTime = Programsettings.Settings.Instance.User.UseUTC ? startTime : HelperFunctions.DateTimeToLocal(startTime);

			if (!UseEvery) {
				return string.Format(LanguageSupport.LanguageAPI.Instance.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerEveryMonthDayTextCaption"), dateTime.ToShortTimeString(), GetSelectedMonthText(), GetSelectedDaysText(), dateTime.ToShortDateString());
			}
			else {
				return string.Format(LanguageSupport.LanguageAPI.Instance.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerEveryMonthEveryTextCaption"), GetSelectedEveryText(), GetSelectedWeekdaysText(), GetSelectedMonthText(), dateTime.ToShortDateString());
			}
		}


		/// <summary>
		/// Add a language text
		/// </summary>
		/// <param name="text">the old text</param>
		/// <param name="languageItemName">the resource language item name</param>
		/// <returns>the updated/new text</returns>
		private string AddLanguageText(string text, string languageItemName) 
		{
			string languageText = language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_COMMON, languageItemName);

			// The first item is returned alone so the list never starts with a separator.
			if (text.Length <= 0) return languageText;

			return string.Format("{0}, {1}", text, languageText);
		}

		/// <summary>
		/// Add a language text
		/// </summary>
		/// <param name="text">the old text</param>
		/// <param name="languageItemName">the resource language item name</param>
		/// <returns>the updated/new text</returns>
		private string AddSchedulerLanguageText(string text, string languageItemName)
		{
			string languageText = language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, languageItemName);

			if (text.Length <= 0) return languageText;

			return string.Format("{0}, {1}", text, languageText);
		}

		/// <summary>
		/// Get the selected month text
		/// </summary>
		/// <returns>the text</returns>
		private string GetSelectedMonthText()
		{
			string selectedMonthText = string.Empty;
			for (int i = 0; i < Months.Length; ++i) {
				if (Months[i]) {
					switch (i) {
						case 0:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonJanuaryCaption"); break;
						case 1:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonFebruaryCaption"); break;
						case 2:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonMarchCaption"); break;
						case 3:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonAprilCaption"); break;
						case 4:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonMayCaption"); break;
						case 5:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonJuneCaption"); break;
						case 6:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonJulyCaption"); break;
						case 7:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonAugustCaption"); break;
						case 8:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonSeptemberCaption"); break;
						case 9:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonOctoberCaption"); break;
						case 10:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonNovemberCaption"); break;
						case 11:
							selectedMonthText = AddLanguageText(selectedMonthText, "CommonDecemberCaption"); break;
					}
				}
			}
			return selectedMonthText;
		}

		/// <summary>
		/// Get the select days text
		/// </summary>
		/// <returns>the text</returns>
		private string GetSelectedDaysText()
		{
			string text = string.Empty;
			for (int i = 0; i < Days.Length; ++i) {
				if (Days[i]) {
					// Index 31 is the last-day flag and is shown as text, not as day 32.
					if (i < 31) {
						text = text.Length > 0 ? string.Format("{0}, {1}", text, i + 1) : (i + 1).ToString();
					}
					else {
						string day = language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogMonthlyLastDayCaption");
						text = text.Length > 0 ? string.Format("{0}, {1}", text, day) : day;
					}
				}
			}
			return text;
		}

		/// <summary>
		/// Get the selected every text
		/// </summary>
		/// <returns>the text</returns>
		private string GetSelectedEveryText()
		{
			string selectedEveryText = string.Empty;
			for (int i = 0; i < Every.Length; ++i) {
				if (Every[i]) {
					switch (i) {
						case 0:
							selectedEveryText = AddSchedulerLanguageText(selectedEveryText, "TriggerDialogMonthlyFirstCaption"); break;
						case 1:
							selectedEveryText = AddSchedulerLanguageText(selectedEveryText, "TriggerDialogMonthlySecondCaption"); break;
						case 2:
							selectedEveryText = AddSchedulerLanguageText(selectedEveryText, "TriggerDialogMonthlyThirdCaption"); break;
						case 3:
							selectedEveryText = AddSchedulerLanguageText(selectedEveryText, "TriggerDialogMonthlyFourthCaption"); break;
						case 4:
							selectedEveryText = AddSchedulerLanguageText(selectedEveryText, "TriggerDialogMonthlyLastCaption"); break;
					}
				}
			}
			return selectedEveryText;
		}

		/// <summary>
		/// Get the selected weekdays text
		/// </summary>
		/// <returns>the text</returns>
		private string GetSelectedWeekdaysText()
		{
			string selectedWeekText = string.Empty;
			for (int i = 0; i < WeekDays.Length; ++i) {
				if (WeekDays[i]) {
					switch (i) {
						case 0:
							selectedWeekText = AddLanguageText(selectedWeekText, "CommonMondayCaption"); break;
						case 1:
							selectedWeekText = AddLanguageText(selectedWeekText, "CommonThuesdayCaption"); break;
						case 2:
							selectedWeekText = AddLanguageText(selectedWeekText, "CommonWednesdayCaption"); break;
						case 3:
							selectedWeekText = AddLanguageText(selectedWeekText, "CommonThursdayCaption"); break;
						case 4:
							selectedWeekText = AddLanguageText(selectedWeekText, "CommonFridayCaption"); break;
						case 5:
							selectedWeekText = AddLanguageText(selectedWeekText, "CommonSaturdayCaption"); break;
						case 6:
							selectedWeekText = AddLanguageText(selectedWeekText, "CommonSundayCaption"); break;
					}
				}
			}
			return selectedWeekText;
		}

		/// <summary>
		/// Check if values are valid
		/// </summary>
		/// <param name="data">the values</param>
		/// <returns>valid true or false</returns>
		private bool IsValid(bool[] data) 
		{
			bool isValid = false;
			for (int i = 0; i < data.Length; ++i) 
			{
				if (data[i]) {
					isValid = true;
					break;
				}
			}
			return isValid;
		}

		/// <summary>
		/// Get the next month
		/// </summary>
		/// <param name="dateTime">the last run datetime</param>
		/// <param name="calendar">the calendar object</param>
		/// <returns>the next month</returns>
		private DateTime GetNextValidMonth(DateTime dateTime, Calendar calendar)
		{
			DateTime nextValidMonth = dateTime;
			bool run = true;
			if (IsValid(Months)) {
				while (!Months[calendar.GetMonth(nextValidMonth)-1]) {
					nextValidMonth = calendar.AddMonths(nextValidMonth, 1);
				}
				// Resets to day 1 so the day search covers the whole month; keeps the time of day.
				// With no month selected the loop above would never end, so IsValid guards it.
				nextValidMonth = new DateTime(nextValidMonth.Year, nextValidMonth.Month, 1, nextValidMonth.Hour, nextValidMonth.Minute, nextValidMonth.Second, calendar);
			}
			else {
				run = false;
			}
			// DefaultVariables.Datetime means "no next run" and is what callers compare against.
			return !run ? DefaultVariables.Datetime : nextValidMonth;
		}

		/// <summary>
		/// Get the next valid day
		/// </summary>
		/// <param name="dateTime">the last run datetime</param>
		/// <param name="calendar">the calendar object</param>
		/// <returns>the next valid day</returns>
		private DateTime GetNextValidDay(DateTime dateTime, Calendar calendar)
		{
			DateTime nextValidMonth = GetNextValidMonth(dateTime, calendar);
			bool run = true;
			if (nextValidMonth != DefaultVariables.Datetime) {
				if (IsValid(Days)) {
					// Loops until a candidate lies in the future; run forces at least one pass
					// even when the first month already starts in the future. A chosen day comes
					// round within eight years (29 February too), so a search beyond that ends
					// with "no next run", e.g. for only day 31 in April.
					DateTime searchEnd = DateTime.UtcNow.AddYears(8);
					while ((run || nextValidMonth < DateTime.UtcNow) && nextValidMonth < searchEnd) {
						int daysInMonth = calendar.GetDaysInMonth(nextValidMonth.Year, nextValidMonth.Month);
						for (int day = 1; day <= daysInMonth; ++day) {
							// Days holds 32 flags: indexes 0-30 are days 1-31 and index 31 means
							// "last day of the month", so in February 2023 it matches day 28.
							if (Days[day-1] || (Days[31] && day == daysInMonth)) {
								run = false;
								nextValidMonth = new DateTime(nextValidMonth.Year, nextValidMonth.Month, day, nextValidMonth.Hour, nextValidMonth.Minute, nextValidMonth.Second, calendar);
								// Days are scanned in ascending order, so the first match later
								// than now is the earliest run in this month.
								if (nextValidMonth > DateTime.UtcNow) break;
							}
						}
						// Every chosen day of this month is already past, or the month has none of
						// them, so the search moves on to the next selected month.
						if (run || nextValidMonth < DateTime.UtcNow) {
							nextValidMonth = GetNextValidMonth(calendar.AddMonths(nextValidMonth, 1), calendar);
							run = true;
						}
					}
					if (nextValidMonth >= searchEnd) nextValidMonth = DefaultVariables.Datetime;
				}
				else {
					nextValidMonth = DefaultVariables.Datetime;
				}
			}
			return nextValidMonth;
		}

		/// <summary>
		/// Get the next valid day every
		/// </summary>
		/// <param name="dateTime">the last run datetime</param>
		/// <param name="calendar">the calendar object</param>
		/// <returns>the next valid day</returns>
		private DateTime GetNextValidDayEvery(DateTime dateTime, Calendar calendar)
		{
			DateTime nextValidMonth = GetNextValidMonth(dateTime, calendar);
			bool run = true;
			if (nextValidMonth != DefaultVariables.Datetime) {
				// Both an occurrence and a weekday must be chosen, otherwise no date can ever
				// match.
				if (IsValid(Every) && IsValid(WeekDays)) {
					while (run || nextValidMonth < DateTime.UtcNow) {
						MonthCalendarHelper mcalendar = new MonthCalendarHelper(nextValidMonth.Month, nextValidMonth.Year);
						for (int every = 0; every < Every.Length; ++every) {
							if (Every[every]) {
								// Every index 4 means "last" occurrence; indexes 0-3 are the first
								// to fourth occurrence of the weekday.
								bool last = every == 4;
								for (int dow = 0; dow < WeekDays.Length; ++dow) {
									if (WeekDays[dow]) {
										for (int i = 0; i < mcalendar.Items.Count; ++i) {
											// Weekday index 0 is Monday, matching the order used
											// by WeekDays and the weekday captions.
											if (mcalendar.Items[i].Weekday == dow) {
												if ((!last && mcalendar.Items[i].Every == every) || (last && mcalendar.Items[i].Last)) {

													// Items hold one entry per day of the month, so
													// item i is day i + 1.
													DateTime next = new DateTime(nextValidMonth.Year, nextValidMonth.Month, i + 1,
														nextValidMonth.Hour, nextValidMonth.Minute, nextValidMonth.Second, calendar);
													// The first match is taken as is; after that a
													// candidate replaces the current one when the
													// current is past and the candidate later, or both
													// are future and the candidate earlier, keeping the
													// earliest future run.
													if ((!run && ((nextValidMonth < DateTime.UtcNow && nextValidMonth < next)
														|| (nextValidMonth > DateTime.UtcNow && nextValidMonth > next))) || run)
													{
														nextValidMonth = next;
														run = false;
													}
												}
											}
										}
									}
								}
							}
						}
						// No future occurrence in this month, so the search moves on to the next
						// selected month.
						if (nextValidMonth < DateTime.UtcNow) {
							run = true;
							nextValidMonth = GetNextValidMonth(calendar.AddMonths(nextValidMonth, 1), calendar);
						}
					}
				}
				else {
					nextValidMonth = DefaultVariables.Datetime;
				}
			}
			return nextValidMonth;
		}

		/// <summary>
		/// Get the next start time from the given time
		/// </summary>
		/// <param name="startTime">the starttime</param>
		/// <returns>the next starttime</returns>
		public DateTime GetNextStart(DateTime startTime)
		{
			// The Gregorian calendar decides month lengths and month steps for all day arithmetic,
			// as the dates it builds are Gregorian whatever the culture's calendar.
			Calendar calendar = new GregorianCalendar();
			if (!UseEvery) {
				return GetNextValidDay(startTime, calendar);
			}
			else {
				return GetNextValidDayEvery(startTime, calendar);
			}
		}

		/// <summary>
		/// Get the XML Data from the item
		/// </summary>
		/// <returns>xml data</returns>
		public string GetXMLData()
		{
			return this.SerializeObject();
		}

		/// <summary>
		/// Set the data from given xml data
		/// </summary>
		/// <param name="data">the xml data</param>
		public void SetXMLData(string data)
		{
			// Invalid or empty XML yields null and falls back to defaults, so the arrays are never
			// null.
			SchedulerMonthlyTrigger sched = this.DeserializeObject(data);
			if (sched != null) {
				this.Months = sched.Months;
				this.Days = sched.Days;
				this.Every = sched.Every;
				this.WeekDays = sched.WeekDays;
				this.UseEvery = sched.UseEvery;
			}
			else {
				SetDefaultValues();
			}

		}

		/// <summary>
		/// Set the default values
		/// </summary>
		private void SetDefaultValues()
		{
			Months = new bool[12];
			// 32 entries: days 1-31 plus a last-day-of-month flag at index 31.
			Days = new bool[32];
			// 5 entries: first, second, third, fourth and last occurrence.
			Every = new bool[5];
			// 7 entries starting on Monday.
			WeekDays = new bool[7];
			UseEvery = false;
		}
	}
}
