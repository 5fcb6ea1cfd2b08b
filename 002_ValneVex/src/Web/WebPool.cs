using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ValneVex.Common;

namespace ValneVex.Web
{
    /// <summary>
    /// Queue of web requests. Once started, a background thread sends each item by HTTP GET when
    /// its send time has come, the highest priority first, and hands the answer or the error to
    /// the item's handlers on the thread of the control given to Start. Items added before Start
    /// wait in the queue. The machine's proxy setting is used as .NET uses it by default.
    /// </summary>
    public class WebPool
    {
        /// <summary>
        /// How long the thread sleeps when no item is due; Add wakes it at once.
        /// </summary>
        private const int WAIT_MILLISECONDS = 1000;

        private static WebPool instance;
        private readonly object lockObject = new object();
        private readonly List<WebPoolItem> items = new List<WebPoolItem>();
        private Control parentControl;
        private bool running;

        public static WebPool Instance => instance ?? (instance = new WebPool());

        private WebPool()
        {
            running = false;
        }

        /// <summary>
        /// Starts sending; the handlers of the items are called on parentControl's thread.
        /// </summary>
        public void Start(Control parentControl)
        {
            lock (lockObject)
            {
                this.parentControl = parentControl;
                if (!running)
                {
                    running = true;
                    Thread thread = new Thread(Run);
                    thread.IsBackground = true;
                    thread.Name = "WebPool";
                    thread.Start();
                }
            }
        }

        /// <summary>
        /// Stops sending; items still queued are not sent. A request that is under way ends on its
        /// own, and the thread does not keep the program alive.
        /// </summary>
        public void Stop()
        {
            lock (lockObject)
            {
                running = false;
                Monitor.PulseAll(lockObject);
            }
        }

        public void Add(string url)
        {
            Add(DateTime.Now, WebPoolItem.WebPriority.Normal, url, null, null);
        }

        public void Add(string url, OnWebErrorHandler onWebError, OnWebResponseHandler onWebResponse)
        {
            Add(DateTime.Now, WebPoolItem.WebPriority.Normal, url, onWebError, onWebResponse);
        }

        public void Add(DateTime sendTime, WebPoolItem.WebPriority priority, string url, OnWebErrorHandler onWebError, OnWebResponseHandler onWebResponse)
        {
            lock (lockObject)
            {
                items.Add(new WebPoolItem(0, WebPoolItem.WebMode.Add, sendTime, priority, url, string.Empty, false, onWebError, onWebResponse));
                Monitor.PulseAll(lockObject);
            }
        }

        private void Run()
        {
            WebPoolItem item = TakeNextItem();
            while (item != null)
            {
                Send(item);
                item = TakeNextItem();
            }
        }

        /// <summary>
        /// Waits until an item is due and takes it out of the queue; null once stopped.
        /// </summary>
        private WebPoolItem TakeNextItem()
        {
            lock (lockObject)
            {
                while (running)
                {
                    WebPoolItem item = GetDueItem();
                    if (item != null)
                    {
                        items.Remove(item);
                        return item;
                    }
                    Monitor.Wait(lockObject, WAIT_MILLISECONDS);
                }
                return null;
            }
        }

        /// <summary>
        /// Of the items whose send time has come, the one with the highest priority; among equal
        /// priorities the one that was due first.
        /// </summary>
        private WebPoolItem GetDueItem()
        {
            WebPoolItem result = null;
            DateTime now = DateTime.Now;
            foreach (WebPoolItem item in items)
            {
                if (item.SendTime <= now && (result == null || item.Priority > result.Priority || (item.Priority == result.Priority && item.SendTime < result.SendTime)))
                {
                    result = item;
                }
            }
            return result;
        }

        private void Send(WebPoolItem item)
        {
            string response = null;
            string error = null;
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    webClient.Headers[HttpRequestHeader.UserAgent] = DefaultVariables.WebUserAgentString;
                    response = webClient.DownloadString(item.Url);
                }
            }
            catch (Exception e)
            {
                // Bad addresses, refused connections and HTTP error codes all end here.
                error = e.Message;
            }

            if (error == null)
            {
                item.DoOnWebResponse(parentControl, response);
            }
            else
            {
                item.DoOnWebError(parentControl, error);
            }
        }
    }
}
