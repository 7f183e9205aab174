using System;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    /// <summary>
    /// Convenient generic representation for EventArgs
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards.
        /// </summary>
        public T Data { get; }

        /// <summary>
        /// Creates a new instance carrying the given data.
        /// </summary>
        public EventArgs(T data)
        {
            this.Data = data;
        }
    }
}
