/*
 * Wraps a sorting type as a serializable model property in the same way as the sorting direction
 * property. Only the type's name is serialized, and OnDeserialized turns it back into a shared
 * CrSortingType through CrSortingType.Create. Nested Constants give one lazily created property
 * instance per sorting type. Each instance is built by setting SortingType, so the name field is
 * filled as well.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.models;
using System;

namespace dramevel.ip.bi.pioneer.core.models.sorting
{
    [Serializable]
    public class CrPropertySortingType : CoPropertyBase
    {
        public class Constants
        {
            public const string PROPERTY_NAME = "SortingType";

            /// <summary>
            /// Each getter builds its property on first access from the matching CrSortingType
            /// constant and returns that same instance afterwards.
            /// </summary>
            public static CrPropertySortingType DEFAULT
            {
                get
                {
                    if (mDEFAULT == null)
                    {
                        mDEFAULT = new CrPropertySortingType();
                        mDEFAULT.SortingType = CrSortingType.Constants.DEFAULT;
                    }
                    return mDEFAULT;
                }
            }

            public static CrPropertySortingType MEMBERS
            {
                get
                {
                    if (mMEMBERS == null)
                    {
                        mMEMBERS = new CrPropertySortingType();
                        mMEMBERS.SortingType = CrSortingType.Constants.MEMBERS;
                    }
                    return mMEMBERS;
                }
            }

            public static CrPropertySortingType ATTRIBUTE_MEMBERS
            {
                get
                {
                    if (mATTRIBUTE_MEMBERS == null)
                    {
                        mATTRIBUTE_MEMBERS = new CrPropertySortingType();
                        mATTRIBUTE_MEMBERS.SortingType = CrSortingType.Constants.ATTRIBUTE_MEMBERS;
                    }
                    return mATTRIBUTE_MEMBERS;
                }
            }

            public static CrPropertySortingType SELECTION
            {
                get
                {
                    if (mSELECTION == null)
                    {
                        mSELECTION = new CrPropertySortingType();
                        mSELECTION.SortingType = CrSortingType.Constants.SELECTION;
                    }
                    return mSELECTION;
                }
            }

            public static CrPropertySortingType HIERARCHY
            {
                get
                {
                    if (mHIERARCHY == null)
                    {
                        mHIERARCHY = new CrPropertySortingType();
                        mHIERARCHY.SortingType = CrSortingType.Constants.HIERARCHY;
                    }
                    return mHIERARCHY;
                }
            }

            public static CrPropertySortingType DATA_CELL_VALUE
            {
                get
                {
                    if (mDATA_CELL_VALUE == null)
                    {
                        mDATA_CELL_VALUE = new CrPropertySortingType();
                        mDATA_CELL_VALUE.SortingType = CrSortingType.Constants.DATA_CELL_VALUE;
                    }
                    return mDATA_CELL_VALUE;
                }
            }
           

            static CrPropertySortingType mDEFAULT;
            static CrPropertySortingType mMEMBERS;
            static CrPropertySortingType mATTRIBUTE_MEMBERS;
            static CrPropertySortingType mSELECTION;
            static CrPropertySortingType mHIERARCHY;
            static CrPropertySortingType mDATA_CELL_VALUE;
        }
   
        /// <summary>
        /// Not serialized; mStringValue carries the type across serialization, and OnDeserialized
        /// rebuilds this field from it.
        /// </summary>
        [NonSerialized]
        private CrSortingType mValue = null;

        private string mStringValue;

        public CrSortingType SortingType
        {
            get
            {
                return mValue;
            }
            set
            {
                mValue = value;
                // GetName is used instead of the raw sorting type name because attribute-member
                // sorting shares the MEMBERS type. With it, ATTRIBUTE_MEMBERS is stored under its
                // own name and restores to the attribute constant rather than to MEMBERS. The
                // value must not be null, since GetName is called on it.
                mStringValue = value.GetName();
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
                // Values of any other type, and null, are ignored.
                if (value is CrSortingType)
                {
                    SortingType = (CrSortingType)value;
                }
            }
        }

        public CrPropertySortingType() 
        {
            Name = CrPropertySortingType.Constants.PROPERTY_NAME;
        }

        public override object Clone()
        {
            CrPropertySortingType clone = new CrPropertySortingType();
            clone.CreateFrom(this);
            return clone;
        }

        public override string ToString()
        {
            string display;
            // Null after ResetConcreteValue, in which case the base text is used.
            if (mValue != null)
            {
                display = mValue.ToString();
            }
            else
            {
                display = base.ToString();
            }
            return display;
        }

        public override void OnDeserialized()
        {
            // Create returns the DEFAULT type for a null or unrecognised name, so the restored
            // value is never null. A stored DEFAULT name also ends up there, because Create has no
            // explicit branch for it.
            mValue = CrSortingType.Create(mStringValue);
        }

        protected override void ResetConcreteValue()
        {
            // Only the live value is cleared; mStringValue is left as it was.
            mValue = null;
        }
    }
}
