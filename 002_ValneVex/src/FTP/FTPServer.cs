using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;

using ValneVex.LanguageSupport;

namespace ValneVex.FTP
{
    public class FTPServerItem
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public string Host { get; set; }
        public int Port { get; set; }

        public Common.UserLogin Login { get; set; }

        public bool EnableSsl { get; set; }
        public bool Passive { get; set; }

        public FTPServerItem()
        {
            Id = -1;
            Name = string.Empty;
            Host = string.Empty;
            Port = 21;
            Login = new Common.UserLogin();
            EnableSsl = false;
            Passive = false;
        }
    }

    public class FTPServer
    {
        #region "Events"
        /// <summary>
        /// Raised with a localized caption and the exception message for each failed transfer;
        /// skipped when no handler is attached.
        /// </summary>
        public event OnFTPErrorHandler OnFTPError;
        #endregion

        readonly LanguageAPI language = LanguageAPI.Instance;

        #region "Public methods"
        /// <summary>
        /// Uploads files on FTP-Server
        /// </summary>
        /// <param name="ftpServerItem">FTPServer configuration</param>
        /// <param name="ftpDirectory">Target directory on FTP-Server</param>
        /// <param name="localFilenames">(List)Local filenames</param>
        public async void Upload(FTPServerItem ftpServerItem, string ftpDirectory, List<string> localFilenames)
        {
            // Being async void, this returns to its caller at the first await that does not finish
            // at once; the caller cannot wait for the uploads and learns of failures only through
            // OnFTPError.
            await UploadFiles(ftpServerItem, ftpDirectory, localFilenames).ConfigureAwait(continueOnCapturedContext: false);
        }

        /// <summary>
        /// Uploads a file on FTP-Server
        /// </summary>
        /// <param name="ftpServerItem">FTPServer configuration</param>
        /// <param name="ftpDirectory">Target directory on FTP-Server</param>
        /// <param name="localFilename">Local filename</param>
        public async void Upload(FTPServerItem ftpServerItem, string ftpDirectory, string localFilename)
        {
            await UploadFile(ftpServerItem, ftpDirectory, localFilename).ConfigureAwait(continueOnCapturedContext: false);
        }
        #endregion

        #region "Private methods"
        private async Task UploadFiles(FTPServerItem ftpServerItem, string ftpDirectory, List<string> localFilenames)
        {
            // Files are sent one at a time in list order; a failed file raises OnFTPError inside
            // UploadFile and the loop goes on with the next one.
            for (int i = 0; i < localFilenames.Count; i++)
            {
                await UploadFile(ftpServerItem, ftpDirectory, localFilenames[i]);
            }
        }

        private async Task UploadFile(FTPServerItem ftpServerItem, string ftpDirectory, string localFilename)
        {
            try
            {
                // Backslashes become slashes and a leading slash is ensured; BuildUploadFTPPath
                // strips leading and trailing slashes again before joining.
                ftpDirectory = ftpDirectory.Replace("\\", "/");
                if (ftpDirectory.IndexOf("/") != 0)
                {
                    ftpDirectory = "/" + ftpDirectory;
                }

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(BuildUploadFTPPath(ftpServerItem, ftpDirectory, localFilename));
                request.Credentials = new NetworkCredential(ftpServerItem.Login.GetUsername(), ftpServerItem.Login.GetPassword());
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.EnableSsl = ftpServerItem.EnableSsl;

                using (Stream fileStream = File.OpenRead(localFilename))
                {
                    // Disposing the request stream at the end of this block ends the data transfer
                    // of the upload.
                    using (Stream ftpStream = request.GetRequestStream())
                    {
                        await fileStream.CopyToAsync(ftpStream);
                    }
                }
            }
            catch (Exception ex)
            {
                if (OnFTPError != null)
                {
                    OnFTPError(language.GetText(CreateDefaultLanguage.SECTION_ERROR_PARTS, "Ftp"), ex.Message);
                }
            }
        }

        /// <summary>
        /// Downloads a server file from FTPServer
        /// </summary>
        /// <param name="ftpServerItem">FTPServer configuration</param>
        /// <param name="ftpFilename">Serverfile name</param>
        /// <param name="localDirectory">Directory to save the file</param>
        /// <returns>Local filename, or empty when the download failed</returns>
        public string Download(FTPServerItem ftpServerItem, string ftpFilename, string localDirectory)
        {
            string localFilename = string.Empty;

            try
            {
                ftpFilename = ftpFilename.Replace("\\", "/");
                if (ftpFilename.IndexOf("/") != 0)
                {
                    ftpFilename = "/" + ftpFilename;
                }

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(BuildDownloadFTPPath(ftpServerItem, ftpFilename)));
                request.Credentials = new NetworkCredential(ftpServerItem.Login.GetUsername(), ftpServerItem.Login.GetPassword());
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.EnableSsl = ftpServerItem.EnableSsl;
                request.UsePassive = ftpServerItem.Passive;

                // The file's bytes are copied as they are.
                using (FtpWebResponse ftpResponse = (FtpWebResponse)request.GetResponse())
                using (Stream ftpStream = ftpResponse.GetResponseStream())
                {
                    // "/dir/a.txt" is saved as a.txt in localDirectory. An existing file is
                    // deleted only after the server response has arrived, so a request that fails
                    // earlier leaves it in place.
                    localFilename = Path.Combine(localDirectory, GetFTPFilename(ftpFilename));
                    if (File.Exists(localFilename))
                    {
                        File.Delete(localFilename);
                    }
                    using (FileStream fs = File.Create(localFilename))
                    {
                        ftpStream.CopyTo(fs);
                    }
                }
            }
            catch (Exception ex)
            {
                localFilename = string.Empty;
                if (OnFTPError != null)
                {
                    OnFTPError(language.GetText(CreateDefaultLanguage.SECTION_ERROR_PARTS, "Ftp"), ex.Message);
                }
            }

            return localFilename;
        }
        #endregion

        #region "Help-methods"
        private string BuildUploadFTPPath(FTPServerItem ftpServerItem, string ftpDirectory, string localFilename)
        {
            string ftpPath = CleanLastDelimiter("ftp://" + ftpServerItem.Host) + ":" + ftpServerItem.Port.ToString();
            string ftpPathToFile = CleanLastDelimiter(CleanFirstDelimiter(ftpDirectory.Replace('\\', '/')));
            if (ftpPathToFile.Length > 0)
            {
                ftpPath += "/" + ftpPathToFile;
            }

            return ftpPath + "/" + Path.GetFileName(localFilename);
        }

        /// <summary>
        /// Nothing is trimmed from the file name here, so it must already start with a slash, as
        /// Download ensures.
        /// </summary>
        private string BuildDownloadFTPPath(FTPServerItem ftpServerItem, string ftpFilename)
        {
            return CleanLastDelimiter("ftp://" + ftpServerItem.Host) + ":" + ftpServerItem.Port.ToString() + ftpFilename;
        }

        /// <summary>
        /// Returns the text after the last slash, or an empty string when there is none.
        /// </summary>
        private string GetFTPFilename(string ftpFilename)
        {
            string localFilename = string.Empty;
            int pos = ftpFilename.LastIndexOf('/');
            if (pos > -1)
            {
                localFilename = ftpFilename.Substring(pos + 1);
            }

            return localFilename;
        }

        private string CleanLastDelimiter(string text)
        {
            string resText = text;
            while (resText.Length > 0 && resText.LastIndexOf('/') == resText.Length - 1)
            {
                resText = resText.Substring(0, resText.Length - 1);
            }
            return resText;
        }

        /// <summary>
        /// No length check is needed, because IndexOf on an empty string returns -1, not 0.
        /// </summary>
        private string CleanFirstDelimiter(string text)
        {
            string resText = text;
            while (resText.IndexOf('/') == 0)
            {
                resText = resText.Substring(1);
            }
            return resText;
        }
        #endregion
    }
}
