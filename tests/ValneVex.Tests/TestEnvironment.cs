using System;
using System.IO;

namespace ValneVex.Tests
{
    /// <summary>
    /// Points the program's data folder (settings, language files, database, debug log) at a
    /// folder of this test run, before any test touches it.
    /// </summary>
    public static class TestEnvironment
    {
        public static string ConfigHome { get; }

        static TestEnvironment()
        {
            ConfigHome = Path.Combine(Path.GetTempPath(), "valnevex-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ConfigHome);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", ConfigHome);
        }

        public static void Init()
        {
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(ConfigHome, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
