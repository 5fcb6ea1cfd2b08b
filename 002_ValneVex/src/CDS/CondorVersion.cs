/*
 * Reads the four numbers of a program file's version through FileVersionInfo and offers them as
 * text, as a main version and in an ordered comparison.
 */
using System.Diagnostics;
using System.IO;

namespace ValneVex.CDS
{
    /// <summary>
    /// File version of a dedicated server program. Main version 1 is v1, every other one (also an
    /// unknown version) is v2.
    /// </summary>
    public class CondorVersion
    {
        public enum CondorMainVersion
        {
            v1,
            v2
        }

        public int MajorPart { get; private set; }
        public int MinorPart { get; private set; }
        public int BuildPart { get; private set; }
        public int PrivatePart { get; private set; }

        public CondorMainVersion MainVersion => MajorPart == 1 ? CondorMainVersion.v1 : CondorMainVersion.v2;

        public string VersionsText => string.Format("{0}.{1}.{2}.{3}", MajorPart, MinorPart, BuildPart, PrivatePart);

        public CondorVersion(string filename) : this(filename, true)
        {
        }

        /// <summary>
        /// With load false, or when the file does not exist, every part stays 0 and VersionsText
        /// reads 0.0.0.0.
        /// </summary>
        public CondorVersion(string filename, bool load)
        {
            if (load && File.Exists(filename))
            {
                FileVersionInfo info = FileVersionInfo.GetVersionInfo(filename);
                MajorPart = info.FileMajorPart;
                MinorPart = info.FileMinorPart;
                BuildPart = info.FileBuildPart;
                PrivatePart = info.FilePrivatePart;
            }
        }

        /// <summary>
        /// True when this version is newer than the given one.
        /// </summary>
        public bool IsNewer(int major, int minor, int build, int priv)
        {
            int[] mine = { MajorPart, MinorPart, BuildPart, PrivatePart };
            int[] other = { major, minor, build, priv };
            for (int i = 0; i < mine.Length; i++)
            {
                if (mine[i] != other[i]) return mine[i] > other[i];
            }
            // All four parts equal is not newer.
            return false;
        }

        public CondorVersion Clone()
        {
            // Every field is an int, so the memberwise copy is fully independent of this one.
            return (CondorVersion)MemberwiseClone();
        }
    }
}
