namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Listens for communication start and end and adds a communication node.
    /// </summary>
    public interface ICommunicationListener
    {
        /// <summary>
        /// Registering to events
        /// </summary>
        /// <param name="periodMeasurable">registering listener to period measurement</param>
        void RegisterToEvents(IPeriodMeasurable periodMeasurable);

        /// <summary>
        /// Unregistering from events
        /// </summary>
        void UnregisterFromEvents();
    }
}
