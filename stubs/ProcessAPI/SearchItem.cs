// Stand-in for the Windows process-and-window library that ValneVex uses to find the dedicated
// server's process and to read and drive its window. On this machine the stand-in server
// (stubs/CondorDedicated) publishes its one window in files beside its executable:
//   window.xml  UTF-8, rewritten about once a second through a temp file and a rename, removed
//               when the program ends:
//                 <Window ProcessId="4711" Title="..." Classname="..." Left="0" Top="0" Width="800" Height="600">
//                   <Control Name="Log" Classname="TMemo">
//                     <Line>Dedicated server started (ValneVex_T1.fpl).</Line>
//                   </Control>
//                   <Control Name="Input" Classname="TEdit" />
//                 </Window>
//               One Line element per line of the control (none for an empty control).
//   input.txt   UTF-8, one line per text typed into the input box and confirmed with Enter;
//               ControlItem.SendText appends to it, the program reads what is new.
//   close.txt   written by WindowItem.Close(); the program then closes its window and exits.
// Nothing here is canned: every value comes from the file the running program wrote.
using System.IO;
using System.Xml;

namespace ValneVex.ProcessAPI
{
    /// <summary>
    /// Finds the window that the program at the given filename publishes beside itself.
    /// </summary>
    public class SearchItem
    {
        private const string WINDOW_FILENAME = "window.xml";
        internal const string INPUT_FILENAME = "input.txt";
        internal const string CLOSE_FILENAME = "close.txt";

        private readonly string filename;

        /// <summary>
        /// The process found by the last successful Refresh; null until then.
        /// </summary>
        public ProcessItem ProcessItem { get; private set; }

        public SearchItem(string filename)
        {
            this.filename = filename;
        }

        /// <summary>
        /// Reads the published window again. True when it is published and the process that wrote
        /// it is still running; ProcessItem then holds what was read.
        /// </summary>
        public bool Refresh()
        {
            string directory = Path.GetDirectoryName(filename);
            string windowFilename = Path.Combine(directory, WINDOW_FILENAME);
            if (!File.Exists(windowFilename))
            {
                return false;
            }

            XmlDocument document = new XmlDocument();
            try
            {
                document.Load(windowFilename);
            }
            catch (IOException)
            {
                // The program removed its window between the check and the read.
                return false;
            }

            XmlElement windowElement = document.DocumentElement;
            ProcessItem processItem = new ProcessItem(int.Parse(windowElement.GetAttribute("ProcessId")));
            if (processItem.HasExited)
            {
                return false;
            }
            processItem.Windows.Add(new WindowItem(windowElement, directory));
            ProcessItem = processItem;
            return true;
        }
    }
}
