using System;
using System.Collections.Generic;

namespace ValneVex.CDS
{
    /// <summary>
    /// Server name and flight plan location, all starting as empty strings, never null.
    /// </summary>
    public class ServerVariables
    {
        public string Servername { get; set; }
        public string FlightplanPath { get; set; }
        public string FlightplanName { get; set; }
        /// <summary>
        /// Each pilot's best local result of the running task, by pilot name.
        /// </summary>
        public Dictionary<string, string> LocalResultPilots { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public ServerVariables()
        {
            Servername = string.Empty;
            FlightplanName = string.Empty;
            FlightplanPath = string.Empty;
        }
    }
}
