using System;

namespace dramevel.ip.bi.pioneer.common.models
{
    /// <summary>
    /// Summary description for CoPropertyDateTime.
    /// </summary>
    [Serializable]
    public class CoPropertyDateTime : CoPropertyBase
    {
         /// <summary>
        /// Returns the current datetime value
        /// </summary>
        public virtual DateTime? DateTimeValue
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
                // Values that are not DateTime, null among them, go only to the base, and
                // DateTimeValue keeps its last date.
                if(value is DateTime)
                    mValue = new DateTime?((DateTime)value); 

                base.Value = value;
            }
        }

        /// <summary>
        /// Creates a clone of this object
        /// </summary>
        /// <returns>The clone</returns>
        public override object Clone()
        {
            CoPropertyDateTime ctrp = new CoPropertyDateTime();
            ctrp.CreateFrom(this);
            return ctrp;
        }

        public override string ToString()
        {
            string result = base.ToString();
            // Falls back to the base text when no date is held.
            if (DateTimeValue.HasValue)
                result = DateTimeValue.ToString();

            return result;
        }

        /// <summary>
        /// Resets the value of the class to attribute values
        /// </summary>
        protected override void ResetConcreteValue()
        {
            // Null means that no date is set, which makes ToString use the base text.
            mValue = null;
        }

        #region Memberfields

        private DateTime? mValue; 

        #endregion
    }
}
