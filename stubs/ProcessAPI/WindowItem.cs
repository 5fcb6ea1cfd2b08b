// Stand-in for the Windows process-and-window library (see SearchItem.cs for the files it reads):
// one published window with its controls, as read from window.xml.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace ValneVex.ProcessAPI
{
    public class WindowItem
    {
        private readonly string directory;

        public string WindowTitle { get; }
        public string Classname { get; }
        public Rectangle Rectangle { get; }
        public List<ControlItem> Controls { get; }

        internal WindowItem(XmlElement windowElement, string directory)
        {
            this.directory = directory;
            WindowTitle = windowElement.GetAttribute("Title");
            Classname = windowElement.GetAttribute("Classname");
            Rectangle = new Rectangle(
                int.Parse(windowElement.GetAttribute("Left")),
                int.Parse(windowElement.GetAttribute("Top")),
                int.Parse(windowElement.GetAttribute("Width")),
                int.Parse(windowElement.GetAttribute("Height")));
            Controls = new List<ControlItem>();
            foreach (XmlElement controlElement in windowElement.GetElementsByTagName("Control"))
            {
                Controls.Add(new ControlItem(controlElement, directory));
            }
        }

        /// <summary>
        /// The control with this name, or null.
        /// </summary>
        public ControlItem FindControl(string name)
        {
            return Controls.Find(x => x.Name == name);
        }

        /// <summary>
        /// Asks the program to close its window; it then exits.
        /// </summary>
        public void Close()
        {
            File.WriteAllText(Path.Combine(directory, SearchItem.CLOSE_FILENAME), string.Empty);
        }
    }
}
