using System;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// EventArgs for the profiling-display changed event
    /// </summary>
    public interface IProfilingDisplayChangedEventArgs
    {
        /// <summary>
        /// Returns true if data is displayable in the profiling view
        /// </summary>
        bool IsDataDisplayable { get; }
    }
}
