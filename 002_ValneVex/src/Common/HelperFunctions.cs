/*
 * File system and environment helpers. They locate the per-user VirtualStore copy that Windows
 * keeps for files written to protected folders, probe folder write access and file locks, build
 * per-user and temp folder paths, and provide a few string and date utilities. The VirtualStore
 * path is the input path with its root removed, placed under LocalApplicationData\VirtualStore;
 * GetRightFilename uses it to prefer that copy when it exists. The config, app and temp paths all
 * join the trimmed company name, when it is not empty, with the executing assembly's name.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ValneVex.Common
{
    public static class HelperFunctions
    {
        private static readonly string VIRTUALSTORE = "VirtualStore";

        public static bool IsFileVirtualized(string filename)
        {
            return File.Exists(GetVirtualStorePath(filename));
        }

        public static bool IsPathVirtualized(this string path)
        {
            return Directory.Exists(GetVirtualStorePath(path));
        }

        public static string GetVirtualStorePath(this string path)
        {
            // The root is cut off by its length: "C:\Program Files\App\a.ini" loses "C:\" and
            // becomes LocalApplicationData\VirtualStore\Program Files\App\a.ini.
            return
                Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), VIRTUALSTORE,
                          path.Substring(Path.GetPathRoot(path).Length));
        }

        public static string GetVirtualStoreFilename(this string filename)
        {
            // Gives the same path as GetVirtualStorePath on the full name, but builds it from the
            // directory and the file name separately.
            return Path.Combine(GetVirtualStorePath(Path.GetDirectoryName(filename)), Path.GetFileName(filename));
        }

        public static string GetRightFilename(this string filename)
        {
            // Returns the VirtualStore copy when one exists, and the name as given otherwise.
            if (!IsFileVirtualized(filename))
            {
                return filename;
            }
            else
            {
                return GetVirtualStorePath(filename);
            }
        }

        public static bool HasWriteAccessToFolder(this string folderPath)
        {
            // A random name opened with FileMode.CreateNew means no existing file is overwritten;
            // access is reported only after the byte is written and the file deleted. Only
            // UnauthorizedAccessException is caught, so other IO errors reach the caller, and a
            // missing folder gives false.
            bool hasWriteAccess = false;

            if (Directory.Exists(folderPath))
            {
                try
                {
                    // Attempt to create and delete a temporary file in the folder.
                    String file = Path.Combine(folderPath, Path.GetRandomFileName());
                    using (FileStream fs = new FileStream(file, FileMode.CreateNew, FileAccess.Write)) //throwing UnauthorizedAccessException...
                    {
                        fs.WriteByte(0xff);
                    }

                    if (File.Exists(file))
                    {
                        File.Delete(file);
                        hasWriteAccess = true;
                    }
                }
                catch (UnauthorizedAccessException)
                { }
            }

            return hasWriteAccess;
        }

        public static bool IsFileReady(string sFilename)
        {
            // If the file can be opened for exclusive access it means that the file
            // is no longer locked by another process.
            try
            {
                using (FileStream inputStream = File.Open(sFilename, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // An empty file counts as not ready even when it can be opened, and any
                    // exception, not only a lock, returns false.
                    return (inputStream.Length > 0);
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsFileLocked(string filename)
        {
            FileInfo file = new FileInfo(filename);
            FileStream stream = null;

            try
            {
                // Only IOException counts as locked; FileNotFoundException derives from it, so a
                // missing file also returns true, while other exceptions reach the caller.
                stream = file.Open(FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch (IOException)
            {
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            return false;
        }

        public static string GetUserConfigPath()
        {
            // Gives ApplicationData\<company>\<assembly name>, or ApplicationData\<assembly name>
            // when the company name is blank.
            string path = (Application.CompanyName.Trim().Length > 0) ? Application.CompanyName.Trim() + Path.DirectorySeparatorChar.ToString() : String.Empty;
            path += Assembly.GetExecutingAssembly().GetName().Name;

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), path);
        }

        public static string GetUserAppPath()
        {
            // Builds the same path as GetUserConfigPath.
            string path = (Application.CompanyName.Trim().Length > 0) ? Application.CompanyName.Trim() + Path.DirectorySeparatorChar.ToString(): String.Empty;
            path += Assembly.GetExecutingAssembly().GetName().Name;

            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), path);
        }

        public static string FillString(string text, int length, string filler, bool before)
        {
            string result = text;
            // The filler is added whole on each pass, so the result can overshoot: "7", 3, "0",
            // true gives "007", but "7", 4, "ab", false gives "7abab".
            while (result.Length < length)
            {
                result = before ? filler + result : result + filler;
            }

            return result;
        }

        public static string ReplaceInvalidFilenameChars(string text)
        {
            // Both character sets are escaped and put into one character class, so each invalid
            // character is replaced by its own underscore.
            string invalidChars = new string(Path.GetInvalidFileNameChars()) + new string(Path.GetInvalidPathChars());
            return new Regex(String.Format("[{0}]", Regex.Escape(invalidChars))).Replace(text, "_");
        }

        public static string ReplaceText(string what, string text, string newText)
        {
            // what is a regular expression, not literal text, and it matches without regard to
            // case.
            return new Regex(what, RegexOptions.IgnoreCase).Replace(text, newText);
        }

        public static string GetAppTempFolder()
        {
            string temp = (Application.CompanyName.Trim().Length > 0) ? Application.CompanyName.Trim() + Path.DirectorySeparatorChar.ToString() : String.Empty;
            temp += Assembly.GetExecutingAssembly().GetName().Name;
            temp = Path.Combine(Path.GetTempPath(), temp);

            // The folder is created on first use, so callers can write into the returned path at
            // once.
            if (!Directory.Exists(temp))
            {
                Directory.CreateDirectory(temp);
            }

            return temp;
        }

        public static void CleanAppTempFolder()
        {
        }

        public static DateTime DateTimeToLocal(DateTime dateTime)
        {
            // ToLocalTime treats a value of Unspecified kind as UTC.
            return dateTime.ToLocalTime();
        }

        public static DateTime DateTimeToUTC(DateTime dateTime)
        {
            // ToUniversalTime treats a value of Unspecified kind as local time.
            return dateTime.ToUniversalTime();
        }
    }
}
