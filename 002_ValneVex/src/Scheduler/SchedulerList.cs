using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using ValneVex.Common;

namespace ValneVex.Scheduler
{
    /// <summary>
    /// The scheduler's tasks, kept as one XML file in the user's config folder. The file is read
    /// on first use of Instance and written after every change.
    /// </summary>
    public class SchedulerList
    {
        public const string SCHEDULER_FILENAME = "scheduler.xml";

        private static SchedulerList instance;
        private readonly string filename;

        public static SchedulerList Instance => instance ?? (instance = new SchedulerList());

        public List<SchedulerItem> Items { get; private set; }

        private SchedulerList()
        {
            filename = Path.Combine(HelperFunctions.GetUserConfigPath(), SCHEDULER_FILENAME);
            Items = new List<SchedulerItem>();
            if (File.Exists(filename))
            {
                using (FileStream stream = File.OpenRead(filename))
                {
                    Items = (List<SchedulerItem>)new XmlSerializer(typeof(List<SchedulerItem>)).Deserialize(stream);
                }
            }
        }

        /// <summary>
        /// Adds the task with the next free id.
        /// </summary>
        public void Add(SchedulerItem item)
        {
            item.Id = Items.Count > 0 ? Items.Max(o => o.Id) + 1 : 1;
            Items.Add(item);
            Save();
        }

        /// <summary>
        /// Puts the task in the place of the one with the same id.
        /// </summary>
        public void Edit(SchedulerItem item)
        {
            int index = Items.FindIndex(o => o.Id == item.Id);
            if (index > -1)
            {
                Items[index] = item;
                Save();
            }
        }

        public void Remove(int id)
        {
            Items.RemoveAll(o => o.Id == id);
            Save();
        }

        /// <summary>
        /// Sorts by a column of the task list: 0 description, 1 next start, 2 last run.
        /// </summary>
        public void Sort(int column)
        {
            switch (column)
            {
                case 0:
                    Items = Items.OrderBy(o => o.Description).ToList();
                    break;
                case 1:
                    Items = Items.OrderBy(o => o.NextStart).ToList();
                    break;
                case 2:
                    Items = Items.OrderBy(o => o.LastStart).ToList();
                    break;
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(filename));
            using (FileStream stream = File.Create(filename))
            {
                new XmlSerializer(typeof(List<SchedulerItem>)).Serialize(stream, Items);
            }
        }
    }
}
