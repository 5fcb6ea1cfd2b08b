/*
 * Describes one queued web request and routes its result back to subscribers. Each item carries a
 * group id, a mode, a send time, a priority, the URL and an optional target filename. The error
 * and response handlers passed to the constructor are attached as events. DoOnWebError and
 * DoOnWebResponse run those handlers through the given control's MyInvoke, passing GroupId and Url
 * so a subscriber can tell which request finished.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using ValneVex.Common;

namespace ValneVex.Web {
    public class WebPoolItem {
        public event OnWebErrorHandler OnWebError;

        public event OnWebResponseHandler OnWebResponse;

        public int GroupId { get; set; }

        public WebMode Mode { get; set; }

        public DateTime SendTime { get; set; }

        public WebPriority Priority { get; set; }

        public string Url { get; set; }

        public string Filename { get; set; }

        public bool SaveAsFile { get; set; }

        public WebPoolItem(int groupId, WebMode mode, DateTime sendTime, WebPriority priority, string url, string filename, bool saveAsFile, OnWebErrorHandler webErrorHandler, OnWebResponseHandler webResponseHandler) {
            GroupId = groupId;
            Mode = mode;
            SendTime = sendTime;
            Priority = priority;
            Url = url;
            Filename = filename;
            SaveAsFile = saveAsFile;
            OnWebError += webErrorHandler;
            OnWebResponse += webResponseHandler;
        }
        public void SendNow() {
            // Rescheduling to the current time makes the item due at once.
            SendTime = DateTime.Now;
        }
        public WebPoolItem Clone() {
            // The current event delegates go to the copy's constructor, so the clone notifies the
            // same subscribers as the original.
            return new WebPoolItem(GroupId, Mode, SendTime, Priority, Url, Filename, SaveAsFile, OnWebError, OnWebResponse);
        }
        public void DoOnWebError(Control parentControl, string status) {
            parentControl.MyInvoke(delegate {
                // The subscriber check runs inside the invoked delegate, so an item with no
                // handlers attached raises nothing.
                if (OnWebError != null) {
                    OnWebError(GroupId, status, Url);
                }
            });
        }

        public void DoOnWebResponse(Control parentControl, string response) {
            parentControl.MyInvoke(delegate {
                if (OnWebResponse != null) {
                    // The response callback also receives Filename, for items whose response is
                    // saved to a file.
                    OnWebResponse(GroupId, response, Url, Filename);
                }
            });
        }

        public enum WebMode {
            Add,
            Remove,
            SendNow
        }

        public enum WebPriority {
            Low,
            Normal,
            High
        }
    }
}
