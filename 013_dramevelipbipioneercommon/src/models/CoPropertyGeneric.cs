using System;

namespace dramevel.ip.bi.pioneer.common.models
{
    /// <summary>
    /// Summary description for CoPropertyGeneric.
    /// </summary>
    [Serializable]
    public class CoPropertyGeneric<T> : CoPropertyBase
    {
        /// <summary>
        /// Returns the current generic value
        /// </summary>
        public virtual T GenericValue
        {
            get { return mValue; }
            set 
            { 
                mValue = value;
                base.Value = value;
            }
        }

        /// <summary>
        /// Gets the <c>IValue</c>
        /// </summary>
        public override object Value
        {
            get { return mValue; }
            set
            {
                // A value of another type does not change the typed field but is still stored in
                // the base.
                if (value is T)
                   mValue = (T)value;

                base.Value = value;
            }
        }

        /// <summary>
        /// Creates a clone of this object
        /// </summary>
        /// <returns>The clone</returns>
        public override object Clone()
        {
            CoPropertyGeneric<T> ctrp = new CoPropertyGeneric<T>();
            ctrp.CreateFrom(this);
            return ctrp;
        }

        /// <summary>
        /// Resets the value of the class to attribute values
        /// </summary>
        protected override void ResetConcreteValue()
        {
            // Reset gives default(T): null for reference types, zero for numeric ones.
            mValue = default(T);
        }

        #region Memberfields

        private T mValue; 

        #endregion
    }
}
