/*
 * Integer property that keeps its own int next to the base value, so Value reads as an int and is
 * 0 before any set or after a reset.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.models
{
    #region CoPropertyInt

    [Serializable]
    public class CoPropertyInt: CoPropertyBase
    {
        private int mValue;

        #region Properties

        public int IntegerValue
        {
            get { return mValue; }
            set
            {
                mValue = value;
                base.Value = value;
            }
        }

        public override object Value
        {
            get { return mValue; }
            set
            {
                // Only an int updates the typed field; other values, null included, leave it as it
                // was but still reach the base setter and can raise a change event.
                if (value is int)
                {
                    mValue = (int)value;
                }
                base.Value = value;
            }
        }

        #endregion

        #region Methods

        public override object Clone()
        {
            var clone = new CoPropertyInt();
            clone.CreateFrom(this);
            return clone;
        }

        protected override void ResetConcreteValue()
        {
            mValue = 0;
        }

        #endregion
    }
    #endregion
}
