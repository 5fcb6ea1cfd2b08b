namespace Logging
{
    /// <summary>
    /// Interface to define a queue dispatcher
    /// </summary>
    public interface IQueueDispatcher
    {
        /// <summary>
        /// Method to start dispatching things from the queue
        /// </summary>
        void Start();
    }
}
