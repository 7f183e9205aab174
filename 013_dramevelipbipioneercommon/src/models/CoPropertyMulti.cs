/*
 * Merges several property objects into one. The first property added is kept and supplies Name,
 * Text, Value and ValueText; each later one is only compared by value, and the first mismatch
 * switches Value, ValueText and ToString to the shared multiple-values placeholder. The setters of
 * these properties do nothing, and Reset returns to the empty state, in which the base values are
 * read.
 */
using System;

namespace dramevel.ip.bi.pioneer.common.models
{
    #region CoPropertyMulti

    [Serializable]
    public class CoPropertyMulti : CoPropertyBase
    {
        private CoPropertyBase mProperty; //the first property in the collection
        private bool mIsMultipleValue;    //flag set to true if we have more than one property value in the collection

        #region Properties

        /// <summary>
        /// True until the first Add, and again after Reset.
        /// </summary>
        public bool IsInitial => mProperty == null;
        public override string Name
        {
            get
            {
                var val = base.Name;
                if (!IsInitial)
                {
                    val = this.mProperty.Name;
                }

                return val;
            }

            // Assignments are ignored, so CreateFrom and other callers cannot change what the
            // first property reports.
            set
            {
            }
        }

        public override string Text
        {
            get
            {
                var val = base.Text;
                if (!IsInitial)
                {
                    val = this.mProperty.Text;
                }

                return val;
            }

            set
            {
            }
        }

        public override object Value
        {
            get
            {
                var val = base.Value;
                if (!IsInitial)
                {
                    if (!mIsMultipleValue)
                    {
                        val = mProperty.Value;
                    }
                    else
                    {
                        // Mixed values read as the shared placeholder instance, not as null.
                        val = CoPropertyMultiValue.Instance; //indeterminate state
                    }
                }
                return val;
            }

            set
            {
            }
        }

        public override string ValueText
        {
            get
            {
                var val = base.ValueText;
                if (!IsInitial)
                {
                    if (!mIsMultipleValue)
                    {
                        val = mProperty.ValueText;
                    }
                    else
                    {
                        val = CoPropertyMultiValue.Instance.Text; //indeterminate state
                    }
                }
                return val;
            }

            set
            {
            }
        }
        #endregion

        public void Add(CoPropertyBase iProperty)
        {
            if (IsInitial)
            {
                SetFirstProperty(iProperty);
            }
            else
            {
                AddProperty(iProperty);
            }
        }

        public void Reset()
        {
            mProperty = null;
            mIsMultipleValue = false;
        }

        public override object Clone()
        {
            // Copies the flag and the reference to the first property, so the clone and the
            // original share that one object.
            return new CoPropertyMulti
                       {
                          mIsMultipleValue = mIsMultipleValue,
                          mProperty = mProperty
                       };
        }

        public override string ToString()
        {
            var val = base.ToString();
            if (!IsInitial)
            {
                if (!mIsMultipleValue)
                {
                    val = mProperty.ToString();
                }
                else
                {
                    val = CoPropertyMultiValue.Instance.ToString();
                }
            }
            return val;
        }

        public override void OnDeserialized()
        {
            // Forwards only while single-valued; once values are mixed, the first property is not
            // notified.
            if (!mIsMultipleValue && mProperty != null)
            {
                mProperty.OnDeserialized();
            }
        }

        private void SetFirstProperty(CoPropertyBase iProperty)
        {
            mProperty = iProperty;
        }

        private void AddProperty(CoPropertyBase iProperty)
        {
            if (!mIsMultipleValue)
            {
                // While single-valued, this.Value is the first property's value: values 5 and 5
                // keep it single, a later 7 sets the flag, and no later Add clears it.
                var val = CompareValue(this.Value, iProperty.Value);
                if (!val)
                {
                    this.mIsMultipleValue = true;
                }
            }
        }

        private bool CompareValue(object iValue1, object iValue2)
        {
            var val = false;
            // Equality is tried in both directions, so a pair matches if either object's Equals
            // accepts the other; two nulls also match.
            if (iValue1 == null && iValue2 == null)
            {
                val = true;
            }
            else if (iValue1 != null && iValue1.Equals(iValue2))
            {
                val = true;
            }
            else if (iValue2 != null && iValue2.Equals(iValue1))
            {
                val = true;
            }
            return val;
        }

        protected override void ResetConcreteValue()
        {
            if (mProperty == null)
            {
                return;
            }

            // Resets the value on the first property object itself, the same object that was
            // passed to Add.
            mProperty.ResetValue();
        }
    }
    #endregion
}
