namespace Logging
{
    /// <summary>
    /// Define possible logging levels
    /// </summary>
    public enum LoggingLevel  {
        /// <summary>
        /// There are only two levels, so every message is either Debug or Fatal.
        /// </summary>
        Debug,
        Fatal
    }
}
