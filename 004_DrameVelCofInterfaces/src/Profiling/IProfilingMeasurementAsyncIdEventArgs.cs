namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Event's arguments for asynchronous measurements.
    /// </summary>
    public interface IProfilingMeasurementAsyncIdEventArgs
    {
        /// <summary>
        /// Both ids are nullable and may be absent.
        /// </summary>
        int? AsyncId { get; }

        int? TaskId { get; }
    }
}
