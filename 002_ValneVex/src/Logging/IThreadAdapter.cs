using System.Threading;

namespace Logging
{
    /// <summary>
    /// Adapter to <see cref="Thread"/>
    /// Make thread testabl and mockable
    /// </summary>
    public interface IThreadAdapter
    {
        /// <summary>
        /// Gets the managed thread id of the current thread.
        /// </summary>
        /// <returns>An integer that represents the ManagedThreadId property.</returns>
        int GetCurrentThreadId();
    }
}
