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

        public ServerVariables()
        {
            Servername = string.Empty;
            FlightplanName = string.Empty;
            FlightplanPath = string.Empty;
        }
    }
}
