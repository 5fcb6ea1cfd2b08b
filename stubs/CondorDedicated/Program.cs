// Stand-in for the glider simulator's dedicated server program (CondorDedicated.exe, main version
// 2). Pilots cannot fly here. It reads Settings/host.ini beside itself, loads the flightplans of
// its LastSFL list, binds the Port (TCP on 127.0.0.1), and publishes its one window as files beside
// itself instead of a screen window:
//   window.xml   the window (title, log memo, labels, flightplan and pilot lists, input box),
//                rewritten through a temp file and a rename about once a second (see WindowFile.cs)
//   input.txt    lines typed into the input box (admin commands and chat), read as they come
//   pilots.txt   lines a tester appends; each is written to the log as the server's own and keeps
//                the pilot list and the standings (see DedicatedServer.ApplyPilotLine)
//   close.txt    closing the window: the program removes window.xml and exits with 0
// A race result file goes to Log/<flightplan>_<yyyyMMdd_HHmmss>.csv (see RaceResultFile.cs).
// Exit code 1 when it could not start (port in use, no flightplan).
using System;

namespace CondorDedicated
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return new DedicatedServer(AppDomain.CurrentDomain.BaseDirectory).Run();
        }
    }
}
