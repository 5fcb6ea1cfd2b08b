namespace Logging
{
    /// <summary>
    /// A logger handed out by ILoggerFactory.
    /// </summary>
    public interface ILogger
    {
    }
}
