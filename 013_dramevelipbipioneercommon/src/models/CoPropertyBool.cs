/*
 * Boolean property that keeps its own bool next to the base value, so Value reads as a bool and is
 * false before any set or after a reset.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.models
{
    #region CoPropertyBool

    [Serializable]
    public class CoPropertyBool: CoPropertyBase
    {
        private bool mValue;

        #region Properties

        public virtual bool BoolValue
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
                // Only a bool updates the typed field; any value still goes to the base setter,
                // which decides whether a change event fires.
                if (value is Boolean)
                {
                    mValue = (bool)value;
                }
                base.Value = value;
            }
        }

        #endregion

        #region Methods

        public override object Clone()
        {
            var clone = new CoPropertyBool();
            clone.CreateFrom(this);
            return clone;
        }

        protected override void ResetConcreteValue()
        {
            mValue = false;
        }

        #endregion
    }
    #endregion
}
