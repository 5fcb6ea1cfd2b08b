using ValneVex.Common;
using System;
using System.Globalization;

namespace ValneVex.Scheduler
{
	/// <summary>
	/// Scheduler trigger Weekly logic
	/// </summary>
	public class SchedulerWeeklyTrigger : ISchedulerTrigger
	{
		/// <summary>
		/// Define how often the trigger runs (repeat weekly)
		/// </summary>
		public int RepeatEveryXWeek { get; set; }

		/// <summary>
		/// Define if the weekdays are selected or not
		/// </summary>
		public bool[] WeekDays { get; set; }

		private readonly LanguageSupport.LanguageAPI language = LanguageSupport.LanguageAPI.Instance;

		/// <summary>
		/// Constructor
		/// </summary>
		public SchedulerWeeklyTrigger()
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Get the caption for the trigger
		/// </summary>
		/// <returns>caption</returns>
		public string GetCaption()
		{
			return language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogWeeklyCaption");
		}

		/// <summary>
		/// Get the details text of the trigger
		/// </summary>
		/// <param name="startTime">the start time</param>
		/// <returns>details text</returns>
		public string GetDetailsText(DateTime startTime)
		{
			DateTime dateTime = Programsettings.Settings.Instance.User.UseUTC ? startTime : HelperFunctions.DateTimeToLocal(startTime);
			// A repeat of 1 uses the plain "every week" text; any other value is shown as a number
			// of weeks.
			return RepeatEveryXWeek != 1 ? string.Format(LanguageSupport.LanguageAPI.Instance.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerEveryXWeekTextCaption"), dateTime.ToShortTimeString(), GetSelectedWeekdaysText(), RepeatEveryXWeek, dateTime.ToShortDateString()) :
				string.Format(LanguageSupport.LanguageAPI.Instance.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerEveryWeekTextCaption"), dateTime.ToShortTimeString(), GetSelectedWeekdaysText(), dateTime.ToShortDateString());
		}

		/// <summary>
		/// Add a Weekday text
		/// </summary>
		/// <param name="text">the old text</param>
		/// <param name="languageItemName">the resource language item name</param>
		/// <returns>the updated/new text</returns>
		private string AddWeekdayText(string text, string languageItemName)
		{
			string languageText = language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_COMMON, languageItemName);

			if (text.Length <= 0) return languageText;

			return string.Format("{0}, {1}", text, languageText);
		}

		/// <summary>
		/// Get all selected weekdays text
		/// </summary>
		/// <returns>the text</returns>
		private string GetSelectedWeekdaysText()
		{
			string selectedWeekText = string.Empty;
			for (int i = 0; i < WeekDays.Length; ++i)
			{
				if (WeekDays[i])
				{
					switch (i)
					{
						case 0:
							selectedWeekText = AddWeekdayText(selectedWeekText, "CommonMondayCaption"); break;
						case 1:
							selectedWeekText = AddWeekdayText(selectedWeekText, "CommonThuesdayCaption"); break;
						case 2:
							selectedWeekText = AddWeekdayText(selectedWeekText, "CommonWednesdayCaption"); break;
						case 3:
							selectedWeekText = AddWeekdayText(selectedWeekText, "CommonThursdayCaption"); break;
						case 4:
							selectedWeekText = AddWeekdayText(selectedWeekText, "CommonFridayCaption"); break;
						case 5:
							selectedWeekText = AddWeekdayText(selectedWeekText, "CommonSaturdayCaption"); break;
						case 6:
							selectedWeekText = AddWeekdayText(selectedWeekText, "CommonSundayCaption"); break;
					}
				}
			}
			return selectedWeekText;
		}

		/// <summary>
		/// Get the next day in the week
		/// </summary>
		/// <param name="dateTime">the date time</param>
		/// <param name="calendar">the calendar</param>
		/// <returns>the next valid day</returns>
		private DateTime GetNextValidDayInWeek(DateTime dateTime, Calendar calendar)
		{
			DateTime nextWeekDay = dateTime;
			// ConvertWeekday gives the day index used by WeekDays, Monday first; the search only
			// looks forward from the start date to the end of its week.
			int start = ConvertTools.ConvertWeekday(calendar.GetDayOfWeek(nextWeekDay));
			for (int i = start; i < WeekDays.Length; ++i)
			{
				if (WeekDays[i])
				{
					// Only dates later than now are taken; otherwise the date is returned
					// unchanged and the caller moves to another week.
					DateTime test = calendar.AddDays(nextWeekDay, i - start);
					if (test > DateTime.UtcNow)
					{
						nextWeekDay = test;
						break;
					}
				}
			}
			return nextWeekDay;
		}

		/// <summary>
		/// Get the next start time from the given time
		/// </summary>
		/// <param name="startTime">the starttime</param>
		/// <returns>the next starttime</returns>
		public DateTime GetNextStart(DateTime startTime)
		{
			Calendar calendar = CultureInfo.CurrentCulture.Calendar;
			DateTime nextValidDay = GetNextValidDayInWeek(startTime, calendar);
			// With no weekday selected this loop keeps adding weeks until the start week lies in
			// the future, and returns that date. A future start on a weekday that is not selected
			// moves on to the next week too.
			while (nextValidDay < DateTime.UtcNow || (Array.IndexOf(WeekDays, true) > -1 && !WeekDays[ConvertTools.ConvertWeekday(calendar.GetDayOfWeek(nextValidDay))]))
			{
				int dow = ConvertTools.ConvertWeekday(calendar.GetDayOfWeek(nextValidDay));
				// Moves back to the Monday of the week, then forward by RepeatEveryXWeek weeks, so
				// later weeks are searched from their start.
				nextValidDay = calendar.AddDays(nextValidDay, dow*-1);
				nextValidDay = calendar.AddDays(nextValidDay, 7 * RepeatEveryXWeek);
				nextValidDay = GetNextValidDayInWeek(nextValidDay, calendar);
			}

			return nextValidDay;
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
			// Invalid or empty XML yields null and falls back to defaults, so WeekDays is never
			// null.
			SchedulerWeeklyTrigger sched = this.DeserializeObject(data);
			if (sched != null)
			{
				this.RepeatEveryXWeek = sched.RepeatEveryXWeek;
				this.WeekDays = sched.WeekDays;
			}
			else
			{
				SetDefaultValues();
			}

		}

		/// <summary>
		/// Set the default values
		/// </summary>
		private void SetDefaultValues()
		{
			RepeatEveryXWeek = 1;
			WeekDays = new bool[7];
		}
	}
}
