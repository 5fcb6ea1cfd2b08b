using ValneVex.Common;
using System;

namespace ValneVex.Scheduler {
	/// <summary>
	/// Trigger item is the object for a running task in the scheduler
	/// </summary>
	public class SchedulerTriggerItem {
		/// <summary>
		/// Identifier for the trigger
		/// </summary>
		public int Id { get; set; }
		/// <summary>
		/// Active state of the trigger item
		/// </summary>
		public bool Active { get; set; }
		/// <summary>
		/// Starttime of the first trigger
		/// </summary>
		public DateTime StartTime { get; set; }
		/// <summary>
		/// The trigger object for this item
		/// </summary>
		public TriggerType Trigger { get; set; }
		/// <summary>
		/// The options for this trigger item
		/// </summary>
		public string Options {
			get; set;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public SchedulerTriggerItem() : this(-1, false, Programsettings.Settings.Instance.User.UseUTC ? DefaultVariables.Datetime : DefaultVariables.Datetime.ToLocalTime(), 
			TriggerType.OneTime, string.Empty)
		{

		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="id">the id of the trigger</param>
		/// <param name="active">active or not</param>
		/// <param name="startTime">the starttime of the trigger</param>
		/// <param name="trigger">the trigger object</param>
		/// <param name="options">options for the object</param>
		public SchedulerTriggerItem(int id, bool active, DateTime startTime, TriggerType trigger, string options)
		{
			Id = id;
			Active = active;
			StartTime = startTime;
			Trigger = trigger;
			Options = options;
		}

		/// <summary>
		/// Get the next start time
		/// </summary>
		/// <returns>the starttime</returns>
		public DateTime GetNextStart()
		{
			ISchedulerTrigger trigger = GetTriggerItem();
			// Inactive items and unknown trigger types report the default date, which means "no
			// next run", in the same time zone form as StartTime.
			if (!Active || trigger == null) {
				return Programsettings.Settings.Instance.User.UseUTC ? DefaultVariables.Datetime : DefaultVariables.Datetime.ToLocalTime();
			}
			return trigger.GetNextStart(StartTime);
		}

		/// <summary>
		/// Get the detail text of the trigger
		/// </summary>
		/// <returns>the text</returns>
		public string GetDetailText()
		{
			ISchedulerTrigger trigger = GetTriggerItem();
			return trigger == null ? string.Empty : trigger.GetDetailsText(StartTime);
		}

		/// <summary>
		/// Get the text of the trigger
		/// </summary>
		/// <returns>the text</returns>
		public string GeTriggerText()
		{
			// Delegates so caption texts stay shared with the rest of the scheduler.
			return SchedulerCommonFunctions.Instance.GetTriggerText(Trigger);
		}

		/// <summary>
		/// Get the active text
		/// </summary>
		/// <returns>the text</returns>
		public string GetActiveText()
		{
			return SchedulerCommonFunctions.Instance.GetActiveText(Active);
		}

		/// <summary>
		/// Clone the object
		/// </summary>
		/// <returns>thecloned object</returns>
		public SchedulerTriggerItem Clone()
		{
			return new SchedulerTriggerItem {
				Id = this.Id,
				Active = this.Active,
				StartTime = this.StartTime,
				Trigger = this.Trigger,
				Options = this.Options
			};
		}

		/// <summary>
		/// Get the trigger item for the current trigger type
		/// </summary>
		/// <returns>trigger item or null</returns>
		private ISchedulerTrigger GetTriggerItem()
		{
			// A new trigger is built on every call and filled from Options, so changes to Options
			// take effect on the next call.
			ISchedulerTrigger item = null;
			switch (Trigger) {
				case TriggerType.OneTime:
					item = new SchedulerOneTimeTrigger(); break;
				case TriggerType.Daily:
					item = new SchedulerDailyTrigger(); break;
				case TriggerType.Weekly:
					item = new SchedulerWeeklyTrigger(); break;
				case TriggerType.Monthly:
					item = new SchedulerMonthlyTrigger(); break;
			}

			if (item != null) {
				item.SetXMLData(Options);
			}

			return item;
		}
	}
}
