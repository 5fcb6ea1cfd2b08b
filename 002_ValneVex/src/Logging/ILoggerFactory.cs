using System;

namespace Logging
{
    /// <summary>
    /// Interface so you can mock logging
    /// </summary>
    public interface ILoggerFactory
    {
        /// <summary>
        /// Returns a logger tagged with the type it was asked for.
        /// </summary>
        ILogger For(Type loggerFor);
    }
}
