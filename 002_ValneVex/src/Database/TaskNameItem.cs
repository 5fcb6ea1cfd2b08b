/*
 * Pairs a task's numeric id with its name in two public fields.
 */
namespace ValneVex.Database
{
    public class TaskNameItem
    {
        public long Id;
        public string Name;

        public TaskNameItem(long id, string name)
        {
            this.Id = id;
            this.Name = name;
        }
    }
}
