/*
 * Keeps one event with its time and data and renders it as a log line through the EventList it was
 * created with.
 */
using System;
using System.Collections.Generic;

namespace ValneVex.CDS
{
    public class UserProtokolItem
    {
        private readonly DateTime timeStamp;
        private readonly EventDeclaration.EventType eventType;
        private readonly List<DataResult> dataResults;
        private readonly EventList eventList;

        public UserProtokolItem(EventList eventList, DateTime timeStamp, EventDeclaration.EventType eventType, List<DataResult> dataResults)
        {
            this.eventList = eventList;
            this.timeStamp = timeStamp;
            this.eventType = eventType;
            // The data is copied into a new list, so later changes to the caller's list leave this
            // entry as it was.
            this.dataResults = new List<DataResult>();
            this.dataResults.AddRange(dataResults);
        }

        public string GetText(bool hideAdminPassword)
        {
            // Output reads "<timestamp>:> <event text>", with the timestamp in the current
            // culture's default format and the masking flag passed on to GetEventText.
            return string.Format("{0}:> {1}", timeStamp.ToString(), eventList.GetEventText(eventType, dataResults, hideAdminPassword));
        }
    }
}
