namespace Logging
{
    /// <summary>
    /// One listener stands for one destination, and it receives each message that is logged.
    /// </summary>
    public interface ILogListener
    {
        /// <summary>
        /// method to emit a log message to some logging destination
        /// </summary>
        void Log(LogMessage message);
    }
}
