/*
 * Turns a filename template into a path by replacing tokens with values from ServerSettings, in a
 * fixed order: the settings file's directory, the display name, the race result file's name and
 * the host file's server name.
 */
using ValneVex.Common;
using System.IO;

namespace ValneVex.CDS
{
    static public class RaceResultVariables
    {
        static private readonly string CDSDIRECTORY = "<CDSDIRECTORY>";
        static private readonly string DISPLAYNAME = "<DISPLAYNAME>";
        static private readonly string RACERESULTFILENAME = "<RACERESULTFILENAME>";
        static private readonly string SERVERNAME = "<SERVERNAME>";

        static public string GetFilename(string text, string raceresultFile, ServerSettings serverSettings)
        {
            string filename = HelperFunctions.ReplaceText(CDSDIRECTORY, text, Path.GetDirectoryName(serverSettings.Filename));
            filename = HelperFunctions.ReplaceText(DISPLAYNAME, filename, serverSettings.Displayname);
            // An empty file name, as Path.GetFileName returns for a path ending in a separator,
            // leaves the race result token in the output unreplaced.
            if (Path.GetFileName(raceresultFile).Length > 0)
            {
                filename = HelperFunctions.ReplaceText(RACERESULTFILENAME, filename, Path.GetFileName(raceresultFile));
            }
            return HelperFunctions.ReplaceText(SERVERNAME, filename, serverSettings.Hostfile.ServerName);
        }
    }
}
