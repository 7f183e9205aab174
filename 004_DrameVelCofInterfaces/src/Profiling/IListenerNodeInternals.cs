namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Internals of the listener-node-tree mechanism
    /// </summary>
    public interface IListenerNodeInternals
    {
        /// <summary>
        /// on client-time. these items need to be deducted since the opening and closing node of a Net-Row 
        /// Net-Rows need to be closed before a service call
        /// </summary>
        void DoPauseTimeForNetInternal();

        /// <summary>
        /// Gets the time from a given child in order to build the tree recursively
        /// </summary>
        /// <param name="childNode">child node with timings (deducted by the use of the 
        /// opening and closing node of a Net-Row for example</param>
        void GetTimesFromChild(IListenerNode childNode);

        /// <summary>
        /// Gets the timing for a profiling-time-type
        /// </summary>
        /// <param name="timeType">a profiling-time-type</param>
        INodeValueElement GetElementForKey(ProfilingTimeType timeType);
    }

    /// <summary>
    /// Interface for timings of the listener-nodes
    /// </summary>
    public interface INodeValueElement
    {
        /// <summary>
        /// Merges in time from another listener-node
        /// </summary>
        /// <param name="valueElement">element of another listener-node where merging is done of</param>
        void AddTime(INodeValueElement valueElement);

        /// <summary>
        /// Time of the node-value-element
        /// </summary>
        System.TimeSpan Time { get; }

        /// <summary>
        /// How often is the node-element called?
        /// </summary>
        int Count { get; }
    }
}
