using System.ComponentModel;

namespace DrameVel.Cof.Interfaces.Configuration
{
    /// <summary>
    /// Arguments of a canceable value change event.
    /// </summary>
    public class ValueChangingCancelEventArgs<T> : CancelEventArgs
    {
        /// <summary>
        /// The proposed value is fixed at construction. Handlers can veto it through Cancel but
        /// cannot replace it.
        /// </summary>
        private T mNewValue;

        /// <summary>
        /// Constructor
        /// </summary>
        public ValueChangingCancelEventArgs(bool cancel, T newValue)
            : base(cancel)
        {
            mNewValue = newValue;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ValueChangingCancelEventArgs(T newValue)
        {
            mNewValue = newValue;
        }

        public T NewValue
        {
            get { return mNewValue; }
        }
    }
}
