using System;

namespace DrameVel.Cof.Interfaces.Profiling
{
    /// <summary>
    /// Interface for a measurement entry
    /// </summary>
    public interface IProfilingEntry : IDisposable
    {
        /// <summary>
        /// Id for related async processing. A new unique number is created each time an entry with unique key and message is started. 
        /// For this entry and all others that are started with the same key and the same message, this number is set, as long it's not disposed.
        /// When all entries with the same key and message are disposed, a new tracking measurement with the same key and message starts with a new id.
        /// <para>AsyncId can be 0 due some internal reasons. This is expected behavior and should be treated properly on usage. Example of reason for zero-value async id: internal communication for profiling purposes</para>
        /// </summary>
        int AsyncId { get; }

        /// <summary>
        /// Sets a message for the Entry
        /// </summary>
        /// <param name="message">message for the profiling entry</param>
        void SetMessage(string message);
    }
}
