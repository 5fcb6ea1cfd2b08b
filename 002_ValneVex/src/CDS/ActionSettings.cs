using System.Diagnostics;

namespace ValneVex.CDS
{
    /// <summary>
    /// Settings of the event actions, kept as XML in InteractItem.Settings. A repeat of 0 minutes
    /// means no repetition.
    /// </summary>
    public class ActionSaySettings
    {
        public string Text { get; set; } = string.Empty;
        public int RepeatEveryMinute { get; set; }
    }

    public class ActionLocalFileSettings
    {
        public string Filename { get; set; } = string.Empty;
        public string Arguments { get; set; } = string.Empty;
        public string WorkingDirectory { get; set; } = string.Empty;
        public ProcessWindowStyle WindowStyle { get; set; }
        public int RepeatEveryMinute { get; set; }
    }

    public class ActionUrlSettings
    {
        public string Url { get; set; } = string.Empty;
        public int RepeatEveryMinute { get; set; }
    }

    public class ActionSayTaskinfoSettings
    {
        public int LanguageLCID { get; set; }
        public int RepeatEveryMinute { get; set; }
    }
}
