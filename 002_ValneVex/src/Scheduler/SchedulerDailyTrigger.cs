using ValneVex.Common;
using System;

namespace ValneVex.Scheduler
{
	/// <summary>
	/// Scheduler trigger daily logic
	/// </summary>
	public class SchedulerDailyTrigger : ISchedulerTrigger
	{
		/// <summary>
		/// Define how often the trigger runs (repeat every x days)
		/// </summary>
		public int RepeatEveryXDay { get; set; }

		private readonly LanguageSupport.LanguageAPI language = LanguageSupport.LanguageAPI.Instance;

		/// <summary>
		/// Constructor
		/// </summary>
		public SchedulerDailyTrigger()
		{
			SetDefaultValues();
		}

		/// <summary>
		/// Get the caption for the trigger
		/// </summary>
		/// <returns>caption</returns>
		public string GetCaption()
		{
			return language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, LanguageSupport.CreateDefaultLanguage.SCHEDULER_TRIGGERDIALOG_DAILY_CAPTION);
		}

		/// <summary>
		/// Get the details text of the trigger
		/// </summary>
		/// <param name="startTime">the start time</param>
		/// <returns>details text</returns>
		public string GetDetailsText(DateTime startTime)
		{
			DateTime dateTime = Programsettings.Settings.Instance.User.UseUTC ? startTime : HelperFunctions.DateTimeToLocal(startTime);
			// A repeat of 1 uses the plain "every day" text; any other value is shown as a number
			// of days.
			return RepeatEveryXDay != 1 ? string.Format(language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, LanguageSupport.CreateDefaultLanguage.SCHEDULER_EVERYXDAYTEXT_CAPTION), dateTime.ToShortTimeString(), RepeatEveryXDay) :
				string.Format(language.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, LanguageSupport.CreateDefaultLanguage.SCHEDULER_EVERYDAYTEXT_CAPTION), dateTime.ToShortTimeString());
		}

		/// <summary>
		/// Get the next start time from the given time
		/// </summary>
		/// <param name="startTime">the starttime</param>
		/// <returns>the first start that lies in the future</returns>
		public DateTime GetNextStart(DateTime startTime)
		{
			DateTime now = DateTime.UtcNow;
			if (startTime > now)
			{
				return startTime;
			}
			// Skips every whole period that has passed since the first start, so the result keeps
			// the time of day and the rhythm of RepeatEveryXDay days counted from the start.
			long period = TimeSpan.FromDays(RepeatEveryXDay).Ticks;
			long periods = (now - startTime).Ticks / period + 1;
			return startTime.AddTicks(periods * period);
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
			SchedulerDailyTrigger sched = this.DeserializeObject(data);
			if (sched != null)
			{
				RepeatEveryXDay = sched.RepeatEveryXDay;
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
			RepeatEveryXDay = 1;
		}
	}
}
