// Stand-in for the glider simulator's dedicated server: publishes its window as window.xml beside
// the executable, the file that stubs/ProcessAPI reads:
//   <Window ProcessId="4711" Title="Condor dedicated server version 2.2.0" Classname="TDedicatedServerForm"
//           Left="0" Top="0" Width="800" Height="600">
//     <Control Name="Log" Classname="TMemo"><Line>...</Line>...</Control>
//     ...
//   </Window>
// One Line element per line of a control. Written to window.xml.tmp and renamed over window.xml,
// so a reader never sees half a file; removed when the program ends.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

namespace CondorDedicated
{
    public class WindowControl
    {
        public string Name { get; }
        public string Classname { get; }
        public List<string> Lines { get; }

        public WindowControl(string name, string classname, List<string> lines)
        {
            Name = name;
            Classname = classname;
            Lines = lines;
        }
    }

    public class WindowFile
    {
        public const string WINDOW_CLASSNAME = "TDedicatedServerForm";

        private readonly string filename;
        private readonly int processId;
        private string lastContent;

        public WindowFile(string filename)
        {
            this.filename = filename;
            processId = Process.GetCurrentProcess().Id;
            lastContent = string.Empty;
        }

        /// <summary>
        /// Writes the window when anything in it changed.
        /// </summary>
        public void Publish(string title, List<WindowControl> controls)
        {
            string content;
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    writer.WriteStartElement("Window");
                    writer.WriteAttributeString("ProcessId", processId.ToString());
                    writer.WriteAttributeString("Title", title);
                    writer.WriteAttributeString("Classname", WINDOW_CLASSNAME);
                    writer.WriteAttributeString("Left", "0");
                    writer.WriteAttributeString("Top", "0");
                    writer.WriteAttributeString("Width", "800");
                    writer.WriteAttributeString("Height", "600");
                    foreach (WindowControl control in controls)
                    {
                        writer.WriteStartElement("Control");
                        writer.WriteAttributeString("Name", control.Name);
                        writer.WriteAttributeString("Classname", control.Classname);
                        foreach (string line in control.Lines)
                        {
                            writer.WriteElementString("Line", line);
                        }
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                content = Encoding.UTF8.GetString(stream.ToArray());
            }

            if (content != lastContent)
            {
                string tempFilename = filename + ".tmp";
                File.WriteAllText(tempFilename, content, new UTF8Encoding(false));
                if (File.Exists(filename))
                {
                    File.Replace(tempFilename, filename, null);
                }
                else
                {
                    File.Move(tempFilename, filename);
                }
                lastContent = content;
            }
        }

        public void Remove()
        {
            File.Delete(filename);
        }
    }
}
