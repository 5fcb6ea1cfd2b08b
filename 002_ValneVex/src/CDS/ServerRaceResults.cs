/*
 * Keeps a per-pilot race table built from parsed server events. AddEvent picks the event types it
 * handles, finds the pilot by the first User1 entry in the data, and sets flags on the matching
 * row. Rows are added only on a join, and events for a name not in the list change nothing. Finish
 * order becomes Rank. Reset clears both the rows and the competitionStarted flag that RaceStarted
 * sets.
 */
using System.Collections.Generic;

namespace ValneVex.CDS
{
    /// <summary>
    /// One row per join event; Rank stays 0 until the task is completed.
    /// </summary>
    public class ServerRaceResultItem
    {
        public int Rank { get; set; }
        public string Pilot { get; set; }
        public bool StartedTask { get; set; }
        public bool Finished { get; set; }
        public bool Landed { get; set; }
        public bool Crashed { get; set; }
        public bool Disconnected { get; set; }

        public ServerRaceResultItem(string pilot)
        {
            this.Rank = 0;
            this.Finished = false;
            this.Pilot = pilot;
            this.StartedTask = false;
            this.Landed = false;
            this.Crashed = false;
            this.Disconnected = false;
        }
    }

    public class ServerRaceResults
    {
        public List<ServerRaceResultItem> Items { get; private set; }
        /// <summary>
        /// Set only by RaceStarted and read by CompetitionStarted; AddEvent does not check it.
        /// </summary>
        private bool competitionStarted;

        public ServerRaceResults()
        {
            Items = new List<ServerRaceResultItem>();
            Reset();
        }

        public void Reset()
        {
            competitionStarted = false;
            Items.Clear();
        }

        /// <summary>
        /// Event types not listed in the switch change nothing.
        /// </summary>
        public void AddEvent(EventDeclaration.EventType eventType, List<DataResult> dataResult)
        {
            switch(eventType)
            {
                case EventDeclaration.EventType.UserJoined:
                    {
                        // A second join under a name already listed adds another row, and name
                        // lookups then find the first one.
                        AddUser(GetUsername(dataResult));
                        break;
                    }
                case EventDeclaration.EventType.UserDisconnected:
                    {
                        UserDisconnected(GetUserIndex(dataResult));
                        break;
                    }
                case EventDeclaration.EventType.UserStartedTask:
                    {
                        UserStartedTask(GetUserIndex(dataResult));
                        break;
                    }
                case EventDeclaration.EventType.UserCrashed:
                    {
                        UserCrashed(GetUserIndex(dataResult));
                        break;
                    }
                case EventDeclaration.EventType.UserCompletedTask:
                    {
                        UserFinished(GetUserIndex(dataResult));
                        break;
                    }
                case EventDeclaration.EventType.UserLanded:
                    {
                        UserLanded(GetUserIndex(dataResult));
                        break;
                    }
            }
        }

        public void RaceStarted()
        {
            competitionStarted = true;
        }

        public bool CompetitionStarted()
        {
            return competitionStarted;
        }

        /// <summary>
        /// Returns the text of the first User1 entry, or an empty string when there is none; an
        /// empty name then matches only a row whose pilot is empty.
        /// </summary>
        private string GetUsername(List<DataResult> dataResult)
        {
            string result = string.Empty;

            for (int i = 0; i < dataResult.Count; i++)
            {
                if (dataResult[i].DataType == DataDeclaration.TypeOfData.User1)
                {
                    result = dataResult[i].Text;
                    break;
                }
            }

            return result;
        }

        private void AddUser(string username)
        {
            Items.Add(new ServerRaceResultItem(username));
        }

        private void UserDisconnected(int userIndex)
        {
            // GetUserIndex returns -1 for an unknown name, so this range check turns such events
            // into no-ops.
            if (userIndex > -1 && userIndex < Items.Count)
            {
                Items[userIndex].Disconnected = true;
            }
        }

        private void UserLanded(int userIndex)
        {
            if (userIndex > -1 && userIndex < Items.Count)
            {
                Items[userIndex].Landed = true;
            }
        }

        private void UserCrashed(int userIndex)
        {
            if (userIndex > -1 && userIndex < Items.Count)
            {
                Items[userIndex].Crashed = true;
            }
        }

        /// <summary>
        /// Finds the highest rank so far and adds 1. With ranks 0, 1 and 2 present, the next
        /// finisher gets 3; with no finishers, the first gets 1.
        /// </summary>
        private int GetNextRank()
        {
            int maxRank = 0;

            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Rank > maxRank)
                    maxRank = Items[i].Rank;
            }

            return maxRank + 1;
        }

        /// <summary>
        /// A second completion by the same pilot takes a new rank, because GetNextRank also counts
        /// that pilot's current rank. For example, a sole finisher at rank 1 becomes rank 2.
        /// </summary>
        private void UserFinished(int userIndex)
        {
            if (userIndex > -1 && userIndex < Items.Count)
            {
                Items[userIndex].Finished = true;
                Items[userIndex].Rank = GetNextRank();
            }
        }

        private void UserStartedTask(int userIndex)
        {
            if (userIndex > -1 && userIndex < Items.Count)
            {
                Items[userIndex].StartedTask = true;
            }
        }

        private int GetUserIndex(List<DataResult> dataResult)
        {
            return GetUserIndex(GetUsername(dataResult));
        }

        /// <summary>
        /// Compares lowercase forms, so "Pilot" and "PILOT" match. The first matching row wins, and
        /// -1 means no row matched.
        /// </summary>
        private int GetUserIndex(string username)
        {
            int result = -1;

            username = username.ToLower();

            for (int i = 0; i < Items.Count; i++)
            {
                if (username == Items[i].Pilot.ToLower())
                {
                    result = i;
                    break;
                }
            }

            return result;
        }
    }
}
