/*
 * Wraps a sort direction as a serializable model property. The live CrSortingDirection is not
 * serialized, so the setter also records its name in a string field that is, and OnDeserialized
 * turns that name back into one of the two shared direction instances. Both classes hand out
 * lazily created shared instances through nested Constants classes. CrSortingDirection.Create maps
 * a stored name onto those instances and falls back to ascending.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.pioneer.common.models;

using System;

namespace dramevel.ip.bi.pioneer.core.models.sorting
{
    [Serializable]
    public class CrPropertySortingDirection : CoPropertyBase
    {
        public class Constants
        {
            public const string PROPERTY_NAME = "SortingDirection";

            /// <summary>
            /// Created on first access and then returned as the same instance on every later call;
            /// DESCENDING and CrSortingDirection.Constants follow the same pattern.
            /// </summary>
            public static CrPropertySortingDirection ASCENDING
            {
                get
                {
                    if (mASCENDING == null)
                    {
                        mASCENDING = new CrPropertySortingDirection();
                        mASCENDING.SortingDirection = CrSortingDirection.Constants.ASCENDING;
                    }
                    return mASCENDING;
                }
            }

            public static CrPropertySortingDirection DESCENDING
            {
                get
                {
                    if (mDESCENDING == null)
                    {
                        mDESCENDING = new CrPropertySortingDirection();
                        mDESCENDING.SortingDirection = CrSortingDirection.Constants.DESCENDING;
                    }
                    return mDESCENDING;
                }
            }
           
            static CrPropertySortingDirection mASCENDING;
            static CrPropertySortingDirection mDESCENDING;
        }

        /// <summary>
        /// Not serialized; after deserialization it is rebuilt from mStringValue, so the two fields
        /// must be kept in step through the SortingDirection setter.
        /// </summary>
        [NonSerialized]
        private CrSortingDirection mValue = null;

        private string mStringValue;

        public CrSortingDirection SortingDirection
        {
            get
            {
                return mValue;
            }
            set
            {
                // The value must not be null, because its direction name is read to fill
                // mStringValue; the value is also passed on to the base property.
                mValue = value;
                mStringValue = value.SortingDirection.getName();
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
                // Any value that is not a CrSortingDirection, null included, is ignored and leaves
                // the current direction unchanged.
                if (value is CrSortingDirection)
                {
                    SortingDirection = (CrSortingDirection)value;
                }
            }
        }

        public CrPropertySortingDirection()
        {
            Name = CrPropertySortingDirection.Constants.PROPERTY_NAME;
        }

        public override object Clone()
        {
            CrPropertySortingDirection clone = new CrPropertySortingDirection();
            clone.CreateFrom(this);
            return clone;
        }

        public override string ToString()
        {
            string display;
            // After ResetConcreteValue the value is null, so the base text is shown instead.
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
            // A missing or unrecognised stored name yields ascending, so the restored value is
            // never null here.
            mValue = CrSortingDirection.Create(mStringValue);
        }

        protected override void ResetConcreteValue()
        {
            mValue = null;
        }
    }

    public class CrSortingDirection
    {
        public class Constants
        {
            public static CrSortingDirection ASCENDING
            {
                get
                {
                    if (mASCENDING == null)
                    {
                        mASCENDING = new CrSortingDirection(Sorting.Direction.ASCENDING);
                    }
                    return mASCENDING;
                }
            }

            public static CrSortingDirection DESCENDING
            {
                get
                {
                    if (mDESCENDING == null)
                    {
                        mDESCENDING = new CrSortingDirection(Sorting.Direction.DESCENDING);
                    }
                    return mDESCENDING;
                }
            }

            private static CrSortingDirection mASCENDING;
            private static CrSortingDirection mDESCENDING;
        }

        /// <summary>
        /// Protected, so outside code obtains directions through Constants or Create rather than
        /// building new ones.
        /// </summary>
        protected CrSortingDirection(Sorting.Direction iDirection)
        {
            mSortingDirection = iDirection;
        }

        public static CrSortingDirection Create(string iName)
        {
            // Ascending is the fallback; only an exact, case-sensitive match with the descending
            // name selects descending. For example, a null name, or the descending name in
            // different letter case, returns ASCENDING.
            CrSortingDirection loRetVal = CrSortingDirection.Constants.ASCENDING;
            if (iName != null && iName.Equals(CrSortingDirection.Constants.DESCENDING.SortingDirection.getName()) == true)
            {
                loRetVal = Constants.DESCENDING;
            }
           
            return loRetVal;
        }

        public Sorting.Direction SortingDirection
        {
            get
            {
                return mSortingDirection;
            }
            set
            {
                mSortingDirection = value;
            }
        }

        /// <summary>
        /// Returns the same name that Create compares against, so ToString output can be fed back
        /// into Create.
        /// </summary>
        public override string ToString()
        {
            return mSortingDirection.getName();
        }

        private Sorting.Direction mSortingDirection;
    }
}
