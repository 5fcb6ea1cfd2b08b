/*
 * Prepares a dedicated-server folder for a Condor main version by copying the installed server
 * executable into it and saving a host file beside it. It also reports whether that executable
 * exists, which is the same check the create method starts with.
 */
using System.IO;

namespace ValneVex.CDS
{
    public static class Tools
    {
        public static string CreateNewServer(CondorVersion.CondorMainVersion version, string directory)
        {
            string returnValue = string.Empty;
            CondorDirectories directories = new CondorDirectories();
            if (File.Exists(directories.GetCondorDedicatedServer(version)))
            {
                if (!Directory.Exists(directory)) Directory.CreateDirectory(directory);
                returnValue = Path.Combine(directory, "CondorDedicated.exe");
                // An executable already in the folder is left as it is, with no copy, Log folder
                // or host file, but its path is still returned; an empty string comes back only
                // when the installed executable is missing.
                if (!File.Exists(returnValue))
                {
                    File.Copy(directories.GetCondorDedicatedServer(version), returnValue);
                    if (version == CondorVersion.CondorMainVersion.v2) Directory.CreateDirectory(Path.Combine(directory, "Log"));
                    HostFile hostFile = new HostFile(
                        new CondorVersion(directories.GetCondorDedicatedServer(version)),
                        directory);
                    hostFile.Save();
                }
            }
            return returnValue;
        }

        public static bool CanCreateNewServer(CondorVersion.CondorMainVersion version)
        {
            return File.Exists(new CondorDirectories().GetCondorDedicatedServer(version));
        }
    }
}
