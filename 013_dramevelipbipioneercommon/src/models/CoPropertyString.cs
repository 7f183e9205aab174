/*
 * String property that keeps its own string next to the base value; it starts as the empty string,
 * while a reset sets it to null.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.models
{

    #region CoPropertyString

    [Serializable]
    public class CoPropertyString: CoPropertyBase
    {
        private string mValue = "";

        #region Properties
        public virtual string StringValue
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
                // Only a string updates the typed field; null and other types leave it as it was,
                // though the base setter still stores the value and may raise a change event.
                if (value is String)
                {
                    mValue = (String)value;
                }
                base.Value = value;
            }
        }

        #endregion

        #region Methods

        public override object Clone()
        {
            var clone = new CoPropertyString();
            clone.CreateFrom(this);
            return clone;
        }

        public override string ToString()
        {
            var val = base.ToString();
            // Null or empty text falls back to object's ToString, which gives the type name.
            if (!String.IsNullOrEmpty(this.StringValue))
            {
                val = this.StringValue;
            }
            return val;
        }

        protected override void ResetConcreteValue()
        {
            mValue = null;
        }

        #endregion
    }
    #endregion
}
