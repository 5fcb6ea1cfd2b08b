namespace Logging
{
    /// <summary>
    /// One message handed to each ILogListener.
    /// </summary>
    public class LogMessage
    {
    }
}
