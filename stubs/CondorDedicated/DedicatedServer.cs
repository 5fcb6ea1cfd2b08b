// Stand-in for the glider simulator's dedicated server: the server itself. Every second or so it
// counts the join time down, starts the flight and the race, ends the race when every pilot is
// done, and publishes its window. Log lines, as its parser in ValneVex (EventList) knows them:
//   Dedicated server started (<flightplan file name>).     a flightplan is loaded
//   Dedicated server could not be started.                 port in use, or no flightplan loaded
//   Can't load <path>                                      a flightplan of the list is missing
//   Aerotow launching procedure started. / Flight started. /start, or the join time ran out
//   Join time limit changed to N minutes.                  /stopjoin N (/stopjoin alone: 0)
//   Join time limit turned off.                            /stopjoin inf
//   It's too late to change join time limit.               /stopjoin after the flight started
//   <Name> disconnected.                                   /kick <id>, /ban <id>
//   Player does not exist or is not unique.                /kick or /ban of an unknown id
//   Admin password set to <X>                              /password X
//   <Name> (<id>)                                          one line per pilot for /listids
//   Unknown admin command.                                 any other /command
//   Admin: <text>                                          any other typed text (chat)
//   Dedicated server restarting.                           race over, result file written
// and the lines of pilots.txt as they are.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace CondorDedicated
{
    /// <summary>
    /// Runs the stub server as one polling loop: Run reads host.ini and the flightplan list and
    /// holds the port, then about every 200 ms takes typed lines from input.txt, stops once
    /// close.txt appears, applies new pilot lines, advances the phase in Tick and publishes the
    /// window. The phase goes from Joining to WaitingForRaceStart to RaceInProgress. It returns to
    /// Joining on the next flightplan, cycling through the list, once every standing is done, and
    /// that step also writes the result file. Pilots, standings and the log live only in memory,
    /// and the whole log is republished on each pass.
    /// </summary>
    public class DedicatedServer
    {
        private const string WINDOW_TITLE = "Condor dedicated server version";
        private const string STATUS_JOINING_ENABLED = "joining enabled";
        private const string STATUS_WAITING_FOR_RACESTART = "waiting for race start";
        private const string STATUS_RACE_IN_PROGRESS = "race in progress";
        private const string STATUS_NOT_RUNNING = "server not running";
        private const string ADMIN_NAME = "Admin";
        private const int DEFAULT_PORT = 56278;
        private const int DEFAULT_JOINTIMELIMIT = 10;
        private const int LOOP_MILLISECONDS = 200;
        private const int FAILED_WAIT_MILLISECONDS = 10000;

        private enum Phase
        {
            NotRunning,
            Joining,
            WaitingForRaceStart,
            RaceInProgress
        }

        private readonly string directory;
        private readonly string title;
        private readonly WindowFile windowFile;
        private readonly AppendedLines input;
        private readonly AppendedLines pilotLines;
        private readonly string closeFilename;

        private readonly List<string> log = new List<string>();
        private readonly List<Flightplan> flightplans = new List<Flightplan>();
        // Connected pilots: name -> id, in the order they connected.
        private readonly List<KeyValuePair<string, string>> pilots = new List<KeyValuePair<string, string>>();
        private readonly List<string> banned = new List<string>();
        private readonly List<Standing> standings = new List<Standing>();

        private int joinTimeLimit;
        private int current;
        private Phase phase;
        private DateTime? joinEnd;
        private DateTime flightStart;
        private DateTime raceStart;

        public DedicatedServer(string directory)
        {
            this.directory = directory;
            Version version = new Version(Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>().Version);
            title = string.Format("{0} {1}.{2}.{3}", WINDOW_TITLE, version.Major, version.Minor, version.Build);
            windowFile = new WindowFile(Path.Combine(directory, "window.xml"));
            input = new AppendedLines(Path.Combine(directory, "input.txt"));
            pilotLines = new AppendedLines(Path.Combine(directory, "pilots.txt"));
            closeFilename = Path.Combine(directory, "close.txt");
            phase = Phase.NotRunning;
            current = -1;
        }

        public int Run()
        {
            // What an earlier run left is not for this one.
            File.Delete(Path.Combine(directory, "input.txt"));
            File.Delete(Path.Combine(directory, "pilots.txt"));
            File.Delete(closeFilename);

            IniReader host = new IniReader(Path.Combine(directory, "Settings", "host.ini"));
            int port = host.GetInt("General", "Port", DEFAULT_PORT);
            joinTimeLimit = host.GetInt("General", "JoinTimeLimit", DEFAULT_JOINTIMELIMIT);
            string sfl = host.GetString("DedicatedServer", "LastSFL", string.Empty);
            if (sfl.Length > 0 && File.Exists(sfl))
            {
                foreach (string line in File.ReadAllLines(sfl))
                {
                    string filename = line.Trim();
                    if (filename.Length == 0)
                    {
                        continue;
                    }
                    if (File.Exists(filename))
                    {
                        flightplans.Add(new Flightplan(filename));
                    }
                    else
                    {
                        Log("Can't load " + filename);
                    }
                }
            }

            // The listener only holds the port, on loopback, so that a port already in use makes
            // the start fail. Nothing ever accepts a connection from it, whereas pilots of the
            // real server join it over the network.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException)
            {
                return Fail();
            }
            if (flightplans.Count == 0)
            {
                listener.Stop();
                return Fail();
            }

            StartFlightplan(0);
            while (true)
            {
                // Text typed just before the window is closed is still said and shown.
                foreach (string line in input.ReadNew())
                {
                    Typed(line);
                }
                if (File.Exists(closeFilename))
                {
                    Publish();
                    break;
                }
                foreach (string line in pilotLines.ReadNew())
                {
                    Log(line);
                    ApplyPilotLine(line);
                }
                Tick();
                Publish();
                Thread.Sleep(LOOP_MILLISECONDS);
            }

            listener.Stop();
            windowFile.Remove();
            File.Delete(closeFilename);
            return 0;
        }

        /// <summary>
        /// Shows the failure in the window until it is closed, at most a few seconds, then ends
        /// with exit code 1.
        /// </summary>
        private int Fail()
        {
            Log("Dedicated server could not be started.");
            phase = Phase.NotRunning;
            DateTime end = DateTime.UtcNow.AddMilliseconds(FAILED_WAIT_MILLISECONDS);
            while (!File.Exists(closeFilename) && DateTime.UtcNow < end)
            {
                Publish();
                Thread.Sleep(LOOP_MILLISECONDS);
            }
            windowFile.Remove();
            File.Delete(closeFilename);
            return 1;
        }

        private void StartFlightplan(int index)
        {
            current = index;
            standings.Clear();
            phase = Phase.Joining;
            joinEnd = joinTimeLimit > 0 ? DateTime.UtcNow.AddMinutes(joinTimeLimit) : (DateTime?)null;
            Log(string.Format("Dedicated server started ({0}).", flightplans[current].Name));
        }

        private void StartFlight()
        {
            Log("Aerotow launching procedure started.");
            Log("Flight started.");
            flightStart = DateTime.UtcNow;
            raceStart = flightStart + flightplans[current].RaceStartDelay;
            phase = raceStart > flightStart ? Phase.WaitingForRaceStart : Phase.RaceInProgress;
        }

        private void Tick()
        {
            DateTime now = DateTime.UtcNow;
            if (phase == Phase.Joining && joinEnd != null && now >= joinEnd.Value)
            {
                StartFlight();
            }
            if (phase == Phase.WaitingForRaceStart && now >= raceStart)
            {
                phase = Phase.RaceInProgress;
            }
            if (phase != Phase.Joining && standings.Count > 0 && standings.All(x => x.Done))
            {
                RaceResultFile.Write(directory, flightplans[current], standings, now);
                Log("Dedicated server restarting.");
                StartFlightplan((current + 1) % flightplans.Count);
            }
        }

        /// <summary>
        /// A line typed into the input box: an admin command or chat.
        /// </summary>
        private void Typed(string line)
        {
            if (line[0] != '/')
            {
                Log(string.Format("{0}: {1}", ADMIN_NAME, line));
                return;
            }

            int pos = line.IndexOf(' ');
            string command = (pos > -1 ? line.Substring(0, pos) : line).ToLower();
            string parameter = pos > -1 ? line.Substring(pos + 1).Trim() : string.Empty;
            switch (command)
            {
                case "/start":
                    if (phase == Phase.Joining)
                    {
                        StartFlight();
                    }
                    break;
                case "/stopjoin":
                    StopJoin(parameter);
                    break;
                case "/kick":
                case "/ban":
                    int index = pilots.FindIndex(x => x.Value == parameter);
                    if (parameter.Length == 0 || index == -1)
                    {
                        Log("Player does not exist or is not unique.");
                        break;
                    }
                    if (command == "/ban")
                    {
                        banned.Add(pilots[index].Key);
                    }
                    string kicked = pilots[index].Key + " disconnected.";
                    Log(kicked);
                    ApplyPilotLine(kicked);
                    break;
                case "/password":
                    Log("Admin password set to " + parameter);
                    break;
                case "/listids":
                    foreach (KeyValuePair<string, string> pilot in pilots)
                    {
                        Log(string.Format("{0} ({1})", pilot.Key, pilot.Value));
                    }
                    break;
                default:
                    Log("Unknown admin command.");
                    break;
            }
        }

        private void StopJoin(string parameter)
        {
            int minutes = 0;
            if (phase != Phase.Joining)
            {
                Log("It's too late to change join time limit.");
            }
            else if (parameter.ToLower() == "inf")
            {
                joinEnd = null;
                Log("Join time limit turned off.");
            }
            else if (parameter.Length == 0 || int.TryParse(parameter, NumberStyles.Integer, CultureInfo.InvariantCulture, out minutes) && minutes >= 0)
            {
                joinEnd = DateTime.UtcNow.AddMinutes(minutes);
                Log(string.Format("Join time limit changed to {0} minutes.", minutes));
            }
            else
            {
                Log("Unknown admin command.");
            }
        }

        /// <summary>
        /// Keeps the pilot list and the standings from a pilot line.
        /// </summary>
        private void ApplyPilotLine(string line)
        {
            DateTime now = DateTime.UtcNow;
            if (line.EndsWith(" disconnected."))
            {
                string name = line.Substring(0, line.Length - " disconnected.".Length);
                pilots.RemoveAll(x => x.Key == name);
                End(name, Standing.RaceStatus.Disconnected, now);
            }
            else if (line.EndsWith(" connected.") && line.IndexOf('(') > 0 && line.IndexOf(')') > line.IndexOf('('))
            {
                string name = line.Substring(0, line.IndexOf('(')).Trim();
                string id = line.Substring(line.IndexOf('(') + 1, line.IndexOf(')') - line.IndexOf('(') - 1).Trim();
                pilots.RemoveAll(x => x.Key == name);
                pilots.Add(new KeyValuePair<string, string>(name, id));
                if (banned.Contains(name))
                {
                    string kicked = name + " disconnected.";
                    Log(kicked);
                    ApplyPilotLine(kicked);
                }
            }
            else if (line.EndsWith(" entered the game."))
            {
                string name = line.Substring(0, line.Length - " entered the game.".Length);
                if (FindStanding(name) == null)
                {
                    KeyValuePair<string, string> pilot = pilots.FirstOrDefault(x => x.Key == name);
                    standings.Add(new Standing(name, pilot.Value ?? string.Empty));
                }
            }
            else if (line.EndsWith(" started task.") || line.EndsWith(" restarted task."))
            {
                string suffix = line.EndsWith(" started task.") ? " started task." : " restarted task.";
                Standing standing = FindStanding(line.Substring(0, line.Length - suffix.Length));
                if (standing != null && !standing.Done)
                {
                    standing.Status = Standing.RaceStatus.Flying;
                    standing.StartedAt = now;
                    standing.Turns = 0;
                }
            }
            else if (line.Contains(" turned "))
            {
                Standing standing = FindStanding(line.Substring(0, line.IndexOf(" turned ")));
                if (standing != null && standing.Status == Standing.RaceStatus.Flying)
                {
                    standing.Turns++;
                }
            }
            else if (line.EndsWith(" completed task."))
            {
                Standing standing = FindStanding(line.Substring(0, line.Length - " completed task.".Length));
                if (standing != null && standing.Status == Standing.RaceStatus.Flying)
                {
                    standing.Status = Standing.RaceStatus.Finished;
                    standing.EndedAt = now;
                    standing.Rank = standings.Count(x => x.Status == Standing.RaceStatus.Finished);
                }
            }
            else if (line.EndsWith(" landed."))
            {
                End(line.Substring(0, line.Length - " landed.".Length), Standing.RaceStatus.Landed, now);
            }
            else if (line.EndsWith(" crashed."))
            {
                End(line.Substring(0, line.Length - " crashed.".Length), Standing.RaceStatus.Crashed, now);
            }
        }

        private void End(string name, Standing.RaceStatus status, DateTime now)
        {
            Standing standing = FindStanding(name);
            if (standing != null && !standing.Done)
            {
                standing.Status = status;
                standing.EndedAt = now;
            }
        }

        private Standing FindStanding(string name)
        {
            return standings.Find(x => x.Name == name);
        }

        private void Log(string line)
        {
            log.Add(line);
        }

        private void Publish()
        {
            DateTime now = DateTime.UtcNow;
            Flightplan flightplan = current > -1 ? flightplans[current] : null;

            TimeSpan time = TimeSpan.Zero;
            string status = STATUS_NOT_RUNNING;
            string countdown = null;
            switch (phase)
            {
                case Phase.Joining:
                    time = flightplan.StartTime;
                    status = STATUS_JOINING_ENABLED;
                    countdown = "Stop join in: " + (joinEnd == null ? "never" : Clock(joinEnd.Value - now));
                    break;
                case Phase.WaitingForRaceStart:
                    time = flightplan.StartTime + (now - flightStart);
                    status = STATUS_WAITING_FOR_RACESTART;
                    countdown = "Race starts in: " + Clock(raceStart - now);
                    break;
                case Phase.RaceInProgress:
                    time = flightplan.StartTime + (now - flightStart);
                    status = STATUS_RACE_IN_PROGRESS;
                    break;
            }

            // The leader is the first to finish, else who has flown furthest.
            Standing leader = null;
            if (flightplan != null)
            {
                leader = standings.Where(x => x.Status == Standing.RaceStatus.Finished).OrderBy(x => x.Rank).FirstOrDefault()
                    ?? standings.Where(x => x.Distance(flightplan) > 0).OrderByDescending(x => x.Distance(flightplan)).FirstOrDefault();
            }

            List<WindowControl> controls = new List<WindowControl>
            {
                new WindowControl("Log", "TMemo", new List<string>(log)),
                new WindowControl("Time", "TLabel", new List<string> { "Time: " + Clock(TimeSpan.FromSeconds(Math.Floor(time.TotalSeconds) % 86400)) }),
                new WindowControl("Status", "TLabel", new List<string> { "Status: " + status }),
                new WindowControl("Leader", "TLabel", new List<string> { "Leader: " + (leader == null ? "-" : leader.Name) }),
                new WindowControl("DistanceFlown", "TLabel", new List<string> { string.Format(CultureInfo.InvariantCulture, "DistanceFlown: {0:0.0} km", leader == null ? 0 : leader.Distance(flightplan) / 1000) }),
                new WindowControl("Countdown", "TLabel", countdown == null ? new List<string>() : new List<string> { countdown }),
                new WindowControl("Flightplans", "TListBox", flightplans.Select((x, i) => (i == current ? "* " : string.Empty) + x.Name).ToList()),
                new WindowControl("Pilots", "TListBox", pilots.Select(x => x.Key).ToList()),
                new WindowControl("Input", "TEdit", new List<string>())
            };
            windowFile.Publish(title, controls);
        }

        /// <summary>
        /// hh:mm:ss, counted down to the whole second; never below zero.
        /// </summary>
        private static string Clock(TimeSpan timeSpan)
        {
            double seconds = Math.Max(0, Math.Ceiling(timeSpan.TotalSeconds));
            TimeSpan rounded = TimeSpan.FromSeconds(seconds);
            return string.Format("{0:00}:{1:00}:{2:00}", (int)rounded.TotalHours, rounded.Minutes, rounded.Seconds);
        }
    }
}
