using System;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// profiling-display whether or not a profiling-view showing the data is available
    /// </summary>
    public interface IProfilingDisplayNotifier
    {
        /// <summary>
        /// fires when the display of the profiling changes
        /// </summary>
        event EventHandler<IProfilingDisplayChangedEventArgs> ClientProfilingDisplayChanged;
    }
}
