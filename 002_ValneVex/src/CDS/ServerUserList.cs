using ValneVex.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValneVex.CDS
{
    /// <summary>
    /// Keeps one entry per pilot name, with connection status and race progress. Entries are marked
    /// Disconnected rather than deleted, so a pilot who rejoins keeps their slot and index.
    /// </summary>
    public class ServerUserList
    {
        private readonly Control parentControl;
        public event OnUserAddedHandler OnUserAdded;
        public event OnUserRemovedHandler OnUserRemoved;

        public List<UserItem> Items { get; set; }

        /// <summary>
        /// The control is only used to marshal the add and remove events onto its thread through
        /// MyInvoke.
        /// </summary>
        public ServerUserList(Control parentControl)
        {
            Items = new List<UserItem>();
            this.parentControl = parentControl;
        }

        /// <summary>
        /// Syncs the list with a full snapshot of names. Clearing the marks first, then removing
        /// every entry left unmarked, drops exactly the pilots missing from the snapshot. An empty
        /// snapshot marks everyone Disconnected.
        /// </summary>
        public void LoadListBox(List<string> content)
        {
            ClearChecked();

            for (int i = 0; i < content.Count; i++)
            {
                // Snapshot lines carry no id, so a known pilot keeps the id of his connection.
                AddUser(content[i], GetUserId(content[i]));
            }
            RemoveUsers();
        }

        /// <summary>
        /// Adds or marks an user
        /// </summary>
        /// <param name="name">Username</param>
        /// <param name="userId">UserId</param>
        /// <returns>true if the User is new</returns>
        public bool AddUser(string name, string userId)
        {
            var isNew = false;

            // Everything from the first "(" on is cut off, so "Anna(2)" and "Anna (x)" both become
            // a name before the bracket. Any space before the bracket is kept, so "Anna (x)" gives
            // "Anna " and does not match "Anna".
            var ptr = name.IndexOf("(");
            if (ptr > -1)
            {
                name = name.Substring(0, ptr);
            }
            var index = GetUserIndex(name);

            if (index == -1) // Add user if it doesn't exist
            {
                // New entries start as Unknown, and Unknown counts as connected in
                // CountConnectedUser and Clear. They are marked, as a snapshot has them.
                isNew = true;
                Items.Add(new UserItem(name, userId, UserItem.UserStatus.Unknown, UserItem.RaceStatus.Unknown) { Checked = true });
                DoOnUserAdded(Items.Count - 1);
            }
            else
            {
                // A returning pilot goes back to Unknown, not Connected, until a UserConnected
                // event arrives, and is listed again.
                if (Items[index].Status == UserItem.UserStatus.Disconnected)
                {
                    Items[index].Status = UserItem.UserStatus.Unknown;
                    DoOnUserAdded(index);
                }
                if (Items[index].Id != userId)
                {
                    Items[index].Id = userId;
                }
                Items[index].Checked = true;
            }
            return isNew;
        }

        /// <summary>
        /// Removes an user
        /// </summary>
        /// <param name="name">Username</param>
        /// <returns>true if the User was removed</returns>
        public bool RemoveUser(string name)
        {
            return RemoveUser(GetUserIndex(name));
        }

        /// <summary>
        /// Removes an user
        /// </summary>
        /// <param name="index">Userindex</param>
        /// <returns>true if the User was removed</returns>
        public bool RemoveUser(int index)
        {
            // Out-of-range indexes other than -1 are not checked and will throw.
            var removed = false;

            if (index > -1) // User exists, remove it
            {
                removed = true;
                // The event is raised before the status changes, and the entry is never taken out
                // of Items. RemoveUser therefore returns true again for a pilot who is already
                // Disconnected.
                DoOnUserRemoved(Items[index].Name);
                Items[index].Status = UserItem.UserStatus.Disconnected;
            }
            return removed;
        }

        /// <summary>
        /// Counts the Users that are online
        /// </summary>
        /// <returns></returns>
        public int CountConnectedUser()
        {
            var users = 0;

            for (int i = 0; i < Items.Count; i++)
            {
                // "Online" means any status except Disconnected. The same set is listed in Clear,
                // so change both together.
                if (Items[i].Status == UserItem.UserStatus.Connected || Items[i].Status == UserItem.UserStatus.Crashed
                    || Items[i].Status == UserItem.UserStatus.Flying || Items[i].Status == UserItem.UserStatus.Landed
                    || Items[i].Status == UserItem.UserStatus.Unknown)
                {
                    users++;
                }
            }
            return users;
        }

        /// <summary>
        /// Clears all users, that are connected
        /// </summary>
        public void Clear()
        {
            // This loop only advances past entries it skips. RemoveUser leaves the entry in place
            // and sets it to Disconnected, so the next pass over the same index falls to the else
            // branch. Without that status change the loop would never end.
            int i = 0;

            while (i < Items.Count) // Has Users
            {
                if (Items[i].Status == UserItem.UserStatus.Connected || Items[i].Status == UserItem.UserStatus.Crashed
                    || Items[i].Status == UserItem.UserStatus.Flying || Items[i].Status == UserItem.UserStatus.Landed
                    || Items[i].Status == UserItem.UserStatus.Unknown)
                {
                    RemoveUser(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Clears all users
        /// </summary>
        public void ClearAll()
        {
            // Unlike Clear, this drops the entries outright and raises no OnUserRemoved events.
            Items.Clear();
        }

        /// <summary>
        /// Adds an event from a given result
        /// </summary>
        /// <param name="eventList">List with events</param>
        /// <param name="dataResults">Data for event parameters</param>
        /// <param name="eventType">Type of event to add</param>
        public void AddEvent(EventList eventList, List<DataResult> dataResults, EventDeclaration.EventType eventType)
        {
            // If no User1 value is found among the results, or it names no known pilot, the event
            // is recorded for every pilot.
            int index = GetUserIndex(EventDeclaration.GetUserDataText(dataResults, DataDeclaration.TypeOfData.User1));

            if (index > -1)
            {
                Items[index].AddEvent(eventList, eventType, dataResults);
            }
            else
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    Items[i].AddEvent(eventList, eventType, dataResults);
                }
            }
        }

        /// <summary>
        /// Adds an event directly
        /// </summary>
        /// <param name="name">Username</param>
        /// <param name="eventType">Type of event to add</param>
        public void AddEvent(string name, EventDeclaration.EventType eventType)
        {
            int index = GetUserIndex(name);

            if (index > -1) // User exists, add event
            {
                switch (eventType)
                {
                    case EventDeclaration.EventType.UserConnected: // User connected
                        {
                            // Fires OnUserAdded only when the status was not Unknown. A pilot
                            // whose entry was just created or reactivated by AddUser is still
                            // Unknown, so AddUser has already reported them.
                            bool added = Items[index].Status != UserItem.UserStatus.Unknown;
                            Items[index].Status = UserItem.UserStatus.Connected;
                            // Connecting always resets race progress, even if the pilot had
                            // finished before.
                            Items[index].Race = UserItem.RaceStatus.NotStarted;

                            if (added)
                            {
                                DoOnUserAdded(index);
                            }
                            break;
                        }
                    case EventDeclaration.EventType.UserCrashed: // User Crashed
                        {
                            Items[index].Status = UserItem.UserStatus.Crashed;
                            // Only a race in progress turns into NotFinished. A pilot who already
                            // finished keeps Finished after crashing, disconnecting or landing.
                            if (Items[index].Race == UserItem.RaceStatus.Started)
                            {
                                Items[index].Race = UserItem.RaceStatus.NotFinished;
                            }
                            break;
                        }
                    case EventDeclaration.EventType.UserDisconnected: // User Disconnected
                        {
                            Items[index].Status = UserItem.UserStatus.Disconnected;
                            if (Items[index].Race == UserItem.RaceStatus.Started)
                            {
                                Items[index].Race = UserItem.RaceStatus.NotFinished;
                            }
                            break;
                        }
                    case EventDeclaration.EventType.UserTurned: // User Turned
                    case EventDeclaration.EventType.UserEnteredCloud: // User entered a cloud
                    case EventDeclaration.EventType.UserTestedFlutter: // User tested his flutter
                    case EventDeclaration.EventType.UserReleased: // User was released from Towplane
                    case EventDeclaration.EventType.UserEnteredPenalty: // User entered penalty region
                    case EventDeclaration.EventType.UserLeftPenalty: // User left penalty region
                    case EventDeclaration.EventType.UserLifted: // User was lifted
                    case EventDeclaration.EventType.UserBrokeTow: // User broke Tow
                    case EventDeclaration.EventType.UserGotTroubleWithTowplane: // User had trouble with towplane
                    case EventDeclaration.EventType.UserRepairedOnTheFly: // User repaired on the fly
                    case EventDeclaration.EventType.UserLeftCloud: // User left a cloud
                    case EventDeclaration.EventType.UserPenaltyWrongWindowEntrance: // User entered window
                    case EventDeclaration.EventType.UserPenaltyTouchingWindow: // User touching window
                    case EventDeclaration.EventType.UserEatingTailKnuckle: // User eating another users tail
                    case EventDeclaration.EventType.UserLikesGForces: // User likes G-Forces
                    case EventDeclaration.EventType.UserRippedWing: // User ripped his wing
                    case EventDeclaration.EventType.UserCollidedWith: // User collided with someone
                    case EventDeclaration.EventType.UserGotTroubleWithWinch: // User had trouble with winch
                    case EventDeclaration.EventType.UserCollidedWithTrees: // User hit trees
                    case EventDeclaration.EventType.UserRowBreak: // User ripped his wing at speed
                        {
                            Items[index].Status = UserItem.UserStatus.Flying;
                            break;
                        }
                    case EventDeclaration.EventType.UserStartedTask: // User started task
                    case EventDeclaration.EventType.UserRestartedTask: // User restarted task
                        {
                            Items[index].Status = UserItem.UserStatus.Flying;
                            Items[index].Race = UserItem.RaceStatus.Started;
                            break;
                        }
                    case EventDeclaration.EventType.UserCompletedTask: // User has completed task
                        {
                            // Finishing the task does not mean landing, so the pilot stays Flying.
                            Items[index].Status = UserItem.UserStatus.Flying;
                            Items[index].Race = UserItem.RaceStatus.Finished;
                            break;
                        }
                    case EventDeclaration.EventType.UserLanded: // User landed
                    case EventDeclaration.EventType.UserOutlanded: // User outlanded
                        {
                            Items[index].Status = UserItem.UserStatus.Landed;
                            if (Items[index].Race == UserItem.RaceStatus.Started)
                            {
                                Items[index].Race = UserItem.RaceStatus.NotFinished;
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Checks if the user exists
        /// </summary>
        /// <param name="name">Name of the user</param>
        /// <returns>true if user exists</returns>
        public bool UserExists(string name)
        {
            return GetUserIndex(name) > -1;
        }

        /// <summary>
        /// Gets the UserId
        /// </summary>
        /// <param name="name">Name of the user</param>
        /// <returns>UserId</returns>
        public string GetUserId(string name)
        {
            int index = GetUserIndex(name);
            return index > -1 ? Items[index].Id : string.Empty;
        }

        public void PrepareStart()
        {
            Items.Clear();
        }

        /// <summary>
        /// Names are compared exactly (ordinal, case-sensitive), and the first match wins. Returns
        /// -1 when there is no match.
        /// </summary>
        private int GetUserIndex(string name)
        {
            int index = -1;

            for (int i = 0; i < Items.Count; i++)
            {
                if (Items[i].Name == name)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Removes all not checked users
        /// </summary>
        private void RemoveUsers()
        {
            int i = 0;

            while (i < Items.Count)
            {
                if (!Items[i].Checked && Items[i].Status != UserItem.UserStatus.Disconnected)
                {
                    RemoveUser(i);
                }
                // The index advances after a removal too. That is fine here because RemoveUser
                // never takes an entry out of Items.
                i++;
            }
        }

        private void DoOnUserAdded(int index)
        {
            // MyInvoke runs the handler on the control's thread. The index and name are captured
            // now, so a handler may see Items already changed by later calls.
            parentControl.MyInvoke(() =>
            {
                OnUserAdded?.Invoke(index);
            });
        }
        private void DoOnUserRemoved(string name)
        {
            parentControl.MyInvoke(() =>
            {
                OnUserRemoved?.Invoke(name);
            });
        }

        private void ClearChecked()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Checked = false;
            }
        }
    }
}
