namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Because of the tree-structure, the recursion can be used to count the 
    /// element either as syn id (only the main-thread) or as async id by: GetCountForKeyRecursive
    /// </summary>
    public interface IProfilingTimeTypeAccumulatable
    {
        /// <summary>
        /// Gets the value for a timeType in a recursive way. This is needed in normal behaviour 
        /// because the Async - Operations are saved in the child-node
        /// firstly this behaviour is used to get all synchronous main-thread operations, second
        /// the async operations can be addressed by
        /// </summary>
        /// <param name="timeType">time-type to filter for</param>
        /// <returns>time used of this time-type</returns>
        System.TimeSpan GetTimeSpanForKeyRecursive(ProfilingTimeType timeType);

        /// <summary>
        /// Count of main-thread (if timetype is synchronous) number of operations of this type
        /// </summary>
        /// <param name="timeType">time-type to filter for</param>
        /// <returns>count of operations of this time-type</returns>
        int GetCountForKeyRecursive(ProfilingTimeType timeType);
    }
}
