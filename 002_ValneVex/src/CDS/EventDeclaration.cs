/*
 * Describes one kind of server log event, how to recognise it in a text line and how to pull data
 * out of it. IsEvent tests a line against a lowercased identification string, an optional strict
 * end-of-line rule and a list of exclusion strings. GetData then runs each attached
 * DataDeclaration over the same line. The message text comes from the constructor or, when that is
 * empty, from the server events language section, and UserVariables fills the extracted data into
 * it.
 */
using System.Collections.Generic;
using ValneVex.LanguageSupport;
using ValneVex.CDS;

namespace ValneVex.CDS {
    public class EventDeclaration {
        public enum EventType {
            UserConnected, JoinTimeIsOver, CompetitionStarted,
            UserCrashed, UserCompletedTask, TaskInfo, UserTurned,
            UserEnteredCloud, UserTestedFlutter, UserReleased,
            UserEnteredPenalty, UserLeftPenalty, UserLifted,
            UserBrokeTow, UserGotTroubleWithTowplane,
            UserRepairedOnTheFly, ServerInfo, UserLanded,
            UserOutlanded, UserJoined, CTDB, UserAskRules,
            UserStartedTask, UserLeftCloud, UserPenaltyWrongWindowEntrance,
            UserPenaltyTouchingWindow, UserEatingTailKnuckle, UserLikesGForces,
            UserRippedWing, UserCollidedWith, UserGotTroubleWithWinch,
            UserTalk, ServerStarted, 
            ServerRestarted, AdminPassword, JoinTimeChanged,
            PlayerDoesNotExists, TowPlaneRocksWing, UserDisconnected,
            UserCollidedWithTrees, UserRestartedTask, ModifiedLandscape,
            AerotowStarted, UnknownAdminCommand, InfiniteJointTime,
            UserRestartedFlight, FlightStarted, DSCouldNotStart,
            UpdateFlight, PingFlight, DeleteFlight, ModifiedCondorExe,
            SwitchedThermalHelpers, CantLoadFlightplan, TooLateToChangeStopJoin, ServerAddressComplete,
            UserRowBreak, UserStartedMotor, RepeatingEvent, ModifiedPlane
        }

        #region Properties
        // Public
        public string Name { get; set; }
        public string IdentificationString { get; set; }
        public bool Strict { get; set; }
        public List<string> ExcludeStrings { get; set; }
        public string LanguageItemName { get; set; }
        public string Text { get; set; }
        public List<DataDeclaration> Data { get; set; }
        public bool Enabled { get; set; }
        public EventType Event { get; set; }
        public bool UserEvent { get; set; }
        #endregion

        //Language access
        readonly LanguageAPI language = LanguageAPI.Instance;

        #region Constructor
        /// <summary>
        /// identificationString, excludeStrings and text must not be null, because they are
        /// lowered, iterated or measured here. The match strings are stored lowercased once, so
        /// IsEvent only has to lower the incoming line.
        /// </summary>
        public EventDeclaration(EventType eventType, string name, string identificationString, bool strict, List<string> excludeStrings, string languageItemName, string text, bool enabled, bool userEvent) {
            Event = eventType;
            Name = name;
            IdentificationString = identificationString.ToLower();
            Strict = strict;
            ExcludeStrings = new List<string>();
            foreach (var i in excludeStrings) {
                ExcludeStrings.Add(i.ToLower());
            }
            LanguageItemName = languageItemName;
            Text = text;
            Enabled = enabled;
            UserEvent = userEvent;

            Data = new List<DataDeclaration>();

            // GetText runs after LanguageItemName and Text are set, since it reads both.
            GetText();
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// A declaration equal in type and in lowercased search texts to an existing one is not
        /// added again.
        /// </summary>
        public void AddDataDeclaration(string fromSearchText, string toSearchText, DataDeclaration.TypeOfData dataType) {
            if (!DataDeclarationExists(fromSearchText, toSearchText, dataType)) {
                Data.Add(new DataDeclaration(fromSearchText, toSearchText, dataType));
            }
        }

        /// <summary>
        /// Matching is case-insensitive. With strict, only the first occurrence counts and it must
        /// end the line: identification "joined" matches "Pilot joined" but not "Pilot joined
        /// late", while without strict both match. Any exclude string anywhere in the line rejects
        /// it.
        /// </summary>
        public bool IsEvent(string textLine) {
            var textLineLower = textLine.ToLower();
            var index = textLineLower.IndexOf(IdentificationString);
            var result = index > -1;

            // Check for strict equal
            result = result && ((Strict && textLineLower.Substring(index + IdentificationString.Length).Length == 0) || !Strict);

            // Check if line has not exclude strings
            if (result) {
                foreach (var i in ExcludeStrings) {
                    if (textLineLower.IndexOf(i) > -1) {
                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Produces one result per declaration, in the order of Data, so results line up with the
        /// declarations by index.
        /// </summary>
        public List<DataResult> GetData(string textLine) {
            var result = new List<DataResult>();

            foreach (var i in Data) {
                result.Add(i.GetData(textLine));
            }

            return result;
        }

        /// <summary>
        /// Delegates to UserVariables with the Text set at construction, not a language lookup.
        /// </summary>
        public List<DataResult> CleanDataResult(List<DataResult> userData) {
            return UserVariables.CleanDataResult(Text, userData);
        }

        public string GetEventText(List<DataResult> userData, bool hideAdminPassword) {
            return UserVariables.ReplaceVariables(Text, userData, hideAdminPassword);
        }

        /// <summary>
        /// This overload ignores Text and takes the template from the given language API, so the
        /// wording can follow a different language than the one used at construction.
        /// </summary>
        public string GetEventText(List<DataResult> userData, LanguageAPI languageAPI, bool hideAdminPassword) {
            return UserVariables.ReplaceVariables(languageAPI.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, LanguageItemName), userData, hideAdminPassword);
        }

        /// <summary>
        /// Returns the text of the first result of the requested type, or an empty string if no
        /// result has it.
        /// </summary>
        public static string GetUserDataText(List<DataResult> userData, DataDeclaration.TypeOfData dataType) {
            string result = string.Empty;

            foreach (var i in userData) {
                if (i.DataType == dataType) {
                    result = i.Text;
                    break;
                }
            }

            return result;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Text passed to the constructor wins; only an empty one is replaced by the language
        /// entry.
        /// </summary>
        private void GetText() {
            if (Text.Length == 0) {
                Text = language.GetText(CreateDefaultLanguage.SECTION_SERVER_EVENTS, LanguageItemName);
            }
        }

        /// <summary>
        /// Only the arguments are lowered here; the stored FromSearchText and ToSearchText are
        /// compared as they are.
        /// </summary>
        private bool DataDeclarationExists(string fromSearchText, string toSearchText, DataDeclaration.TypeOfData dataType) {
            var result = false;

            fromSearchText = fromSearchText.ToLower();
            toSearchText = toSearchText.ToLower();

            foreach (var i in Data) {
                if (i.DataType == dataType && i.FromSearchText == fromSearchText && i.ToSearchText == toSearchText) {
                    result = true;
                    break;
                }
            }

            return result;
        }

        #endregion
    }
}
