/*
 * Describes one landscape folder: its name is the folder's last path part. Its version is read
 * from the landscape's own INI file, found under the landscapes folder that CondorDirectories
 * gives for the stored main version. Version stays null when that file is missing. Exists checks
 * LandscapeDirectory itself, not the folder used for the INI lookup.
 */
using ValneVex.Common;
using System.IO;

namespace ValneVex.CDS
{
    public class LandscapeItem
    {
        private const string SECTION_GENERAL = "General";
        private const string KEY_VERSION = "Version";

        public CondorVersion.CondorMainVersion CondorVersion;

        private readonly CondorDirectories condorDirectories;

        public string Name { get; }
        public string Version { get; private set; }
        public string LandscapeDirectory { get; set; }

        public LandscapeItem(string directory, CondorVersion.CondorMainVersion version)
        {
            Name = Path.GetFileName(directory);
            LandscapeDirectory = directory;
            condorDirectories = CondorDirectories.Instance;
            CondorVersion = version;
            LoadInfos();
        }

        public bool Exists()
        {
            return Directory.Exists(LandscapeDirectory);
        }

        private void LoadInfos()
        {
            string landscapeFilename = Path.Combine(condorDirectories.GetLandscapes(CondorVersion), Name, string.Format("{0}.ini", Name));
            if (File.Exists(landscapeFilename))
            {
                Inifile inifile = new Inifile(landscapeFilename, Inifile.DEFAULT_ENCODING);
                Version = inifile.GetString(SECTION_GENERAL, KEY_VERSION, string.Empty);
            }
        }
    }
}
