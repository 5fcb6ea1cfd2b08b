// Stand-in for the glider simulator's dedicated server: reads the lines appended to one of its
// input files (input.txt, pilots.txt; UTF-8, one entry per line) since the last read. A line counts
// once it ends with "\n".
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CondorDedicated
{
    public class AppendedLines
    {
        private readonly string filename;
        private long position;

        public AppendedLines(string filename)
        {
            this.filename = filename;
            position = 0;
        }

        public List<string> ReadNew()
        {
            List<string> lines = new List<string>();
            if (!File.Exists(filename))
            {
                position = 0;
                return lines;
            }

            byte[] buffer;
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                if (stream.Length < position)
                {
                    // The file was emptied or written anew.
                    position = 0;
                }
                stream.Position = position;
                buffer = new byte[stream.Length - position];
                int read = 0;
                while (read < buffer.Length)
                {
                    int count = stream.Read(buffer, read, buffer.Length - read);
                    if (count == 0)
                    {
                        break;
                    }
                    read += count;
                }
            }

            int end = System.Array.LastIndexOf(buffer, (byte)'\n');
            if (end < 0)
            {
                return lines;
            }
            position += end + 1;
            foreach (string line in new UTF8Encoding(false).GetString(buffer, 0, end + 1).Split('\n'))
            {
                string text = line.Trim().TrimStart('\uFEFF');
                if (text.Length > 0)
                {
                    lines.Add(text);
                }
            }
            return lines;
        }
    }
}
