using System;
using System.Collections.Generic;

namespace ValneVex.CDS
{
    /// <summary>
    /// The events of the running race of one server, in the order they came.
    /// </summary>
    public class ServerHistory
    {
        private readonly ServerSettings serverSettings;
        private readonly object lockObject = new object();

        public List<HistoryItem> Items { get; }

        public ServerHistory(ServerSettings serverSettings)
        {
            this.serverSettings = serverSettings;
            Items = new List<HistoryItem>();
        }

        public void Add(EventDeclaration.EventType eventType, List<DataResult> dataResult, bool liveSave)
        {
            lock (lockObject)
            {
                Items.Add(new HistoryItem(DateTime.UtcNow, eventType, dataResult));
            }
        }

        public void Clear()
        {
            lock (lockObject)
            {
                Items.Clear();
            }
        }
    }
}
