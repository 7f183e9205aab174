using System;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Arguments for once a value has changed.
    /// </summary>
    public class ValueChangedEventArgs<T> : EventArgs
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ValueChangedEventArgs(T oldValue, T newValue)
        {
            // Both values are captured at construction and cannot be changed by handlers.
            OldValue = oldValue;
            NewValue = newValue;
        }

        public T OldValue { get; }

        public T NewValue { get; }
    }
}
