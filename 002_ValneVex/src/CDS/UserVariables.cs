/*
 * Holds the fixed table of placeholder variables used in event texts and builds it once in the
 * static constructor. ReplaceVariables runs a text through every entry in table order,
 * CleanDataResult keeps only the data values that a text or other values refer to, and
 * GetPossibleVariables picks the entries offered for a given event type. Entries with an empty
 * event list are never offered for any event but still take part in replacement and cleaning.
 * GetPossibleVariables hands out the shared entries themselves, so changing one changes it for
 * every later call.
 */
using ValneVex.Common;
using System.Collections.Generic;
using System.Linq;

namespace ValneVex.CDS
{
    static public class UserVariables
    {
        /// <summary>
        /// Each token is paired with a data type in InitVariables and matched without regard to
        /// case by UserVariableItem.Found.
        /// </summary>
        static readonly string USER = "%user%";
        static readonly string SECONDUSER = "%seconduser%";
        static readonly string TEXT = "%text%";
        static readonly string FLIGHTPLAN = "%flightplan%";
        static readonly string JOINTIME = "%jointime%";
        static readonly string ADMINPASSWORD = "%adminpassword%";
        static readonly string FLIGHTPLANPATH = "%flighplanpath%";
        static readonly string SERVERNAME = "%servername%";
        static readonly string LANDSCAPENAME = "%landscapename%";
        static readonly string TASKNAME = "%taskname%";
        static readonly string WAYPOINTCOUNT = "%waypointcount%";
        static readonly string TASKDISTANCE = "%taskdistance%";
        static readonly string CTDBOFFLINERESULTS = "%ctdbofflineresults%";
        static readonly string CTDBONLINERESULTS = "%ctdbonlineresults%";
        static readonly string RESTJOINTIME = "%restjointime%";
        static readonly string STARTWINDOWTIME = "%startwindowtime%";
        static readonly string WAYPOINTNAME = "%waypointname%";
        static readonly string WAYPOINTNUMBER = "%waypointnumber%";
        static readonly string WAYPOINTBOTTOM = "%waypointbottom%";
        static readonly string WAYPOINTTOP = "%waypointtop%";
        static readonly string WINDDIRECTION = "%winddirection%";
        static readonly string WINDSPEED = "%windspeed%";
        static readonly string TURBULENCES = "%turbulences%";
        static readonly string THERMALSSTRENGTH = "%thermalsstrength%";
        static readonly string THERMALSWIDTH = "%thermalwidth%";
        static readonly string THERMALSHEIGHT = "%thermalsheight%";
        static readonly string DSHVERSION = "%dshversion%";
        static readonly string LOCALRESULT1 = "%localresult1%";
        static readonly string LOCALRESULT2 = "%localresult2%";
        static readonly string LOCALRESULT3 = "%localresult3%";
        static readonly string LOCALRESULTPILOT = "%localresultpilot%";
        /// <summary>
        /// These tokens use a db_ prefix, so the text a user writes differs from the constant
        /// names, e.g. LOCALPLACE is written %db_place%.
        /// </summary>
        static readonly string LOCALPLACE = "%db_place%";
        static readonly string LOCALUSER = "%db_user%";
        static readonly string LOCALRN = "%db_rn%";
        static readonly string LOCALCN = "%db_cn%";
        static readonly string LOCALPLANE = "%db_plane%";
        static readonly string LOCALTASKTIME = "%db_tasktime%";
        static readonly string LOCALPENALTYTEXT = "%db_penaltytext%";
        static readonly string LOCALPENALTYPOINTS = "%db_penaltypoints%";

        /// <summary>
        /// Assigned only by InitVariables; the entry order decides the order of substitution in
        /// ReplaceVariables and the order of the lists the other methods return.
        /// </summary>
        static List<UserVariableItem> variables;

        /// <summary>
        /// C# runs the static field initializers before this body, so every token constant is set
        /// when InitVariables reads it; the body itself runs once, before the first use of any
        /// member.
        /// </summary>
        static UserVariables()
        {
            InitVariables();
        }

        /// <summary>
        /// Each entry works on the output of the one before, so a value brought in by an earlier
        /// entry can be expanded by a later one. With the Text value "hi %user%" and the User1
        /// value "pilotA", the text "%text%" first becomes "hi %user%" and then "hi pilotA",
        /// because the Text entry comes before User1. A token inside a value of a later entry is
        /// not expanded by an earlier entry, since that entry has already run.
        /// </summary>
        public static string ReplaceVariables(string text, List<DataResult> values, bool hideAdminPassword)
        {
            string newText = text;

            for (int i = 0; i < variables.Count; i++)
            {
                // Each step passes hideAdminPassword through, but only the AdminPassword entry
                // acts on it.
                newText = variables[i].ReplaceVariables(newText, values, hideAdminPassword);
            }
            return newText;
        }

        /// <summary>
        /// Builds a new list of copies in two passes: first every value whose data type belongs to
        /// a token found in text, then every value whose own text contains any token. Values of a
        /// type the text does not name and without tokens of their own are dropped, and a value can
        /// appear more than once. Example: text "Hello %user%" with values User1 "pilotA", Text "hi
        /// %user%" and Jointime "10" gives User1 "pilotA" then Text "hi %user%"; Jointime is
        /// dropped.
        /// </summary>
        public static List<DataResult> CleanDataResult(string text, List<DataResult> values)
        {
            var dataresults = new List<DataResult>();     
            
            // Variables in text
            for(int i = 0; i < variables.Count; i++)
            {
                // All values of a matching type are copied, not just the first one that
                // ReplaceVariables would use; because FlightplanName and Flightplan share one
                // token, "%flightplan%" keeps values of both types.
                if (variables[i].Found(text))
                {
                    for (int j = 0; j < values.Count; j++)
                    {
                        // Matching is by data type only; the value's own text is not checked
                        // against the token in this pass.
                        if (values[j].DataType == variables[i].TypeOfData)
                        {
                            dataresults.Add(new DataResult(values[j].DataType, values[j].Text));
                        }
                    }
                }
            }

            // Variables in DataResult
            for(int i = 0; i < values.Count; i++)
            {
                // A value is added once for each entry whose token it contains, so "%user% and
                // %text%" in one value yields two copies, and "%flightplan%" yields two because
                // two entries share that token; a value that matched the first pass appears again
                // here.
                for (int j = 0; j < variables.Count; j++)
                {
                    if (variables[j].Found(values[i].Text))
                    {
                        // The copy keeps the value's data type, so a Text value containing
                        // "%user%" stays a Text value.
                        dataresults.Add(new DataResult(values[i].DataType, values[i].Text));
                    }
                }
            }

            // With an empty values list the result is empty; with an empty text only the second
            // pass can add anything.
            return dataresults;
        }

        /// <summary>
        /// Returns the table entries, in table order, whose event list contains eventType; an entry
        /// with an empty list is never returned. For UserCollidedWith the result includes User1 and
        /// User2, for UserTalk it includes Text and User1 but not User2, and for ServerStarted it
        /// includes Flightplan but not FlightplanName, although both use "%flightplan%".
        /// </summary>
        public static List<UserVariableItem> GetPossibleVariables(EventDeclaration.EventType eventType)
        {
            var variableList = new List<UserVariableItem>();
            for(int i = 0; i < variables.Count; i++)
            {
                if (variables[i].IsEventAvailable(eventType))
                {
                    // The table's own entry objects are added, not copies, so setting a property
                    // on a returned entry changes it for all later calls.
                    variableList.Add(variables[i]);
                }
            }
            return variableList;
        }

        /// <summary>
        /// A new array is built on each call, and UserVariableItem turns it into its own list, so
        /// each entry built from it can have its EventTypes changed without touching the others. It
        /// holds every event of the User1 list below plus nine more, so for AerotowStarted, for
        /// example, %landscapename% is offered but %user% is not.
        /// </summary>
        static EventDeclaration.EventType[] GetDefaultList()
        {
            // The order here does not affect replacement; IsEventAvailable only asks whether an
            // event is contained.
            return new EventDeclaration.EventType[] {
                                                      // User events
                                                      EventDeclaration.EventType.UserCrashed,
                                                      EventDeclaration.EventType.UserCompletedTask,
                                                      EventDeclaration.EventType.UserTurned, // ## user1 ## was turned
                                                      EventDeclaration.EventType.UserEnteredCloud, // ## user1 ## entered a cloud
                                                      EventDeclaration.EventType.UserLeftCloud, // ## user1 ## left cloud
                                                      EventDeclaration.EventType.UserTestedFlutter, // ## user1 ## tested his flutter
                                                      EventDeclaration.EventType.UserReleased, // ## user1 ## was released from Towplane
                                                      EventDeclaration.EventType.UserEnteredPenalty, // ## user1 ## has entered a penalty region
                                                      EventDeclaration.EventType.UserLeftPenalty, // ## user1 ## has left penalty region
                                                      EventDeclaration.EventType.UserLifted, // ## user1 ## was lifted
                                                      EventDeclaration.EventType.UserBrokeTow, // ## user1 ## broke tow
                                                      EventDeclaration.EventType.UserGotTroubleWithTowplane, // ## user1 ## had trouble with towplane
                                                      EventDeclaration.EventType.UserRepairedOnTheFly, // ## user1 ## repaired on the fly
                                                      EventDeclaration.EventType.UserConnected,
                                                      EventDeclaration.EventType.UserDisconnected,
                                                      EventDeclaration.EventType.UserLanded,
                                                      EventDeclaration.EventType.TowPlaneRocksWing, // TowPlane rocks users wing
                                                      EventDeclaration.EventType.UserRestartedTask, // ## user1 ## has restarted her/his task
                                                      EventDeclaration.EventType.UserRestartedFlight,
                                                      EventDeclaration.EventType.UserStartedTask, // ## user1 ## started a new task
                                                      EventDeclaration.EventType.UserJoined, // Users joined with name
                                                      EventDeclaration.EventType.UserPenaltyWrongWindowEntrance, // ## user1 ## wrong window entrance!
                                                      EventDeclaration.EventType.UserPenaltyTouchingWindow, // ## user1 ## is touching the window!
                                                      EventDeclaration.EventType.UserLikesGForces, // ## user1 ## likes G-Forces!
                                                      EventDeclaration.EventType.UserRippedWing,
                                                      EventDeclaration.EventType.UserGotTroubleWithWinch, // ## user1 ## had trouble with winch! winchrope broke?
                                                      EventDeclaration.EventType.UserEatingTailKnuckle, // Users eating tails
                                                      EventDeclaration.EventType.UserCollidedWith, // Near Mid Air Interactions
                                                      EventDeclaration.EventType.UserCollidedWithTrees, // Collided with trees
                                                      // Other 
                                                      EventDeclaration.EventType.ServerInfo,
                                                      EventDeclaration.EventType.UserAskRules, // User asked for rules
                                                      EventDeclaration.EventType.ModifiedLandscape,
                                                      EventDeclaration.EventType.UserTalk, // Text from user
                                                      EventDeclaration.EventType.ModifiedCondorExe,
                                                      EventDeclaration.EventType.SwitchedThermalHelpers,
                                                      EventDeclaration.EventType.AdminPassword,
                                                      EventDeclaration.EventType.ServerStarted,
                                                      EventDeclaration.EventType.JoinTimeChanged,
                                                      EventDeclaration.EventType.AerotowStarted,
                                                      EventDeclaration.EventType.CompetitionStarted,
                                                      EventDeclaration.EventType.CTDB,
                                                      EventDeclaration.EventType.FlightStarted,
                                                      EventDeclaration.EventType.InfiniteJointTime,
                                                      EventDeclaration.EventType.JoinTimeIsOver,
                                                      EventDeclaration.EventType.ModifiedPlane,
                                                  };
        }

        /// <summary>
        /// Entries are added in the order ReplaceVariables applies them, and the same token may
        /// appear in more than one entry.
        /// </summary>
        static void InitVariables()
        {
            var variableList = new List<UserVariableItem>();

            // The only entry of type AdminPassword, and thus the one whose value UserVariableItem
            // masks as "***" when hiding is requested; it is offered only for the AdminPassword
            // event.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.AdminPassword,
                                                  ADMINPASSWORD,
                                                  "Adminpassword",
                                                  new EventDeclaration.EventType[] { EventDeclaration.EventType.AdminPassword }));

            // Shares "%flightplan%" with the next entry and comes first, so ReplaceVariables puts
            // a FlightplanName value in place of the token before the Flightplan entry is reached;
            // with no FlightplanName value, the Flightplan value is used. Its empty event list
            // keeps it out of GetPossibleVariables, so only the Flightplan entry is offered.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.FlightplanName,
                                                  FLIGHTPLAN,
                                                  "Flightplan",
                                                  new EventDeclaration.EventType[] { }));

            // Offered only for ServerStarted; for other events the flight plan token is not listed
            // but is still replaced when a value is present.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.Flightplan,
                                                  FLIGHTPLAN,
                                                  "Flightplan",
                                                  new EventDeclaration.EventType[] { EventDeclaration.EventType.ServerStarted }));

            // Offered only for CantLoadFlightplan; no other entry uses this token.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.FlightplanPath,
                                                  FLIGHTPLANPATH,
                                                  "FlightplanPath",
                                                  new EventDeclaration.EventType[] { EventDeclaration.EventType.CantLoadFlightplan }));

            // Offered only for JoinTimeChanged; the remaining join time has its own entry,
            // JointimeLeft, with %restjointime%.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.Jointime,
                                                  JOINTIME,
                                                  "Jointime",
                                                  new EventDeclaration.EventType[] { EventDeclaration.EventType.JoinTimeChanged }));

            // The empty event list means "%servername%" is never offered, yet it is still replaced
            // wherever a Servername value is present.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.Servername,
                                                  SERVERNAME,
                                                  "Servername",
                                                  new EventDeclaration.EventType[] { }));

            // The Text entry precedes User1 and User2, so user tokens inside a talk text are
            // expanded afterwards; it is offered only for UserTalk.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.Text,
                                                  TEXT,
                                                  "Text",
                                                  new EventDeclaration.EventType[] { EventDeclaration.EventType.UserTalk }));

            // Offered for the events of GetDefaultList minus AdminPassword, ServerStarted,
            // JoinTimeChanged, AerotowStarted, CompetitionStarted, CTDB, FlightStarted,
            // InfiniteJointTime and JoinTimeIsOver.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.User1,
                                                  USER,
                                                  "User",
                                                  new EventDeclaration.EventType[]
                                                  {
                                                      // User events
                                                      EventDeclaration.EventType.UserCrashed,
                                                      EventDeclaration.EventType.UserCompletedTask,
                                                      EventDeclaration.EventType.UserTurned, // ## user1 ## was turned
                                                      EventDeclaration.EventType.UserEnteredCloud, // ## user1 ## entered a cloud
                                                      EventDeclaration.EventType.UserLeftCloud, // ## user1 ## left cloud
                                                      EventDeclaration.EventType.UserTestedFlutter, // ## user1 ## tested his flutter
                                                      EventDeclaration.EventType.UserReleased, // ## user1 ## was released from Towplane
                                                      EventDeclaration.EventType.UserEnteredPenalty, // ## user1 ## has entered a penalty region
                                                      EventDeclaration.EventType.UserLeftPenalty, // ## user1 ## has left penalty region
                                                      EventDeclaration.EventType.UserLifted, // ## user1 ## was lifted
                                                      EventDeclaration.EventType.UserBrokeTow, // ## user1 ## broke tow
                                                      EventDeclaration.EventType.UserGotTroubleWithTowplane, // ## user1 ## had trouble with towplane
                                                      EventDeclaration.EventType.UserRepairedOnTheFly, // ## user1 ## repaired on the fly
                                                      EventDeclaration.EventType.UserConnected,
                                                      EventDeclaration.EventType.UserDisconnected,
                                                      EventDeclaration.EventType.UserLanded,
                                                      EventDeclaration.EventType.TowPlaneRocksWing, // TowPlane rocks users wing
                                                      EventDeclaration.EventType.UserRestartedTask, // ## user1 ## has restarted her/his task
                                                      EventDeclaration.EventType.UserRestartedFlight,
                                                      EventDeclaration.EventType.UserStartedTask, // ## user1 ## started a new task
                                                      EventDeclaration.EventType.UserJoined, // Users joined with name
                                                      EventDeclaration.EventType.UserPenaltyWrongWindowEntrance, // ## user1 ## wrong window entrance!
                                                      EventDeclaration.EventType.UserPenaltyTouchingWindow, // ## user1 ## is touching the window!
                                                      EventDeclaration.EventType.UserLikesGForces, // ## user1 ## likes G-Forces!
                                                      EventDeclaration.EventType.UserRippedWing,
                                                      EventDeclaration.EventType.UserGotTroubleWithWinch, // ## user1 ## had trouble with winch! winchrope broke?
                                                      EventDeclaration.EventType.UserEatingTailKnuckle, // Users eating tails
                                                      EventDeclaration.EventType.UserCollidedWith, // Near Mid Air Interactions
                                                      EventDeclaration.EventType.UserCollidedWithTrees, // Collided with trees
                                                      // Other 
                                                      EventDeclaration.EventType.ServerInfo,
                                                      EventDeclaration.EventType.UserAskRules, // User asked for rules
                                                      EventDeclaration.EventType.ModifiedLandscape,
                                                      EventDeclaration.EventType.ModifiedPlane,
                                                      EventDeclaration.EventType.UserTalk, // Text from user
                                                      EventDeclaration.EventType.ModifiedCondorExe,
                                                      EventDeclaration.EventType.SwitchedThermalHelpers,
                                                  }));

            // Offered only for the two events that name a second pilot; for any other event
            // %seconduser% is still replaced if a User2 value is passed in.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.User2,
                                                  SECONDUSER,
                                                  "SecondUser",
                                                  new EventDeclaration.EventType[]
                                                  {
                                                      EventDeclaration.EventType.UserEatingTailKnuckle, // eating users tail
                                                      EventDeclaration.EventType.UserCollidedWith, // user hit another user
                                                  }));

            // This entry, like Taskname, WaypointCount, TaskLength, StartWindowTime and the wind
            // and thermal entries, takes GetDefaultList, so each is offered for every event in it
            // and gets its own copy of the list.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LandscapeName,
                                                  LANDSCAPENAME,
                                                  "Landscapename",
                                                  GetDefaultList()));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.Taskname,
                                                  TASKNAME,
                                                  "Taskname",
                                                  GetDefaultList()));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.WaypointCount,
                                                  WAYPOINTCOUNT,
                                                  "WaypointCount",
                                                  GetDefaultList()));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.TaskLength,
                                                  TASKDISTANCE,
                                                  "TaskDistance",
                                                  GetDefaultList()));

            // CTDB results are never offered, even for the CTDB event in the default list, because
            // both CTDB entries have empty event lists.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.CTDBOfflineResults,
                                                  CTDBOFFLINERESULTS,
                                                  "CTDBOfflineResults",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.CTDBOnlineResults,
                                                  CTDBONLINERESULTS,
                                                  "CTDBOnlineResults",
                                                  new EventDeclaration.EventType[] { }));

            // Never offered, as its event list is empty, unlike Jointime above.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.JointimeLeft,
                                                  RESTJOINTIME,
                                                  "RestJointime",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.StartWindowTime,
                                                  STARTWINDOWTIME,
                                                  "StartWindowTime",
                                                  GetDefaultList()));

            // The four waypoint entries have empty event lists, so they are only replaced, never
            // offered.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.WaypointName,
                                                  WAYPOINTNAME,
                                                  "WaypointName",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.WaypointNumber,
                                                  WAYPOINTNUMBER,
                                                  "WaypointNumber",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.WaypointBottom,
                                                  WAYPOINTBOTTOM,
                                                  "WaypointBottom",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.WaypointTop,
                                                  WAYPOINTTOP,
                                                  "WaypointTop",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.WindDirection,
                                                  WINDDIRECTION,
                                                  "WindDirection",
                                                  GetDefaultList()));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.WindSpeed,
                                                  WINDSPEED,
                                                  "WindSpeed",
                                                  GetDefaultList()));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.Turbulences,
                                                  TURBULENCES,
                                                  "Turbulences",
                                                  GetDefaultList()));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.ThermalsStrength,
                                                  THERMALSSTRENGTH,
                                                  "ThermalsStrength",
                                                  GetDefaultList()));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.ThermalsWidth,
                                                  THERMALSWIDTH,
                                                  "ThermalsWidth",
                                                  GetDefaultList()));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.ThermalsHeight,
                                                  THERMALSHEIGHT,
                                                  "ThermalsHeight",
                                                  GetDefaultList()));

            // Never offered; replaced only when a DSHVersion value is in the list passed to
            // ReplaceVariables.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.DSHVersion,
                                                  DSHVERSION,
                                                  "DSHVersion",
                                                  new EventDeclaration.EventType[] { }));

            // The three LocalResult entries share the same events, UserConnected, UserJoined,
            // ServerInfo, CompetitionStarted and JoinTimeIsOver, each as its own array, so for
            // ServerInfo all three are offered but LocalResultPilot is not.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalResult1,
                                                  LOCALRESULT1,
                                                  "LocalResult1",
                                                  new EventDeclaration.EventType[]
                                                  {
                                                      EventDeclaration.EventType.UserConnected,
                                                      EventDeclaration.EventType.UserJoined,
                                                      EventDeclaration.EventType.ServerInfo,
                                                      EventDeclaration.EventType.CompetitionStarted,
                                                      EventDeclaration.EventType.JoinTimeIsOver,
                                                  }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalResult2,
                                                  LOCALRESULT2,
                                                  "LocalResult2",
                                                  new EventDeclaration.EventType[]
                                                  {
                                                      EventDeclaration.EventType.UserConnected,
                                                      EventDeclaration.EventType.UserJoined,
                                                      EventDeclaration.EventType.ServerInfo,
                                                      EventDeclaration.EventType.CompetitionStarted,
                                                      EventDeclaration.EventType.JoinTimeIsOver,
                                                  }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalResult3,
                                                  LOCALRESULT3,
                                                  "LocalResult3",
                                                  new EventDeclaration.EventType[]
                                                  {
                                                      EventDeclaration.EventType.UserConnected,
                                                      EventDeclaration.EventType.UserJoined,
                                                      EventDeclaration.EventType.ServerInfo,
                                                      EventDeclaration.EventType.CompetitionStarted,
                                                      EventDeclaration.EventType.JoinTimeIsOver,
                                                  }));

            // Narrower than the LocalResult entries: offered only for UserConnected and
            // UserJoined.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalResultPilot,
                                                  LOCALRESULTPILOT,
                                                  "LocalResultPilot",
                                                  new EventDeclaration.EventType[]
                                                  {
                                                      EventDeclaration.EventType.UserConnected,
                                                      EventDeclaration.EventType.UserJoined,
                                                  }));

            // This entry and the seven after it use the db_ tokens and have empty event lists, so
            // they only take part in replacement and cleaning.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalPlace,
                                                  LOCALPLACE,
                                                  "LocalPlace",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalUser,
                                                  LOCALUSER,
                                                  "LocalUser",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalRN,
                                                  LOCALRN,
                                                  "LocalRN",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalCN,
                                                  LOCALCN,
                                                  "LocalCN",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalPlane,
                                                  LOCALPLANE,
                                                  "LocalPlane",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalTaskTime,
                                                  LOCALTASKTIME,
                                                  "LocalTaskTime",
                                                  new EventDeclaration.EventType[] { }));

            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalPenaltyText,
                                                  LOCALPENALTYTEXT,
                                                  "LocalPenaltyText",
                                                  new EventDeclaration.EventType[] { }));

            // As the last entry it runs after all others in ReplaceVariables, so its token is
            // found even inside values the earlier entries put in, while tokens inside its own
            // value stay as they are.
            variableList.Add(new UserVariableItem(DataDeclaration.TypeOfData.LocalPenaltyPoints,
                                                  LOCALPENALTYPOINTS,
                                                  "LocalPenaltyPoints",
                                                  new EventDeclaration.EventType[] { }));

            // The field is set only here, after the table is complete; the methods of this class
            // then only read it.
            variables = variableList;
        }
    }
}
