using System;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Async id events use the same delegate for creation and closing.
    /// </summary>
    public interface IPeriodMeasurable
    {
        /// <summary>
        /// fires when the display of the profiling changes
        /// </summary>
        event EventHandler<IProfilingDisplayChangedEventArgs> ProfilingDisplayChanged;
        
        /// <summary>
        /// Occurs when a new measurement is started.
        /// </summary>
        event ProfilingMeasurementStartedDelegate ProfilingMeasurementStarted;

        /// <summary>
        /// Occurs when a new measurement is ended.
        /// </summary>
        event ProfilingMeasurementEndedDelegate ProfilingMeasurementEnded;

        /// <summary>
        /// Occurs when an async id is created.
        /// </summary>
        event ProfilingMeasurementAsyncIdCreatedDelegate AsyncIdCreated;

        /// <summary>
        /// Occurs when an async id is closed.
        /// </summary>
        event ProfilingMeasurementAsyncIdCreatedDelegate AsyncIdClosed;
    }
}
