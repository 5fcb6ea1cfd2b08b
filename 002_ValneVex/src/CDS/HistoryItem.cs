/*
 * Records one occurrence of an event with its time, type and data. The constructor copies the
 * given entries into its own list, so later changes to the caller's list don't reach it.
 */
using System;
using System.Collections.Generic;

namespace ValneVex.CDS
{
    public class HistoryItem
    {
        public DateTime Time { get; set; }
        public EventDeclaration.EventType EventType { get; set; }
        public List<DataResult> Data { get; set; }

        public HistoryItem(DateTime time, EventDeclaration.EventType eventType, List<DataResult> data)
        {
            Time = time;
            EventType = eventType;
            Data = new List<DataResult>();
            Data.AddRange(data);
        }
    }
}
