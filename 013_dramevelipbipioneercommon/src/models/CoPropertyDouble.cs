using System;

namespace dramevel.ip.bi.pioneer.common.models
{/// <summary>
/// This property is being used for numeric values.
/// </summary>
    [Serializable]
    public class CoPropertyDouble : CoPropertyBase
    {
        private double mValue;

        /// <summary>
        /// Gets or sets the value bufferd as double
        /// </summary>
        public double DoubleValue
        {
            get { return mValue; }
            set
            {
                mValue = value;
                // The base class also receives the value, so both copies stay the same.
                base.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the Ctrl-Value
        /// </summary>
        public override object Value
        {
            get
            {
                return mValue;
            }
            set
            {
                // Only a boxed double updates the typed field; other values, an int among them,
                // reach the base only, and the getter keeps returning the old double.
                if (value is double)
                    mValue = (double)value;

                base.Value = value;
            }
        }

        /// <summary>
        /// Creates a clone of this object
        /// </summary>
        /// <returns>The clone</returns>
        public override object Clone()
        {
            CoPropertyDouble dupProperty = new CoPropertyDouble();
            // CreateFrom is expected to copy through Value, which fills the typed field of the
            // clone.
            dupProperty.CreateFrom(this);
            return dupProperty;
        }

        /// <summary>
        /// Resets the value of the class to attribute values
        /// </summary>
        protected override void ResetConcreteValue()
        {
            // Resets only the typed field; the base value is not changed here.
            mValue = 0;
        }
    }
}
