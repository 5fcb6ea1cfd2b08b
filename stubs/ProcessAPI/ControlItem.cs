// Stand-in for the Windows process-and-window library (see SearchItem.cs for the files it reads):
// one control of the published window; typing goes to input.txt beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace ValneVex.ProcessAPI
{
    public class ControlItem
    {
        private readonly string directory;

        internal string Name { get; }
        public string Classname { get; }
        public List<string> Lines { get; }
        public string Text => string.Join(Environment.NewLine, Lines);

        internal ControlItem(XmlElement controlElement, string directory)
        {
            this.directory = directory;
            Name = controlElement.GetAttribute("Name");
            Classname = controlElement.GetAttribute("Classname");
            Lines = new List<string>();
            foreach (XmlElement lineElement in controlElement.GetElementsByTagName("Line"))
            {
                Lines.Add(lineElement.InnerText);
            }
        }

        /// <summary>
        /// Types the text into the control and presses Enter.
        /// </summary>
        public void SendText(string text)
        {
            File.AppendAllText(Path.Combine(directory, SearchItem.INPUT_FILENAME), text + "\n", new UTF8Encoding(false));
        }
    }
}
