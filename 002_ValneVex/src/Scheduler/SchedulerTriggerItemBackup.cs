using ValneVex.Common;
using System;
using System.Collections.Generic;

namespace ValneVex.Scheduler {
	/// <summary>
	/// Scheduler Logics
	/// </summary>
	public class SchedulerTriggerItemBackup {
		public enum Day { Monday = 0, Thuesday, Wednesday, Thursday, Friday, Saturday, Sunday };
		public enum Every { First = 0, Second, Third, Forth, Last };
		public enum EndType { NoEnd = 0, AfterXRuns, UntilDate };
		public enum SeriesType { OneTime = 0, Daily, Weekly, Monthly };

		private Every monthlyEvery = Every.First;
		private Day monthlyDay = Day.Monday;
		private Every yearlyEvery = Every.First;
		private Day yearlyDay = Day.Monday;
		private DateTime now;

		/// <summary>
		/// Get/Set the start time property
		/// </summary>
		public DateTime Starttime { get; set; }

		/// <summary>
		/// Get/Set the series type
		/// </summary>
		public SeriesType Seriestype { get; set; }

		/// <summary>
		/// Get/Set the every day value
		/// </summary>
		public int EveryXDay { get; set; }

		/// <summary>
		/// Get/Set the every week value
		/// </summary>
		public int EveryXWeek { get; set; }

		/// <summary>
		/// Get/Set the selected days of weeks
		/// </summary>
		public List<DayOfWeek> DaysOfWeek { get; set; }

		/// <summary>
		/// Get/Set if the object is monthly prepared
		/// </summary>
		public bool MonthlyPrepared { get; set; }

		/// <summary>
		/// Get/Set the monthly every day
		/// </summary>
		public int MontlyEveryXDay { get; set; }

		/// <summary>
		/// Get/Set the every month value
		/// </summary>
		public int EveryXMonth { get; set; }

		/// <summary>
		/// Get/Set the monthly every select
		/// </summary>
		public Every MonthlyEvery { 
			get{
				return monthlyEvery;
			}
			set{
				monthlyEvery = value;
			}
		}

		/// <summary>
		/// Get/Set the day select
		/// </summary>
		public Day MonthlyDay { 
			get{
				return monthlyDay;
			}
			set{
				monthlyDay = value;
			}
		}

		/// <summary>
		/// Get/Set if the object is yearly prepared
		/// </summary>
		public bool YearlyPrepared { get; set; }

		/// <summary>
		/// Get/Set the yearly day of month value
		/// </summary>
		public int YearlyDayOfMonth { get; set; }

		/// <summary>
		/// Get/Set the selected month value
		/// </summary>
		public int YearlyMonth { get; set; }

		/// <summary>
		/// Get/Set the yearly every value
		/// </summary>
		public Every YearlyEvery { 
			get{
				return yearlyEvery;
			}
			set{
				yearlyEvery = value;
			}
		}

		/// <summary>
		/// Get/Set the yearly day value
		/// </summary>
		public Day YearlyDay { 
			get{
				return yearlyDay;
			}
			set{
				yearlyDay = value;
			}
		}

		/// <summary>
		/// Get/Set the end type
		/// </summary>
		public EndType Endtype { get; set; }

		/// <summary>
		/// Get/Set the end after running count (if endtype is AfterXRuns)
		/// </summary>
		public int EndAfterXRuns { get; set; }

		/// <summary>
		/// Get/Set the end until a specific datetime (if endtype is UntilDate)
		/// </summary>
		public DateTime EndAfterDate { get; set; }


		/// <summary>
		/// Constructor
		/// </summary>
		public SchedulerTriggerItemBackup() {
			SetDefaultValues();
		}

		/// <summary>
		/// Get the next start date (if series is not a OneTime series)
		/// </summary>
		/// <param name="lastStart">the date of the last start</param>
		/// <returns>a starttime or the default datetime if there is no next start</returns>
		public DateTime GetNextStart(DateTime lastStart, int runCount) {
			// Ten seconds are taken off so a run computed just at its start time is still treated
			// as due, not pushed to the next period.
			this.now = DateTime.UtcNow.AddSeconds(-10);
			DateTime next = DefaultVariables.Datetime;
			switch (Seriestype) {
				case SeriesType.OneTime:
					next = Starttime;
					break;
				case SeriesType.Daily:
					next = GetNextDaily(this.Starttime, lastStart);
					break;
				case SeriesType.Weekly:
					next = GetNextWeekly(this.Starttime, lastStart);
					break;
				case SeriesType.Monthly:
					next = GetNextMonthly(this.Starttime, lastStart);
					break;
			}

			// The end condition is checked after the date is computed, so a date past EndAfterDate
			// or a reached run count turns into "no next run".
			if (!CanRun(next, runCount)) {
				next = DefaultVariables.Datetime;
			}

			return next;
		}

		/// <summary>
		/// Check if the scheduler can run again
		/// </summary>
		/// <returns>true or false</returns>
		public bool CanRunAgain(DateTime lastStart, int runCount)
		{
			return (GetNextStart(lastStart,runCount) != DefaultVariables.Datetime);
		}

		/// <summary>
		/// Check if the trigger can run at this moment
		/// </summary>
		/// <param name="nextRun">the next run moment</param>
		/// <param name="runCount">the count of runnig</param>
		/// <returns>true if the trigger can run</returns>
		private bool CanRun(DateTime nextRun, int runCount) {
			bool run = true;
			if (nextRun == DefaultVariables.Datetime) {
				run = false;
			}
			else {
				switch (Endtype) {
					case EndType.AfterXRuns:
						// runCount counts runs already done; with EndAfterXRuns 3, runs 0, 1 and 2
						// are allowed.
						run = runCount < EndAfterXRuns;
						break;
					case EndType.UntilDate:
						run = nextRun < EndAfterDate;
						break;
				}
			}
			return run;
		}

		/// <summary>
		/// Set the default values
		/// </summary>
		private void SetDefaultValues() {
			Seriestype = SeriesType.Daily;
			EveryXDay = 1;
			EveryXWeek = 1;
			DaysOfWeek = new List<DayOfWeek>(new DayOfWeek[]{
			   DateTime.UtcNow.DayOfWeek
			});
			MonthlyPrepared = false;
			MontlyEveryXDay = DateTime.UtcNow.Day;
			EveryXMonth = 1;
			GetEveryAndDay(DateTime.UtcNow, out monthlyEvery, out monthlyDay);
			YearlyPrepared = false;
			YearlyDayOfMonth = DateTime.UtcNow.Day;
			YearlyMonth = DateTime.UtcNow.Month;
			GetEveryAndDay(DateTime.UtcNow, out yearlyEvery, out yearlyDay);
		}

		/// <summary>
		/// Get Every and day from a datetime
		/// </summary>
		/// <param name="date">the datetime</param>
		/// <param name="every">every out value</param>
		/// <param name="day">day out value</param>
		private void GetEveryAndDay(DateTime date, out Every every, out Day day) {
			int days = date.Day;
			DayOfWeek dayOfWeek = date.DayOfWeek;
			int currentDay = 1;
			int occurrence = 0;
			// Counts occurrences of this weekday up to and including the date; the 15th on a
			// Monday with Mondays on the 1st and 8th gives 3, the third Monday.
			while (currentDay <= days) {
				if (new DateTime(date.Year, date.Month, currentDay).DayOfWeek == dayOfWeek) {
					++occurrence;
				}
				++currentDay;
			}

			switch (occurrence) {
				case 0:
				case 1:
					every = Every.First;
					break;
				case 2:
					every = Every.Second;
					break;
				case 3:
					every = Every.Third;
					break;
				case 4:
					every = Every.Forth;
					break;
				// A fifth occurrence is always the last one in its month.
				default:
					every = Every.Last;
					break;
			}
			// Shifts DayOfWeek (Sunday = 0) to Day (Monday = 0): Sunday becomes 6, Monday 0.
			day = (Day)(((int)dayOfWeek + 6) % 7);
		}

		/// <summary>
		/// Get the next daily run
		/// </summary>
		/// <param name="startTime">the start time for getting the time</param>
		/// <param name="lastStart">the date of the recent run</param>
		/// <returns>the next daily run time</returns>
		private DateTime GetNextDaily(DateTime startTime, DateTime lastStart) {
			DateTime next = new DateTime(lastStart.Year, lastStart.Month, lastStart.Day, startTime.Hour, startTime.Minute, startTime.Second);
			bool search = false;
			// Steps by EveryXDay until not in the past; if lastStart already lies ahead, no search
			// happens and "no next run" is returned.
			while (next < now) {
				search = true;
				next = next.AddDays(EveryXDay);
			}
			if (!search) {
				next = DefaultVariables.Datetime;
			}
			return next;
		}

		/// <summary>
		/// Get the next weekly run
		/// </summary>
		/// <param name="startTime">the start time for getting the time</param>
		/// <param name="lastStart">the date of the recent run</param>
		/// <returns>the next daily run time</returns>
		private DateTime GetNextWeekly(DateTime startTime, DateTime lastStart) {
			DateTime next = new DateTime(lastStart.Year, lastStart.Month, lastStart.Day, startTime.Hour, startTime.Minute, startTime.Second);
			// Skips whole multiples of EveryXWeek weeks, then moves day by day to the first
			// selected weekday.
			while (next < now) {
				next = next.AddDays(EveryXWeek * 7);
			}
			bool found = false;
			// Without selected weekdays the day-by-day search could never stop.
			if (DaysOfWeek.Count > 0) {
				while (!found) {
					for (int i = 0; i < DaysOfWeek.Count; ++i) {
						if (DaysOfWeek[i] == next.DayOfWeek) {
							found = true;
							break;
						}
					}
					if (!found) next = next.AddDays(1);
				}
			}
			else {
				next = DefaultVariables.Datetime;
			}
			return next;
		}

		/// <summary>
		/// Get the next monthly run
		/// </summary>
		/// <param name="startTime">the start time for getting the time</param>
		/// <param name="lastStart">the date of the recent run</param>
		/// <returns>the next daily run time</returns>
		private DateTime GetNextMonthly(DateTime startTime, DateTime lastStart) {
			if (!MonthlyPrepared) {
				return GetNextMonthlyUnprepared(startTime, lastStart);
			}
			else {
				return GetNextMonthlyPrepared(startTime, lastStart);
			}
		}

		/// <summary>
		/// Get the date time in x month
		/// </summary>
		/// <param name="date">the date to change the month</param>
		/// <returns>the date with changed month</returns>
		private DateTime GetDatetimeInXMonth(DateTime date) {
			int month = date.Month;
			int months = 0;
			while (months < EveryXMonth) {
				// Steps of 20 days can never skip a whole month, so each month change is counted
				// once; the day of month drifts and is set again by the caller.
				date = date.AddDays(20);
				if (date.Month != month) {
					month = date.Month;
					months++;
				}
			}
			return date;
		}

		/// <summary>
		/// Get the next monthly run
		/// </summary>
		/// <param name="startTime">the start time for getting the time</param>
		/// <param name="lastStart">the date of the recent run</param>
		/// <returns>the next daily run time</returns>
		private DateTime GetNextMonthlyUnprepared(DateTime startTime, DateTime lastStart) {
			DateTime next = new DateTime(lastStart.Year, lastStart.Month, lastStart.Day, startTime.Hour, startTime.Minute, startTime.Second);
			while (next < now) {
				next = GetDatetimeInXMonth(next);
			}
			// A day missing in this month, such as 31 in April, yields "no next run" instead of
			// moving on. The new date keeps the time of day.
			if (MontlyEveryXDay > 0 && MontlyEveryXDay <= DateTime.DaysInMonth(next.Year, next.Month)) {
				next = new DateTime(next.Year, next.Month, MontlyEveryXDay, next.Hour, next.Minute, next.Second);
			}
			else {
				next = DefaultVariables.Datetime;
			}
			return next;
		}

		/// <summary>
		/// Get the prepared monthly datetime
		/// </summary>
		/// <param name="date">the current date</param>
		/// <param name="day">the monthly day</param>
		/// <param name="every">the monthly every value</param>
		/// <returns>a datetime or the default datetime</returns>
		private DateTime GetPrepared(DateTime date, Day day, Every every) {
			DateTime next = date;
			int occurrence = 0;
			bool found = false;
			int days = DateTime.DaysInMonth(next.Year, next.Month);
			DateTime lastFound = DefaultVariables.Datetime;
			for (int index = 1; index <= days; ++index) {
				next = new DateTime(next.Year, next.Month, index, next.Hour, next.Minute, next.Second);
				if (((int)next.DayOfWeek + 6) % 7 == (int)day) {
					++occurrence;
					lastFound = next;
					// every is zero-based while occurrence counts from 1.
					if ((int)every + 1 == occurrence) {
						found = true;
						break;
					}
				}
			}
			if (!found) {
				if (lastFound != DefaultVariables.Datetime) {
					// Only "last" falls back to the final occurrence found; a missing fourth
					// occurrence gives "no next run".
					if (every == Every.Last) {
						next = lastFound;
						found = true;
					}
				}
			}
			if (!found)
				next = DefaultVariables.Datetime;
			return next;
		}

		/// <summary>
		/// Get the next monthly run
		/// </summary>
		/// <param name="startTime">the start time for getting the time</param>
		/// <param name="lastStart">the date of the recent run</param>
		/// <returns>the next daily run time</returns>
		private DateTime GetNextMonthlyPrepared(DateTime startTime, DateTime lastStart) {
			DateTime next = new DateTime(lastStart.Year, lastStart.Month, lastStart.Day, startTime.Hour, startTime.Minute, startTime.Second);
			while (next < now) {
				next = GetDatetimeInXMonth(next);
			}
			return GetPrepared(next, this.monthlyDay, this.monthlyEvery);
		}
	}
}
