/*
 * Turns lines of server status text into the in-game time, server status, leader, distance flown
 * and remaining time, and raises an event for each value that changes. Load scans each line for a
 * translated label and hands the text after it to a setter. Each setter runs its work inside
 * parentControl.MyInvoke, then compares the new value with its stored previous value. It raises
 * the matching event only when the two differ. Reset and the ends of Load put back defaults
 * without raising events.
 */
using ValneVex.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValneVex.CDS {
    public class ServerStatus {
        private static readonly DateTime DEFAULT_TIME = new DateTime(1900, 1, 1, 0, 0, 0);
        private static readonly double DEFAULT_DISTANCE_FLOWN = 0.0;
        /// <summary>
        /// Default remaining time when none is known or the text fails to parse; TimeSpan carries
        /// the 99 minutes over, giving 10000 hours 39 minutes 59 seconds.
        /// </summary>
        private static TimeSpan DEFAULT_RESTTIME = new TimeSpan(9999, 99, 59);
        /// <summary>
        /// Rest-time text equal to this, ignoring case, marks the rest time as unlimited.
        /// </summary>
        private static readonly string JOINTIME_INF = "never";

        private readonly Translation translation;
        private System.DateTime time;
        private TimeSpan restTime;
        private double distanceFlown;
        private bool restTimeInf;

        public DateTime Time => time;

        public CDSStatus Status { get; private set; } = CDSStatus.NotSet;
        public string Leader { get; private set; }
        public double DistanceFlown => distanceFlown;
        public TimeSpan RestTime => restTime;
        public bool RestTimeInf => restTimeInf;

        /// <summary>
        /// Last values already compared in the setters. Reset clears status, leader and distance
        /// but not previousTime or previousRestTime, so after a Reset an unchanged time or rest
        /// time raises no event.
        /// </summary>
        private CDSStatus previousStatus;
        private string previousLeader;
        private double previousDistanceFlown;
        private DateTime previousTime;
        private TimeSpan previousRestTime;

        public enum CDSStatus {
            NotSet,
            NotRunning,
            JoiningEnabled,
            WaitingForRaceStart,
            RaceInProgress,
            Unknown
        };

        public event OnServerStatusChangedHandler OnServerStatusChanged;
        public event OnLeaderChangedHandler OnLeaderChanged;
        public event OnIngameTimeChangedHandler OnIngameTimeChanged;
        public event OnRestTimeChangedHandler OnRestTimeChanged;
        public event OnDistanceFlownChangedHandler OnDistanceFlownChanged;
        private readonly Control parentControl;

        public ServerStatus(Control parentControl, Translation translation) {
            this.parentControl = parentControl;
            this.translation = translation;

            Reset();
        }

        /// <summary>
        /// Each line is matched against the labels in order and only the first match is used. A
        /// line holding both the time and status labels is read as time. On the rest-time branch
        /// the StopJoin label is preferred over RaceStart.
        /// </summary>
        public void Load(List<string> content) {
            bool setTime = false;
            bool setLeader = false;
            bool setDistanceFlown = false;
            bool setRestTime = false;

            foreach (var line in content) {
                if (line.Contains(translation.Time)) {
                    SetTime(GetTextAfter(line, translation.Time));
                    setTime = true;
                } else if (line.Contains(translation.Status)) {
                    SetStatus(GetTextAfter(line, translation.Status));
                } else if (line.Contains(translation.Leader)) {
                    SetLeader(GetTextAfter(line, translation.Leader));
                    setLeader = true;
                } else if (line.Contains(translation.DistanceFlown)) {
                    SetDistanceFlown(GetTextAfter(line, translation.DistanceFlown));
                    setDistanceFlown = true;
                } else if (line.Contains(translation.StopJoin) || line.Contains(translation.RaceStart)) {
                    SetRestTime(GetTextAfter(line, line.Contains(translation.StopJoin) ? translation.StopJoin : translation.RaceStart));
                    setRestTime = true;
                }
            }

            // Values missing from this content are set straight to defaults, bypassing MyInvoke,
            // raising no event and leaving the previous values as they were. Status has no such
            // fallback and keeps its last value.
            if (!setTime) {
                time = DEFAULT_TIME;
            }

            if (!setLeader) {
                Leader = string.Empty;
            }

            if (!setDistanceFlown) {
                this.distanceFlown = DEFAULT_DISTANCE_FLOWN;
            }

            if (!setRestTime) {
                restTime = DEFAULT_RESTTIME;
            }
        }

        public void Reset() {
            Status = CDSStatus.NotSet;
            Leader = string.Empty;
            time = DEFAULT_TIME;
            restTime = DEFAULT_RESTTIME;
            distanceFlown = DEFAULT_DISTANCE_FLOWN;
            previousStatus = CDSStatus.NotSet;
            previousLeader = string.Empty;
            previousDistanceFlown = DEFAULT_DISTANCE_FLOWN;
        }

        /// <summary>
        /// Takes the text after the first occurrence of searchText and trims it, so "Time: 12:30"
        /// with label "Time:" gives "12:30". It returns an empty string when the label is absent.
        /// </summary>
        private string GetTextAfter(string text, string searchText) {
            string newText = string.Empty;
            var index = text.IndexOf(searchText);
            if (index > -1) {
                newText = text.Substring(index + searchText.Length).Trim();
            }

            return newText;
        }

        private void SetTime(string line) {
            parentControl.MyInvoke(() => {
                // TryParse writes straight into the field, so a failed parse must restore the
                // default.
                if (!DateTime.TryParse(line, out time)) {
                    time = DEFAULT_TIME;
                }

                if (time != previousTime) {
                    OnIngameTimeChanged?.Invoke(time);
                    previousTime = time;
                }
            });
        }

        private void SetStatus(string line) {
            parentControl.MyInvoke(() => {
                // Text matching none of the known phrases leaves Status unchanged; Unknown is
                // never assigned here.
                if (line.Contains(translation.JoiningEnabled)) {
                    Status = CDSStatus.JoiningEnabled;
                } else if (line.Contains(translation.WaitingForRacestart)) {
                    Status = CDSStatus.WaitingForRaceStart;
                } else if (line.Contains(translation.RaceInProgress)) {
                    Status = CDSStatus.RaceInProgress;
                } else if (line.Contains(translation.ServerNotRunning)) {
                    Status = CDSStatus.NotRunning;
                }

                if (previousStatus != Status) {
                    OnServerStatusChanged?.Invoke(previousStatus, Status);
                    previousStatus = Status;
                }
            });
        }

        private void SetLeader(string line) {
            parentControl.MyInvoke(() => {
                Leader = line;
                // A leader of "-" raises no event but is still stored as previousLeader, so a
                // later real name is reported as a change from "-".
                if (previousLeader != Leader && Leader != "-") {
                    OnLeaderChanged?.Invoke(previousLeader, Leader);
                }

                previousLeader = Leader;
            });
        }

        private void SetDistanceFlown(string line) {
            parentControl.MyInvoke(() => {
                // The converted value is divided by 1000, so a result of 12500 becomes 12.5.
                distanceFlown = line.ConvertRaceResultValue(DEFAULT_DISTANCE_FLOWN) / 1000.0;
                if (previousDistanceFlown != distanceFlown) {
                    OnDistanceFlownChanged?.Invoke(previousDistanceFlown, distanceFlown);
                }

                previousDistanceFlown = distanceFlown;
            });
        }

        private void SetRestTime(string line) {
            parentControl.MyInvoke(() => {
                // For "never" TimeSpan.TryParse fails, so restTime falls back to the default while
                // restTimeInf is true. The event fires only when restTime changes, so a change in
                // restTimeInf alone raises nothing.
                restTimeInf = line.ToLower() == JOINTIME_INF.ToLower();
                if (!TimeSpan.TryParse(line, out restTime)) {
                    restTime = DEFAULT_RESTTIME;
                }

                if (restTime != previousRestTime) {
                    OnRestTimeChanged?.Invoke(restTime, restTimeInf);
                    previousRestTime = restTime;
                }
            });
        }
    }
}
