using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using ValneVex.CDS;
using ValneVex.Common;
using ValneVex.Email;
using ValneVex.FTP;

namespace Programsettings
{
    /// <summary>
    /// Program settings, kept as one XML file in the user's config folder. The file is read once
    /// on first use of Instance and written with Save().
    /// </summary>
    public class Settings
    {
        public const string SETTINGS_FILENAME = "settings.xml";

        private static Settings instance;

        public static Settings Instance => instance ?? (instance = new Settings());

        public UserSettings User { get; private set; }

        public string Filename { get; }

        private Settings()
        {
            Filename = Path.Combine(HelperFunctions.GetUserConfigPath(), SETTINGS_FILENAME);
            User = new UserSettings();
            // XmlSerializer runs the UserSettings initializers first, so any element missing from
            // an older file keeps its default.
            if (File.Exists(Filename))
            {
                using (FileStream stream = File.OpenRead(Filename))
                {
                    User = (UserSettings)new XmlSerializer(typeof(UserSettings)).Deserialize(stream);
                }
            }
            else
            {
                // With no file yet, the defaults are written at once, so the file exists after the
                // first start.
                Save();
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Filename));
            // File.Create replaces the whole file, so every save writes the complete settings.
            using (FileStream stream = File.Create(Filename))
            {
                new XmlSerializer(typeof(UserSettings)).Serialize(stream, User);
            }
        }
    }

    /// <summary>
    /// This fixes the root element name. The property names below are the element names, so
    /// renaming one makes existing files lose that value.
    /// </summary>
    [XmlRoot("Settings")]
    public class UserSettings
    {
        public bool UseUTC { get; set; }
        public bool UseCondorClub { get; set; }
        public string LastFlightplanDirectory { get; set; } = string.Empty;
        public string LastFlightplanDirectoryV1 { get; set; } = string.Empty;
        public List<string> TaskSearchPaths { get; set; } = new List<string>();
        public List<ServerSettings> Servers { get; set; } = new List<ServerSettings>();
        public List<ServerlistSettings> Serverlists { get; set; } = new List<ServerlistSettings>();
        public List<FTPServerItem> FTPServers { get; set; } = new List<FTPServerItem>();
        public SMTPServerItem SMTPServer { get; set; } = new SMTPServerItem();
        public string ServerlistCrawlerName { get; set; } = string.Empty;
        public string NewServerDirectory { get; set; } = string.Empty;
    }
}
