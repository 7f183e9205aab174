using System;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>  
    /// EventArgs Class: Supplies some additional info to the event to the receiver.
    /// </summary>
    public interface IProfilingEventArgs
    {
        /// <summary>
        /// Nullable: the task id may be absent.
        /// </summary>
        int? TaskId { get; }

        /// <summary>
        /// If the current task started with async id other than zero, the async measurement creation is logged
        /// </summary> 
        int? AsyncId { get; }

        /// <summary>
        /// the object the profiling is started of
        /// </summary>
        object OriginalSource { get; }

        /// <summary>
        /// chronologically history date. is equal to Datetime.UtcNow on emission because of performance
        /// </summary>
        DateTime HistoryDate { get; }

        /// <summary>
        /// specifies whether this measurement is C# time or absolutey (vsto) time measured
        /// </summary>
        bool IsNetTime { get; }

        /// <summary>
        /// Text for this measurement entry
        /// </summary>
        string Message { get; }

        /// <summary>
        /// Additional text for this Entry
        /// </summary>
        string MessageExtended { get; }

        /// <summary>
        /// EventType is no an enum due to further Types that can be added anytime by the normal
        /// plugin programmer
        /// </summary>
        ProfilingTimeType EventType { get; }
    }
}
