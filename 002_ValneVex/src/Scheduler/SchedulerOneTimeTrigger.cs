using ValneVex.Common;
using System;

namespace ValneVex.Scheduler
{
	/// <summary>
	/// Scheduler trigger one time logic
	/// </summary>
	public class SchedulerOneTimeTrigger : ISchedulerTrigger
	{
		/// <summary>
		/// Get the caption for the trigger
		/// </summary>
		/// <returns>caption</returns>
		public string GetCaption()
		{
			return LanguageSupport.LanguageAPI.Instance.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerDialogOntimeCaption");
		}

		/// <summary>
		/// Get the details text of the trigger
		/// </summary>
		/// <param name="startTime">the start time</param>
		/// <returns>details text</returns>
		public string GetDetailsText(DateTime startTime)
		{
			DateTime dateTime = Programsettings.Settings.Instance.User.UseUTC ? startTime : HelperFunctions.DateTimeToLocal(startTime);
			return string.Format(LanguageSupport.LanguageAPI.Instance.GetText(LanguageSupport.CreateDefaultLanguage.SECTION_SCHEDULER, "TriggerOneTimeTextCaption"), dateTime.ToShortTimeString(), dateTime.ToShortDateString());
		}

		/// <summary>
		/// Get the start time from the given time
		/// </summary>
		/// <param name="startTime">the starttime</param>
		/// <returns>the starttime</returns>
		public DateTime GetNextStart(DateTime startTime)
		{
			// A one-time trigger runs exactly at its start time; nothing is computed.
			return startTime;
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
		}
	}
}
