namespace ValneVex.CDS
{
    /// <summary>
    /// Where a value sits in an event line: the text between FromSearchText and ToSearchText. An
    /// empty FromSearchText means the start of the line, an empty ToSearchText its end. The search
    /// texts are kept in lower case and compared with the lowered line.
    /// </summary>
    public class DataDeclaration
    {
        /// <summary>
        /// The numbers are stored in the database, so new values go to the end.
        /// </summary>
        public enum TypeOfData
        {
            User1,
            User2,
            UserId,
            Text,
            Flightplan,
            FlightplanName,
            FlightplanPath,
            Jointime,
            JointimeLeft,
            WaypointName,
            AdminPassword,
            PlayerName,
            Servername,
            ServerStatus,
            ServerUsesPassword,
            MaxUsers,
            Flown,
            Leader,
            CondorVersion,
            DSHVersion,
            LandscapeName,
            LandscapeVersion,
            Taskname,
            TaskLength,
            WaypointCount,
            WaypointNumber,
            WaypointBottom,
            WaypointTop,
            WindDirection,
            WindSpeed,
            Turbulences,
            ThermalsStrength,
            ThermalsWidth,
            ThermalsHeight,
            StartWindowTime,
            CTDBOfflineResults,
            CTDBOnlineResults,
            LocalResult1,
            LocalResult2,
            LocalResult3,
            LocalResultPilot,
            LocalPlace,
            LocalUser,
            LocalRN,
            LocalCN,
            LocalPlane,
            LocalTaskTime,
            LocalPenaltyText,
            LocalPenaltyPoints
        }

        public string FromSearchText { get; }
        public string ToSearchText { get; }
        public TypeOfData DataType { get; }

        public DataDeclaration(string fromSearchText, string toSearchText, TypeOfData dataType)
        {
            FromSearchText = fromSearchText.ToLower();
            ToSearchText = toSearchText.ToLower();
            DataType = dataType;
        }

        /// <summary>
        /// The trimmed text between the two search texts; empty when one of them is not found.
        /// </summary>
        public DataResult GetData(string textLine)
        {
            string text = string.Empty;
            string textLineLower = textLine.ToLower();
            int start = textLineLower.IndexOf(FromSearchText);
            if (start > -1)
            {
                start += FromSearchText.Length;
                int end = ToSearchText.Length > 0 ? textLineLower.IndexOf(ToSearchText, start) : textLine.Length;
                if (end > -1)
                {
                    text = textLine.Substring(start, end - start).Trim();
                }
            }
            return new DataResult(DataType, text);
        }
    }
}
