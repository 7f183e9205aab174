/*
 * Holds the predefined DPI awareness context handles, -1 through -5, and hands them out as an
 * array. DPI_AWARENESS_CONTEXT.ToString walks the public fields here by reflection to name a
 * handle and casts each value, so any field added here must be of that type.
 */
using System;

namespace DrameVel.Cof.Framework.Utilities.PInvoke.Enums
{
    /// <summary>
    /// The predefined DPI awareness contexts; the numbers are fixed by Windows.
    /// </summary>
    public static class DpiAwarenessContexts
    {
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_UNAWARE = new DPI_AWARENESS_CONTEXT(new IntPtr(-1));
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_SYSTEM_AWARE = new DPI_AWARENESS_CONTEXT(new IntPtr(-2));
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE = new DPI_AWARENESS_CONTEXT(new IntPtr(-3));
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = new DPI_AWARENESS_CONTEXT(new IntPtr(-4));
        /// <summary>
        /// At -5, this context comes last in ToArray.
        /// </summary>
        public static readonly DPI_AWARENESS_CONTEXT DPI_AWARENESS_CONTEXT_UNAWARE_GDISCALED = new DPI_AWARENESS_CONTEXT(new IntPtr(-5));

        /// <summary>
        /// All contexts, ordered by their numbers (unaware first).
        /// </summary>
        public static DPI_AWARENESS_CONTEXT[] ToArray()
        {
            // Builds a new array on each call, so a caller that changes it leaves the fields
            // unchanged.
            return new[]
            {
                DPI_AWARENESS_CONTEXT_UNAWARE,
                DPI_AWARENESS_CONTEXT_SYSTEM_AWARE,
                DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE,
                DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2,
                DPI_AWARENESS_CONTEXT_UNAWARE_GDISCALED
            };
        }
    }
}
