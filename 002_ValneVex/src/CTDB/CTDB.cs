/*
 * Looks up the current task on a results web service and later uploads the last race's results for
 * it. StartTask queues a lookup request, and Receive_OnWebResponseHandler reads the reply into a
 * ticket, short name and best scores. UploadResults then sends the result lines together with that
 * ticket. Requests go through the shared WebPool and replies come back on callbacks, so callers
 * learn outcomes only through the OnIsTaskCTDB, OnCTDBError and OnCTDBMessage events. The task and
 * ticket fields carry state from one round to the next, and ClearVariables resets them, which
 * makes UploadResults do nothing until the next StartTask.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using System.IO;

using ValneVex.Common;
using ValneVex.CDS;
using ValneVex.LanguageSupport;
using ValneVex.Web;

using Programsettings;

namespace ValneVex.CTDB
{
    public class CTDB
    {
        private const string BASIS_URL = "http://www.condor.club/results/0/";

        /// <summary>
        /// Marker for a race id that is not known; when it is passed in, UploadResults leaves out
        /// the serverid parameter.
        /// </summary>
        public static string  UNKNOW_RACENUMBER = "UnknownRaceNumber";

        private const string PARAM_TICKET             = "ticket";

        /// <summary>
        /// BAD_CRC and TASK_NOT_FOUND are answers that make up the whole reply, and they are
        /// compared after both sides are lowercased.
        /// </summary>
        private const string BAD_CRC = "Bad CRC!";

        /// <summary>
        /// Like PARAM_TICKET, these keys are compared with reply keys after the whole reply is
        /// lowercased, so they only match while they are written in lower case.
        /// </summary>
        private const string PARAM_TASKSHORTNAME      = "taskshortname";
        private const string PARAM_TASKBESTSCORE      = "bestscore";
        private const string PARAM_TASKBESTONLINESCORE = "bestmpscore";
        private const string TASK_NOT_FOUND = "Task not found";

        /// <summary>
        /// An upload counts as accepted when the whole reply equals one of these two texts,
        /// ignoring case.
        /// </summary>
        private const string VALID_UPLOAD         = "Thank you Landeria!";
        private const string SESSION_DELETED      = "Session deleted";

        private readonly WebPool webPool;

        private readonly LanguageAPI language = LanguageAPI.Instance;
        private readonly Settings settings = Settings.Instance;

        /// <summary>
        /// Set only by StartTask and cleared by ClearVariables; UploadResults does nothing while it
        /// is null.
        /// </summary>
        private TaskItem task;
        /// <summary>
        /// Ticket taken from the lookup reply. It is sent back with the upload, and isCTDBTask is
        /// true only when it is non-empty.
        /// </summary>
        private string taskTicket;
        private string taskShortName;
        private string taskBestScore;
        private string taskBestOnlineScore;
        private bool isCTDBTask;

        public event OnIsTaskCTDBHandler OnIsTaskCTDB;
        public event OnCTDBErrorHandler OnCTDBError;
        public event OnCTDBMessageHandler OnCTDBMessage;

        public string TaskShortname { get { return this.taskShortName; } }
        public string TaskBestScore { get { return this.taskBestScore; } }
        public string TaskBestOnlineScore { get { return this.taskBestOnlineScore; } }
        public bool IsCTDBTask { get { return this.isCTDBTask; } }

        public CTDB()
        {
            this.webPool = WebPool.Instance;
            ClearVariables();
        }

        /// <summary>
        /// Returns true when the lookup request was queued, not when the task is known; that answer
        /// arrives later through OnIsTaskCTDB. If settings.User.UseCondorClub is off, or the task's
        /// name, id or version is empty, the state is cleared, false is returned and no event is
        /// raised.
        /// </summary>
        public bool StartTask(TaskItem task, string serverName, string condorUrl)
        {
            bool result = false;
            if (settings.User.UseCondorClub && task.TaskName.Length > 0 && task.TaskId.Length > 0 && task.TaskVersion.Length > 0)
            {
                // What an earlier task left is cleared first.
                ClearVariables();
                this.task = task;
                // The parameters form the query in this order, for example
                // ?idtask=12&version=3&server=...&crc=...&showcrc=...; only the server name is
                // URL-encoded here.
                List<ParamItem> parameters = new List<ParamItem>() { new ParamItem(ParamItem.ParamType.TaskId, task.TaskId),
                new ParamItem(ParamItem.ParamType.TaskVersion, task.TaskVersion),
                new ParamItem(ParamItem.ParamType.Server, HttpUtility.UrlPathEncode(serverName)),
                new ParamItem(ParamItem.ParamType.CRC, task.Checksum)};
                parameters.Add(new ParamItem(ParamItem.ParamType.ShowCRC, "justtesting"));

                if (condorUrl.Length > 0)
                {
                    parameters.Add(new ParamItem(ParamItem.ParamType.CondorUrl, condorUrl));
                }

                // Replies go to the Receive_ handlers, which fill in or clear the state that
                // UploadResults needs.
                this.webPool.Add(BuildUrl(BASIS_URL, parameters), new OnWebErrorHandler(Receive_OnWebErrorHandler), new OnWebResponseHandler(Receive_OnWebResponseHandler));

                result = true;
            }
            else
            {
                ClearVariables();
            }

            return result;
        }

        /// <summary>
        /// Needs an earlier successful StartTask, because task must be set. Every upload reply ends
        /// in ClearVariables, so one StartTask allows one upload. If the result file is missing, an
        /// error is raised and an upload with nbresults=0 is still sent.
        /// </summary>
        public void UploadResults(string lastRaceResultFile, string lastRaceId)
        {
            List<ParamItem> parameters = new List<ParamItem>();
            if (settings.User.UseCondorClub && task != null)
            {
                if (File.Exists(lastRaceResultFile))
                {
                    DoMessage(language.GetText(CreateDefaultLanguage.SECTION_CTDB, "UploadStarted"));

                    parameters.Add(new ParamItem(ParamItem.ParamType.TaskId, task.TaskId));
                    parameters.Add(new ParamItem(ParamItem.ParamType.TaskVersion, task.TaskVersion));
                    parameters.Add(new ParamItem(ParamItem.ParamType.CRC, task.Checksum));
                    parameters.Add(new ParamItem(ParamItem.ParamType.Ticket, taskTicket));
                    // serverid is added only for a real race id, not for the marker or an empty
                    // string.
                    if (lastRaceId != UNKNOW_RACENUMBER && lastRaceId != string.Empty)
                    {
                        parameters.Add(new ParamItem(ParamItem.ParamType.ServerId, lastRaceId));
                    }

                    string[] Lines = File.ReadAllLines(lastRaceResultFile);
                    List<string> ResultLines = new List<string>();

                    for (int i = 1; i < Lines.Length; i++)
                    {
                        ResultLines.Add(Lines[i].Trim());
                        parameters.Add(new ParamItem(ParamItem.ParamType.Result, i.ToString(), ResultLines[ResultLines.Count - 1]));
                    }

                    // The checksum covers the trimmed lines joined by CRLF plus a final CRLF:
                    // lines A and B give A\r\nB\r\n, and no lines at all give just \r\n.
                    parameters.Add(new ParamItem(ParamItem.ParamType.CRCResults, ValneVex.Common.Security.GetStringMD5(string.Join("\r\n", ResultLines.ToArray()) + "\r\n")));
                    parameters.Add(new ParamItem(ParamItem.ParamType.NumberOfResults, ResultLines.Count.ToString()));

                }
                else
                {
                    // The result file is missing, yet the task is still reported, with zero
                    // results.
                    DoError("CouldNotFindRaceresult", lastRaceResultFile);
                    parameters.Add(new ParamItem(ParamItem.ParamType.TaskId, task.TaskId));
                    parameters.Add(new ParamItem(ParamItem.ParamType.TaskVersion, task.TaskVersion));
                    parameters.Add(new ParamItem(ParamItem.ParamType.CRC, task.Checksum));
                    parameters.Add(new ParamItem(ParamItem.ParamType.Ticket, taskTicket));
                    parameters.Add(new ParamItem(ParamItem.ParamType.NumberOfResults, "0"));

                }

                // Replies go to the Send_ handlers.
                this.webPool.Add(BuildUrl(BASIS_URL, parameters), new OnWebErrorHandler(Send_OnWebErrorHandler), new OnWebResponseHandler(Send_OnWebResponseHandler));
            }

        }

        /// <summary>
        /// Appends each parameter string to the base, the first after '?' and the rest after
        /// '&amp;'; an empty list returns the base unchanged. Values are used as given, with no
        /// encoding here.
        /// </summary>
        private string BuildUrl(string basisUrl, List<ParamItem> paramList)
        {
            string Result = basisUrl;
            if (paramList.Count > 0)
            {
                for (int i = 0; i < paramList.Count; i++)
                {
                    Result += (i == 0 ? "?" : "&") + paramList[i].GetParamStr();
                }
            }
            return Result;
        }

        /// <summary>
        /// Resets everything a lookup filled in. With task null, UploadResults does nothing until
        /// StartTask runs again.
        /// </summary>
        private void ClearVariables()
        {
            this.taskTicket = string.Empty;
            this.taskShortName = string.Empty;
            this.taskBestScore = string.Empty;
            this.taskBestOnlineScore = string.Empty;
            this.isCTDBTask = false;
            this.task = null;
        }

        #region web events

        /// <summary>
        /// A failed lookup raises an error and clears the state, but it does not raise
        /// OnIsTaskCTDB.
        /// </summary>
        private void Receive_OnWebErrorHandler(int groupId, string status, string url)
        {
            DoError("ErrorDownload", status);

            ClearVariables();
        }

        private void Receive_OnWebResponseHandler(int groupId, string response, string url, string filename)
        {
            // The whole reply is lowercased before matching, so the stored values, the ticket
            // included, are lower case as well.
            response = response.ToLower();
            if (response != TASK_NOT_FOUND.ToLower() && response != BAD_CRC.ToLower())
            {
                // The reply is read as CRLF-separated key=value lines. Each line is split at its
                // first '=', and lines without '=' or with unknown keys are skipped. For
                // ticket=AB1\r\nbestscore=950, the ticket becomes ab1 and the best score 950.
                string[] items = response.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string item in items)
                {
                    int i = item.IndexOf("=");
                    if (i > -1)
                    {
                        string param = item.Substring(0, i);
                        string value = item.Substring(i + 1);

                        switch (param)
                        {
                            case PARAM_TICKET: this.taskTicket = value; break;
                            case PARAM_TASKSHORTNAME: this.taskShortName = value; break;
                            case PARAM_TASKBESTSCORE: this.taskBestScore = value; break;
                            case PARAM_TASKBESTONLINESCORE: this.taskBestOnlineScore = value; break;
                        }
                    }
                }

                // A reply without a ticket line leaves the task marked as not known.
                this.isCTDBTask = this.taskTicket != string.Empty;
            }
            else
            {
                if (response == TASK_NOT_FOUND.ToLower())
                {
                    DoError("ErrorTaskUnknown", string.Empty);
                }
                else if (response == BAD_CRC.ToLower())
                {
                    DoError("ErrorBadCRC", string.Empty);
                }

                // Either error reply clears the state, so isCTDBTask is false when the event below
                // fires.
                ClearVariables();
            }

            // Raised after every reply, with true only when a ticket was found.
            OnIsTaskCTDB?.Invoke(this.isCTDBTask);
        }

        /// <summary>
        /// Unlike a failed lookup, a failed upload keeps the task and ticket, so UploadResults can
        /// be called again.
        /// </summary>
        private void Send_OnWebErrorHandler(int groupId, string status, string url)
        {
            DoError("ErrorUpload", status);
        }

        private void Send_OnWebResponseHandler(int groupId, string response, string url, string filename)
        {
            response = response.ToLower();
            
            // Any reply other than the two accepted texts counts as rejected.
            if (response != VALID_UPLOAD.ToLower() && response != SESSION_DELETED.ToLower())
            {
                DoError("ErrorUploadNotAccepted", string.Empty);
            }
            else
            {
                DoMessage(language.GetText(CreateDefaultLanguage.SECTION_CTDB, "UploadSuccess"));
            }

            // The state is cleared after every reply, accepted or not, so a ticket is never sent
            // twice.
            ClearVariables();

        }
        #endregion

        #region ErrorMessages

        /// <summary>
        /// Fetches the text for languageItem from the CTDB language section and inserts extraText
        /// only when that text holds a {0} placeholder; otherwise extraText is dropped.
        /// </summary>
        private void DoError(string languageItem, string extraText)
        {
            string Text = language.GetText(CreateDefaultLanguage.SECTION_CTDB, languageItem);

            if (Text.IndexOf("{0}") > -1)
            {
                Text = string.Format(Text, extraText);
            }

            OnCTDBError?.Invoke(Text);
        }

        private void DoMessage(string text)
        {
            OnCTDBMessage?.Invoke(text);
        }

        #endregion
    }
}
