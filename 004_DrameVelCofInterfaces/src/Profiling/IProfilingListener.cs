namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// A profiling listener. It can register and unregister from the profiling service events. 
    /// </summary>
    public interface IProfilingListener
    {
        /// <summary>
        /// Registers both synchronous and asynchronous events of the given profiling service.
        /// </summary>
        /// <param name="profilingService">the profiling service</param>
        void RegisterToEvents(IProfilingService profilingService);

        /// <summary>
        /// Unregisters events.
        /// </summary>
        void UnregisterFromEvents();
    }
}
