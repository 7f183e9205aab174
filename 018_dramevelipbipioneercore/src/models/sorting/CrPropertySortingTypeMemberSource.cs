/*
 * Wraps the choice of member source for sorting, characteristic or attribute, as a model property.
 * Unlike the other sorting properties, it stores the enum value directly in a serialized field, so
 * no name conversion or deserialization hook is needed. Nested Constants give one lazily created
 * shared instance per source, and ToString maps the value to a fixed display text.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using rsc = dramevel.ip.bi.pioneer.common.utils;
using System;

namespace dramevel.ip.bi.pioneer.core.models.sorting
{
    [Serializable]
    public class CrPropertySortingTypeMemberSource : CoPropertyBase
    {
        public class Constants
        {
            public const string PROPERTY_NAME = "SortingTypeMemberSource";

            /// <summary>
            /// Created on first access and returned as the same instance on later calls, as is
            /// ATTRIBUTE below.
            /// </summary>
            public static CrPropertySortingTypeMemberSource CHARACTERISTIC
            {
                get
                {
                    if (mCHARACTERISTIC == null)
                    {
                        mCHARACTERISTIC = new CrPropertySortingTypeMemberSource();
                        mCHARACTERISTIC.SortingTypeMemberSource = CreSortingTypeMemberSource.Characteristic;
                    }
                    return mCHARACTERISTIC;
                }
            }

            public static CrPropertySortingTypeMemberSource ATTRIBUTE
            {
                get
                {
                    if (mATTRIBUTE == null)
                    {
                        mATTRIBUTE = new CrPropertySortingTypeMemberSource();
                        mATTRIBUTE.SortingTypeMemberSource = CreSortingTypeMemberSource.Attribute;
                    }
                    return mATTRIBUTE;
                }
            }

            static CrPropertySortingTypeMemberSource mCHARACTERISTIC;
            static CrPropertySortingTypeMemberSource mATTRIBUTE;
        }

        /// <summary>
        /// Fixed display texts used by ToString; they are not passed through localisation.
        /// </summary>
        [NonSerialized]
        private static string sTextCharacteristic = "Characteristic";
        [NonSerialized]
        private static string sTextAttribute = "Attribute";

        /// <summary>
        /// Starts as the enum member with underlying value zero, while ResetConcreteValue sets
        /// Characteristic explicitly.
        /// </summary>
        private CreSortingTypeMemberSource mValue = default(CreSortingTypeMemberSource);

        public CrPropertySortingTypeMemberSource()
        {
            Name = CrPropertySortingTypeMemberSource.Constants.PROPERTY_NAME; 
        }
   
        public CreSortingTypeMemberSource SortingTypeMemberSource
        {
            get 
            { 
                return mValue; 
            }
            set 
            { 
                // Stored locally for the typed getter and passed on to the base property.
                mValue = value;
                base.Value = value;
            }
        }

        public override object Value
        {
            get 
            { 
                return mValue; 
            }
            set 
            {
                // Values of other types, and null, are ignored.
                if (value is CreSortingTypeMemberSource)
                {
                    SortingTypeMemberSource = (CreSortingTypeMemberSource)value;
                }
            }
        }

        public override object Clone()
        {
            CrPropertySortingTypeMemberSource clone = new CrPropertySortingTypeMemberSource();
            clone.CreateFrom(this);
            return clone;
        }

        public override string ToString()
        {
            // The base text is always replaced by the switch, because the default branch also
            // assigns a text. Any value outside the two named members therefore shows as
            // characteristic.
            string display = base.ToString();
            switch (this.SortingTypeMemberSource)
            {
                case CreSortingTypeMemberSource.Characteristic:
                    display = sTextCharacteristic;
                    break;
                case CreSortingTypeMemberSource.Attribute:
                    display = sTextAttribute;
                    break;
                default:
                    display = sTextCharacteristic;
                    break;
            }
            return display;
        }

        protected override void ResetConcreteValue()
        {
            // Reset returns to the characteristic source, which matches the text ToString uses for
            // unknown values.
            mValue = CreSortingTypeMemberSource.Characteristic;
        }
    }
}
