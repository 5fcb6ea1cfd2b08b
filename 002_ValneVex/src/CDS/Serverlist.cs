/*
 * Forwards game server events to configured server-list web endpoints as scheduled HTTP query
 * strings. DoEvent caches each event per server path until that path has a known server URL. Once
 * the URL is known, it sends every waiting event to each server list linked to the server file.
 * DoEventForServerlist turns one event into a query string for one list, using CreateParam,
 * CreateEventPart, CreateDataPart and CreateEndPart, and queues it in the shared WebPool at a time
 * set by the list's delay. The small classes at the end hold cache entries, per-list settings,
 * timed URLs and timestamped log lines.
 */
using System;
using System.Collections.Generic;
using System.Net;
using ValneVex.Common;
using Programsettings;
using ValneVex.Web;
using Logging;

namespace ValneVex.CDS
{
    /// <summary>
    /// Keeps one in-memory cache shared by all servers and calls its members from DoEvent downward.
    /// Nothing in this class locks the cache, so concurrent DoEvent calls would work on the same
    /// list at the same time.
    /// </summary>
    public class Serverlist
    {
        /// <summary>
        /// Query parameter names written into the request URLs. Each one is passed as the name
        /// argument of CreateParam and appears before an '=' in the final URL.
        /// </summary>
        private const string PHP_PARAM_ACTION = "action";
        private const string PHP_PARAM_URL = "url";
        private const string PHP_PARAM_LANDSCAPE = "landscape";
        private const string PHP_PARAM_LANDSCAPEVERSION = "landscapeversion";
        private const string PHP_PARAM_TASKLENGTH = "tasklength";
        private const string PHP_PARAM_PRIVATE = "private";
        private const string PHP_PARAM_JOINTIMELEFT = "jointimeleft";
        private const string PHP_PARAM_STATUS = "status";
        private const string PHP_PARAM_FLOWN = "flown";
        private const string PHP_PARAM_LEADER = "leader";
        private const string PHP_PARAM_USERNAME = "username";
        private const string PHP_PARAM_USERNAME2 = "username2";
        private const string PHP_PARAM_DATE = "datetime";
        private const string PHP_PARAM_EVENT = "event";
        private const string PHP_PARAM_DELAY = "delay";
        private const string PHP_PARAM_TALKINGENABLED = "talkingenabled";
        private const string PHP_PARAM_EVENTSENABLED = "eventsenabled";
        private const string PHP_PARAM_USERSENABLED = "usersenabled";
        private const string PHP_PARAM_MAXUSER = "maxuser";
        private const string PHP_PARAM_JOINTIME = "jointime";
        private const string PHP_PARAM_SERVERNAME = "servername";
        private const string PHP_PARAM_TALK = "talk";
        private const string PHP_PARAM_CTDB = "ctdbid";
        private const string PHP_PARAM_CONDORVERSION = "condorversion";

        /// <summary>
        /// Values for the "action" parameter. Each request built in DoEventForServerlist begins
        /// with exactly one action, except for the InfiniteJointTime and CTDB cases.
        /// </summary>
        private const string PHP_CMD_FLIGHTDELETE = "deleteflight";
        private const string PHP_CMD_FLIGHTCREATE = "createflight";
        private const string PHP_CMD_FLIGHTUPDATE = "updateflight";
        private const string PHP_CMD_FLIGHTPING = "pingflight";
        private const string PHP_CMD_USEREVENT = "event";
        private const string PHP_CMD_TALKING = "talking";
        private const string PHP_CMD_STOPJOINCHANGE = "stopjoinchange";
        private const string PHP_CMD_USERADD = "useradd";
        private const string PHP_CMD_USERDELETE = "userdelete";
        private const string PHP_CMD_USERJOINED = "userjoined";
        private const string PHP_CMD_CTDB = "ctdb";

        /// <summary>
        /// Numeric codes sent as the "event" parameter through CreateEventPart. For example,
        /// EVENT_LANDED produces event=19 in the URL.
        /// </summary>
        private const int EVENT_CRASHED = 0;
        private const int EVENT_COMPLETED = 1;
        private const int EVENT_TURNED = 2;
        private const int EVENT_ENTEREDCLOUD = 3;
        private const int EVENT_TESTEDFLUTTER = 4;
        private const int EVENT_RELEASED = 5;
        private const int EVENT_ENTERPENALTY = 6;
        private const int EVENT_LEFTPENALTY = 7;
        private const int EVENT_LIFT = 8;
        private const int EVENT_BROKETOW = 9;
        private const int EVENT_TROUBLE = 10;
        private const int EVENT_REPAIRED = 11;
        private const int EVENT_OUTLANDED = 12;
        private const int EVENT_JOINED = 13;
        private const int EVENT_CONNECTED = 14;
        private const int EVENT_DISCONNECTED = 15;
        private const int EVENT_RESTARTEDTASK = 16;
        private const int EVENT_RESTARTEDFLIGHT = 17;
        private const int EVENT_STARTEDTASK = 18;
        private const int EVENT_LANDED = 19;
        private const int EVENT_LEFTCLOUD = 20;
        private const int EVENT_PENALTYWRONGWINDOWENTRANCE = 21;
        private const int EVENT_PENALTYTOUCHINGWINDOW = 22;
        private const int EVENT_EATINGTAILKNUCKLE = 23;
        private const int EVENT_LIKESGFORCES = 24;
        private const int EVENT_RIPPEDWING = 25;
        private const int EVENT_COLLIDEDWITH = 26;
        private const int EVENT_TROUBLEWITHWINCH = 27;
        private const int EVENT_TOWPLANEROCKSWINGS = 28;
        private const int EVENT_COLLIDEDWITHTREES = 29;
        private const int EVENT_MODIFIEDLANDSCAPE = 30;
        private const int EVENT_JOINTIMEOVER = 31;
        private const int EVENT_COMPETITIONSTARTED = 32;
        private const int EVENT_AEROTOWSTARTED = 33;
        private const int EVENT_FLIGHTSTARTED = 34;
        private const int EVENT_SWITCHEDTHERMALHELPERS = 35;
        private const int EVENT_ROWBREAK = 37;
        private const int EVENT_STARTEDMOTOR = 38;
        private const int EVENT_MODIFIEDPLANE = 39;

        /// <summary>
        /// Events that are waiting to be sent, in arrival order, across all server paths. An entry
        /// leaves the cache when it is sent because its ServerUrl is known, or when a DeleteFlight
        /// for its path clears it.
        /// </summary>
        private readonly List<ServerlistCacheItem> cache = new List<ServerlistCacheItem>();
        /// <summary>
        /// Process-wide singletons. Logging, user settings (server lists and servers) and the
        /// outgoing request pool are shared with the rest of the program rather than owned here.
        /// </summary>
        private readonly Log log = Log.Instance;
        private readonly Settings settings = Settings.Instance;
        private readonly WebPool webPool = WebPool.Instance;

        public Serverlist()
        {
            log.Write("Start -> End");
        }

        /// <summary>
        /// Raised when a queued request fails. DoOnWebError relays the pool's group id, status text
        /// and URL here unchanged.
        /// </summary>
        public event OnWebErrorHandler OnWebError;

        /// <summary>
        /// Entry point for every server event. Non-address events are cached first. Then all cached
        /// events for this path with a known URL are sent to each linked server list, in the order
        /// they were cached. For example, a UserConnected that arrives with an empty URL waits in
        /// the cache. A later ServerAddressComplete for the same path fills in its URL, and both
        /// flush in the same call. Only the ServerAddressComplete itself never reaches a server
        /// list.
        /// </summary>
        public void DoEvent(string serverUrl, string serverPath, EventDeclaration.EventType eventType,
            List<DataResult> dataResult)
        {
            log.Write("Start");

            // Every event except ServerAddressComplete is stored, even when its URL is already
            // known. This keeps it in one queue with earlier events that are still waiting, so
            // order is preserved.
            if (eventType != EventDeclaration.EventType.ServerAddressComplete)
            {
                cache.Add(new ServerlistCacheItem(serverUrl, serverPath, eventType, dataResult));
            }
            else
            {
                // ServerAddressComplete only supplies the URL. It overwrites ServerUrl on all
                // cached entries whose path is exactly equal, using a case-sensitive string
                // comparison.
                for (var i = 0; i < cache.Count; i++)
                {
                    if (cache[i].ServerPath == serverPath)
                    {
                        cache[i].ServerUrl = serverUrl;
                    }
                }
            }

            // The linked list ids are looked up once per call. GetServerlistIdsForServer matches
            // the path case-insensitively, unlike the cache comparisons here.
            var serverlistsIds = GetServerlistIdsForServer(serverPath);
            var i2 = 0;
            // Manual index loop because entries are removed while iterating. The index advances
            // only when nothing was removed, so the element that shifts into position i2 is still
            // checked.
            while (i2 < cache.Count)
            {
                // An entry is sendable only when its path matches and its URL differs from the
                // empty string. Entries for other paths are left untouched.
                if (cache[i2].ServerPath == serverPath && cache[i2].ServerUrl != "")
                {
                    for (var i3 = 0; i3 < serverlistsIds.Count; i3++)
                    {
                        // The same cached event is sent once to each linked list. GetServerlist
                        // can return null for an id with no matching settings, and
                        // DoEventForServerlist then ignores that list.
                        DoEventForServerlist(cache[i2].ServerUrl, GetServerlist(serverlistsIds[i3]),
                            cache[i2].EventType, cache[i2].DataResult);
                    }

                    // Removal happens even when serverlistsIds is empty. In that case a server
                    // with no linked lists drops its events as soon as its URL is known.
                    cache.RemoveAt(i2);
                }
                else
                {
                    i2++;
                }
            }

            // After a DeleteFlight, entries still waiting for this path (those without a URL) are
            // discarded. This includes the DeleteFlight itself if it could not be sent, so nothing
            // for a deleted flight stays queued.
            if (eventType == EventDeclaration.EventType.DeleteFlight)
            {
                ClearCache(serverPath);
            }

            log.Write("End");
        }

        /// <summary>
        /// Removes every cache entry whose path is exactly equal to serverPath, keeping the rest in
        /// order. The index only advances past entries that are kept.
        /// </summary>
        private void ClearCache(string serverPath)
        {
            var i = 0;
            while (i < cache.Count)
            {
                if (cache[i].ServerPath == serverPath)
                {
                    cache.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// Linear search of the user's server lists by Id. It returns the first match, or null when
        /// no list has that id.
        /// </summary>
        private ServerlistSettings GetServerlist(int id)
        {
            log.Write("Start");
            ServerlistSettings serverlist = null;

            for (var i = 0; i < settings.User.Serverlists.Count; i++)
            {
                if (settings.User.Serverlists[i].Id == id)
                {
                    serverlist = settings.User.Serverlists[i];
                    break;
                }
            }

            log.Write("End");
            return serverlist;
        }

        /// <summary>
        /// Builds the leading action part for game events, with no '&amp;' because it follows the
        /// '?'. For example, CreateEventPart(EVENT_LANDED) returns "action=event&amp;event=19".
        /// </summary>
        private string CreateEventPart(int eventNumber)
        {
            return CreateParam(PHP_PARAM_ACTION, PHP_CMD_USEREVENT, false) +
                   CreateParam(PHP_PARAM_EVENT, eventNumber.ToString(), true);
        }

        /// <summary>
        /// Looks up the text for typeOfData in dataResult via EventDeclaration.GetUserDataText and
        /// pairs it with the matching parameter name. It returns "&amp;name=value", or an empty
        /// string when the type has no parameter name here.
        /// </summary>
        private string CreateDataPart(List<DataResult> dataResult, DataDeclaration.TypeOfData typeOfData)
        {
            var returnValue = string.Empty;
            var name = string.Empty;
            var value = EventDeclaration.GetUserDataText(dataResult, typeOfData);

            // Types not listed keep name empty. The value is then discarded and no parameter is
            // added.
            switch (typeOfData)
            {
                case DataDeclaration.TypeOfData.User1:
                    name = PHP_PARAM_USERNAME;
                    break;
                case DataDeclaration.TypeOfData.User2:
                    name = PHP_PARAM_USERNAME2;
                    break;
                case DataDeclaration.TypeOfData.Text:
                    name = PHP_PARAM_TALK;
                    break;
                case DataDeclaration.TypeOfData.Jointime:
                    name = PHP_PARAM_JOINTIME;
                    // Join time is converted from minutes to seconds before sending. "45" becomes
                    // "2700", while a StrToInt result below 0 leaves the original text unchanged.
                    var minutes = ConvertTools.StrToInt(value, -1);
                    value = minutes > -1 ? (minutes * 60).ToString() : value;
                    break;
                case DataDeclaration.TypeOfData.Servername:
                    name = PHP_PARAM_SERVERNAME;
                    break;
                case DataDeclaration.TypeOfData.LandscapeName:
                    name = PHP_PARAM_LANDSCAPE;
                    break;
                case DataDeclaration.TypeOfData.LandscapeVersion:
                    name = PHP_PARAM_LANDSCAPEVERSION;
                    break;
                case DataDeclaration.TypeOfData.TaskLength:
                    name = PHP_PARAM_TASKLENGTH;
                    break;
                case DataDeclaration.TypeOfData.ServerUsesPassword:
                    name = PHP_PARAM_PRIVATE;
                    break;
                case DataDeclaration.TypeOfData.JointimeLeft:
                    name = PHP_PARAM_JOINTIMELEFT;
                    break;
                case DataDeclaration.TypeOfData.MaxUsers:
                    name = PHP_PARAM_MAXUSER;
                    break;
                case DataDeclaration.TypeOfData.ServerStatus:
                    name = PHP_PARAM_STATUS;
                    break;
                case DataDeclaration.TypeOfData.Flown:
                    name = PHP_PARAM_FLOWN;
                    break;
                case DataDeclaration.TypeOfData.Leader:
                    name = PHP_PARAM_LEADER;
                    break;
                case DataDeclaration.TypeOfData.CondorVersion:
                    name = PHP_PARAM_CONDORVERSION;
                    break;
            }

            // The empty check on name is what makes unmapped types produce nothing, rather than a
            // parameter with an empty name.
            if (name.Length > 0)
            {
                returnValue = CreateParam(name, value, true);
            }

            return returnValue;
        }

        /// <summary>
        /// Closing part added to every request: the current UTC time, and the server URL when one
        /// is given. An empty serverUrl means only the datetime parameter is added.
        /// </summary>
        private string CreateEndPart(string serverUrl)
        {
            // Two-digit year with a space between date and time. CreateParam escapes the space as
            // %20.
            var returnValue = CreateParam(PHP_PARAM_DATE, DateTime.UtcNow.ToString("yy-MM-dd HH:mm:ss"), true);
            if (serverUrl.Length > 0)
            {
                returnValue += CreateParam(PHP_PARAM_URL, serverUrl, true);
            }

            return returnValue;
        }

        /// <summary>
        /// Formats one name=value pair, escaping the value with Uri.EscapeDataString, and prefixes
        /// '&amp;' when withAnd is true. For example, ("talk", "hi there", true) gives
        /// "&amp;talk=hi%20there". A null value is sent as an empty value, and the name itself is
        /// never escaped.
        /// </summary>
        private string CreateParam(string name, string value, bool withAnd)
        {
            return $@"{(withAnd ? "&" : string.Empty)}{name}={Uri.EscapeDataString(value ?? string.Empty)}";
        }

        /// <summary>
        /// Builds and queues one request for one server list. It starts from Location plus '?',
        /// then adds an action part chosen by event type, then the end part. The request is
        /// scheduled after the list's delay, which most control and flight events set to zero.
        /// </summary>
        private void DoEventForServerlist(string serverUrl, ServerlistSettings serverlistSettings,
            EventDeclaration.EventType eventType, List<DataResult> dataResult)
        {
            log.Write("Start");

            // Null settings (an unknown id) and lists of type None are skipped without queuing
            // anything.
            if (serverlistSettings != null && serverlistSettings.ServerlistType != ServerlistType.None)
            {
                var finalUrl = serverlistSettings.Location + "?";
                // Delay is in minutes, because it is applied with AddMinutes when the request is
                // queued.
                var delay = serverlistSettings.Delay;

                // Event types not handled by a case add no action part. Like the gated cases below
                // when their publish flag is off, they still reach the code after the switch and
                // are queued with only the end part.
                switch (eventType)
                {
                    case EventDeclaration.EventType.UserConnected:
                        // User additions are sent only when the list publishes users, and then
                        // immediately. Otherwise the configured delay stays in place and no action
                        // is added.
                        if (serverlistSettings.PublishUsers)
                        {
                            delay = 0;
                            finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_USERADD, false) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserCrashed:
                        // The user game events that follow share one pattern. When PublishEvents
                        // is on, they send action=event with their code and the first user's name,
                        // with the list's configured delay.
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_CRASHED) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserCompletedTask:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_COMPLETED) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserTurned:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_TURNED) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserEnteredCloud:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_ENTEREDCLOUD) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserTestedFlutter:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_TESTEDFLUTTER) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserReleased:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_RELEASED) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserEnteredPenalty:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_ENTERPENALTY) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserLeftPenalty:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_LEFTPENALTY) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserLifted:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_LIFT) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserBrokeTow:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_BROKETOW) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserGotTroubleWithTowplane:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_TROUBLE) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserRepairedOnTheFly:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_REPAIRED) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserLanded:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_LANDED) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    // The userjoined action is added whether or not PublishEvents is set. The flag
                    // only decides whether it goes out at once or after the configured delay.
                    case EventDeclaration.EventType.UserJoined:
                        if (serverlistSettings.PublishEvents)
                        {
                            delay = 0;
                        }

                        finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_USERJOINED, false) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        break;
                    case EventDeclaration.EventType.UserStartedTask:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_STARTEDTASK) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserRowBreak:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_ROWBREAK) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserStartedMotor:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_STARTEDMOTOR) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserLeftCloud:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_LEFTCLOUD) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserPenaltyWrongWindowEntrance:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_PENALTYWRONGWINDOWENTRANCE) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserPenaltyTouchingWindow:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_PENALTYTOUCHINGWINDOW) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserEatingTailKnuckle:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_EATINGTAILKNUCKLE) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserLikesGForces:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_LIKESGFORCES) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserRippedWing:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_RIPPEDWING) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserCollidedWith:
                        // A collision names both parties, so User2 is appended as username2 after
                        // the first user.
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_COLLIDEDWITH) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User2);
                        }

                        break;
                    case EventDeclaration.EventType.UserGotTroubleWithWinch:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_TROUBLEWITHWINCH) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserTalk:
                        // Chat is gated by PublishTalk rather than PublishEvents. It carries the
                        // speaker and the text as the talk parameter.
                        if (serverlistSettings.PublishTalk)
                        {
                            finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_TALKING, false) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.Text);
                        }

                        break;
                    // Flight creation is always sent immediately. It tells the receiver which
                    // publishing options this list has, with flags lowercased to "true" or
                    // "false", and the configured delay sent as a plain number.
                    case EventDeclaration.EventType.ServerStarted:
                        delay = 0;
                        finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_FLIGHTCREATE, false) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.Servername) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.LandscapeName) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.LandscapeVersion) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.TaskLength) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.ServerUsesPassword) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.Jointime) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.JointimeLeft) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.MaxUsers) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.CondorVersion) +
                                    CreateParam(PHP_PARAM_USERSENABLED,
                                        serverlistSettings.PublishUsers.ToString().ToLower(), true) +
                                    CreateParam(PHP_PARAM_TALKINGENABLED,
                                        serverlistSettings.PublishTalk.ToString().ToLower(), true) +
                                    CreateParam(PHP_PARAM_EVENTSENABLED,
                                        serverlistSettings.PublishEvents.ToString().ToLower(), true) +
                                    CreateParam(PHP_PARAM_DELAY, serverlistSettings.Delay.ToString().ToLower(), true);
                        break;
                    // Ping, update, delete and join-time changes are flight-level actions. They
                    // are always sent without delay and regardless of any publish flag.
                    case EventDeclaration.EventType.PingFlight:
                        delay = 0;
                        finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_FLIGHTPING, false);
                        break;
                    case EventDeclaration.EventType.UpdateFlight:
                        delay = 0;
                        finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_FLIGHTUPDATE, false) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.ServerStatus) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.Flown) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.Leader);
                        break;
                    case EventDeclaration.EventType.DeleteFlight:
                        delay = 0;
                        finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_FLIGHTDELETE, false);
                        break;
                    case EventDeclaration.EventType.JoinTimeChanged:
                        delay = 0;
                        finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_STOPJOINCHANGE, false) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.Jointime);
                        break;
                    case EventDeclaration.EventType.TowPlaneRocksWing:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_TOWPLANEROCKSWINGS) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    // User removal is not gated by PublishUsers and is sent immediately. This
                    // happens even when the matching useradd was never sent.
                    case EventDeclaration.EventType.UserDisconnected:
                        delay = 0;
                        finalUrl += CreateParam(PHP_PARAM_ACTION, PHP_CMD_USERDELETE, false) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        break;
                    case EventDeclaration.EventType.UserCollidedWithTrees:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_COLLIDEDWITHTREES) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserRestartedTask:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_RESTARTEDTASK) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.UserRestartedFlight:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_RESTARTEDFLIGHT) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    // These flight-phase events bypass PublishEvents, always send at once, and
                    // carry no user name.
                    case EventDeclaration.EventType.AerotowStarted:
                        delay = 0;
                        finalUrl += CreateEventPart(EVENT_AEROTOWSTARTED);
                        break;
                    case EventDeclaration.EventType.FlightStarted:
                        delay = 0;
                        finalUrl += CreateEventPart(EVENT_FLIGHTSTARTED);
                        break;
                    // This case and CTDB only clear the delay. No action is appended, so the
                    // request holds just the datetime and url parameters.
                    case EventDeclaration.EventType.InfiniteJointTime:
                        delay = 0;
                        break;
                    case EventDeclaration.EventType.CompetitionStarted:
                        delay = 0;
                        finalUrl += CreateEventPart(EVENT_COMPETITIONSTARTED);
                        break;
                    // Landscape and plane modifications are sent at once, whatever PublishEvents
                    // says, and include the first user's name.
                    case EventDeclaration.EventType.ModifiedLandscape:
                        delay = 0;
                        finalUrl += CreateEventPart(EVENT_MODIFIEDLANDSCAPE) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        break;
                    case EventDeclaration.EventType.ModifiedPlane:
                        delay = 0;
                        finalUrl += CreateEventPart(EVENT_MODIFIEDPLANE) +
                                    CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        break;
                    case EventDeclaration.EventType.JoinTimeIsOver:
                        delay = 0;
                        finalUrl += CreateEventPart(EVENT_JOINTIMEOVER);
                        break;
                    case EventDeclaration.EventType.CTDB:
                        delay = 0;
                        break;
                    case EventDeclaration.EventType.UserOutlanded:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_OUTLANDED) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                    case EventDeclaration.EventType.SwitchedThermalHelpers:
                        if (serverlistSettings.PublishEvents)
                        {
                            finalUrl += CreateEventPart(EVENT_SWITCHEDTHERMALHELPERS) +
                                        CreateDataPart(dataResult, DataDeclaration.TypeOfData.User1);
                        }

                        break;
                }

                // Every queued request ends with this part, even when the switch appended nothing.
                finalUrl += CreateEndPart(serverUrl);

                log.Write($"delay={delay}; url=\"{finalUrl}\"");

                // Scheduling uses local time (DateTime.Now) while the datetime parameter uses UTC.
                // The pool receives this instance's callbacks for errors and responses.
                webPool.Add(DateTime.Now.AddMinutes(delay), WebPoolItem.WebPriority.Normal, finalUrl, DoOnWebError,
                    DoOnWebResponse);
            }

            log.Write("End");
        }

        /// <summary>
        /// Pool error callback. It forwards to OnWebError only when a handler is attached;
        /// otherwise the failure is just logged as Start/End.
        /// </summary>
        private void DoOnWebError(int groupId, string status, string url)
        {
            log.Write("Start");
            if (OnWebError != null)
            {
                OnWebError(groupId, status, url);
            }

            log.Write("End");
        }

        /// <summary>
        /// Response callback from the pool. The reply body and file name are ignored, and only the
        /// log line is written.
        /// </summary>
        private void DoOnWebResponse(int groupId, string response, string url, string filename)
        {
            log.Write("Start -> End");
        }

        /// <summary>
        /// Collects the server-list ids linked to the first server whose Filename matches
        /// serverPath, ignoring case. The result keeps first-seen order without duplicates. For
        /// example, ids [3, 1, 3] become [3, 1]. If no server matches, the list is empty.
        /// </summary>
        private List<int> GetServerlistIdsForServer(string serverPath)
        {
            log.Write("Start");
            var serverlistsIds = new List<int>();

            // Both sides are lowercased so the comparison ignores case.
            serverPath = serverPath.ToLower();
            for (var i = 0; i < settings.User.Servers.Count; i++)
            {
                if (settings.User.Servers[i].Filename.ToLower() != serverPath)
                {
                    continue;
                }

                for (var j = 0; j < settings.User.Servers[i].ServerlistIds.Count; j++)
                {
                    // Linear duplicate check against ids already collected. Because the loop
                    // breaks after the first matching server, only that server's own repeated ids
                    // are filtered here.
                    var exists = false;
                    for (var k = 0; k < serverlistsIds.Count; k++)
                    {
                        if (serverlistsIds[k] != settings.User.Servers[i].ServerlistIds[j])
                        {
                            continue;
                        }

                        exists = true;
                        break;
                    }

                    if (!exists)
                    {
                        serverlistsIds.Add(settings.User.Servers[i].ServerlistIds[j]);
                    }
                }

                // Stops after the first matching server. Later servers with the same Filename
                // contribute no ids.
                break;
            }

            log.Write("End");
            return serverlistsIds;
        }
    }

    /// <summary>
    /// One waiting event. The URL is mutable so that a later ServerAddressComplete can fill it in,
    /// while path, type and data describe what to send.
    /// </summary>
    public class ServerlistCacheItem
    {
        public string ServerUrl { get; set; }
        public string ServerPath { get; set; }
        public EventDeclaration.EventType EventType { get; set; }
        public List<DataResult> DataResult { get; set; }

        public ServerlistCacheItem(string serverUrl, string serverPath, EventDeclaration.EventType eventType,
            List<DataResult> dataResult)
        {
            ServerUrl = serverUrl;
            ServerPath = serverPath;
            EventType = eventType;
            // Copies the caller's list into a new list, so later adds or removes by the caller do
            // not change what is sent. A null input becomes an empty list, so lookups always get a
            // list.
            DataResult = new List<DataResult>();
            if (dataResult != null)
            {
                DataResult.AddRange(dataResult);
            }
        }
    }

    /// <summary>
    /// Per-list configuration read by DoEventForServerlist. Location is the base URL that '?' is
    /// appended to, and the Publish flags gate user, talk and event messages.
    /// </summary>
    public class ServerlistSettings
    {
        public ServerlistSettings()
        {
            // New settings default to AlternateV2, so they are active unless set to None, which
            // DoEventForServerlist skips.
            ServerlistType = ServerlistType.AlternateV2;
        }

        public int Id { get; set; }
        public ServerlistType ServerlistType { get; set; }
        public string Displayname { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Minutes to wait before a request is sent. Cases that reset the local delay to zero
        /// ignore it for that request, though ServerStarted still reports it.
        /// </summary>
        public int Delay { get; set; }
        public bool PublishUsers { get; set; }
        public bool PublishTalk { get; set; }
        public bool PublishEvents { get; set; }
        public bool PublishCondorClubId { get; set; }
    }

    /// <summary>
    /// Pairs a send time with a URL. The constructor stores the URL form-encoded rather than as
    /// given.
    /// </summary>
    public class ServerlistUrlItem
    {
        public DateTime TimeToSend { get; set; }
        public string Url { get; set; }

        public ServerlistUrlItem(DateTime timeToSend, string url)
        {
            TimeToSend = timeToSend;
            // WebUtility.UrlEncode encodes the whole string, including ':', '/', '?' and '&', and
            // turns spaces into '+'. The stored value is therefore an encoded string, not a usable
            // URL.
            Url = WebUtility.UrlEncode(url);
        }
    }

    /// <summary>
    /// A log line with the time it was recorded, both set at construction and both writable
    /// afterwards.
    /// </summary>
    public class ServerLogItem
    {
        public ServerLogItem(DateTime datetime, string content)
        {
            Datetime = datetime;
            Content = content;
        }

        public DateTime Datetime { get; set; }
        public string Content { get; set; }
    }
}
