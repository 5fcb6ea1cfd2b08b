/*
 * Each path getter reads the install folder anew from the registry and appends a fixed name, so no
 * path is cached and a changed install is picked up on the next call.
 */
using Microsoft.Win32;
using System.IO;

namespace ValneVex.CDS
{
    /// <summary>
    /// Folders of the simulator install of each main version. The install folder is read from the
    /// registry value InstallDir under HKEY_CURRENT_USER\Software\Condor\v1 or \v2.
    /// </summary>
    public class CondorDirectories
    {
        public const string REGISTRY_KEY = @"Software\Condor\{0}";
        public const string REGISTRY_VALUE = "InstallDir";
        private const string DEDICATED_SERVER = "CondorDedicated.exe";
        private const string LANDSCAPES = "Landscapes";
        private const string LANGUAGES_DS = "LanguagesDS";
        private const string USER_FLIGHTPLANS = "FlightPlans";
        private const string USER = "User";

        private static CondorDirectories instance;

        /// <summary>
        /// Created on first read; the class holds no state of its own, so every call gives the same
        /// paths.
        /// </summary>
        public static CondorDirectories Instance => instance ?? (instance = new CondorDirectories());

        public string GetInstallDirectory(CondorVersion.CondorMainVersion version)
        {
            // string.Format writes the enum's name, so CondorMainVersion.v2 opens
            // Software\Condor\v2.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(string.Format(REGISTRY_KEY, version)))
            {
                // A missing key, a missing value or a value that is not a string all give an empty
                // string, and the getters then return bare relative names such as
                // CondorDedicated.exe.
                return key?.GetValue(REGISTRY_VALUE) as string ?? string.Empty;
            }
        }

        public string GetCondorDedicatedServer(CondorVersion.CondorMainVersion version)
        {
            return Path.Combine(GetInstallDirectory(version), DEDICATED_SERVER);
        }

        public string GetLandscapes(CondorVersion.CondorMainVersion version)
        {
            return Path.Combine(GetInstallDirectory(version), LANDSCAPES);
        }

        public string GetLanguagesDS(CondorVersion.CondorMainVersion version)
        {
            return Path.Combine(GetInstallDirectory(version), LANGUAGES_DS);
        }

        public string GetUserFlightplans(CondorVersion.CondorMainVersion version)
        {
            // Two names are appended, giving the install folder, then FlightPlans, then User.
            return Path.Combine(GetInstallDirectory(version), USER_FLIGHTPLANS, USER);
        }
    }
}
