/*
 * Presents a hierarchy display type as a boolean property: mValue holds the enum, BoolValue maps
 * None to false and anything else to true, and the setters pass their result on to the base Value.
 * The nested Constants class lazily builds one shared instance per state, and ToString turns the
 * state into localized text.
 */
using System;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.excel.models
{
    /// <summary>
    /// Property for display type of hierarchies
    /// </summary>
    [Serializable]
    public class EaPropertyHierarchyDisplayType : CoPropertyBool
    {
        #region Public Constants

		/// <summary>
        /// Display type of hierarchy
        /// </summary>
        public const string PROPERTY_HIERARCHY_DISPLAY_TYPE = "HierarchyDisplayType";

        #endregion Public Constants

        #region Static Fields

        /// <summary>
        /// Resolved once when the type is initialized; the second argument is the fallback text
        /// when no localized entry exists.
        /// </summary>
        [NonSerialized]
        private static String sTextNone =
            CoLanguageOptions.GetLocalizedText("enm.HierDisplayNone", "Hide");

        [NonSerialized]
        private static String sTextNumberformat =
            CoLanguageOptions.GetLocalizedText("enm.HierDisplayNrFormat", "Numberformat");

        #endregion Static Fields

        #region Fields
        /// <summary>
        /// Starts as None, so a new instance reads false through BoolValue until a setter runs.
        /// </summary>
        private EaeHierarchyDisplayType mValue = EaeHierarchyDisplayType.None;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public EaPropertyHierarchyDisplayType() :
            base()
        {
            this.Name = PROPERTY_HIERARCHY_DISPLAY_TYPE;
        }

        #endregion Constructors

        /// <summary>
        /// Type-safe part
        /// </summary>
        public class Constants
        {
            #region Static Fields

            /// <summary>
            /// Each is created on first access and then returned unchanged on every later call.
            /// </summary>
            private static EaPropertyHierarchyDisplayType mNone;
            private static EaPropertyHierarchyDisplayType mNumberFormat;

            #endregion Static Fields

            #region Properties

            /// <summary>
            /// Property No Display
            /// </summary>
            public static EaPropertyHierarchyDisplayType None
            {
                get
                {
                    if (mNone == null)
                    { 
                        mNone = new EaPropertyHierarchyDisplayType();
                        // Assigned directly rather than through HierarchyDisplayType, so
                        // base.Value is not set for these shared instances.
                        mNone.mValue = EaeHierarchyDisplayType.None;
                    }
                    return mNone;
                }
            }

            /// <summary>
            /// Property Numberformat
            /// </summary>
            public static EaPropertyHierarchyDisplayType Numberformat
            {
                get
                {
                    if (mNumberFormat == null)
                    {
                        mNumberFormat = new EaPropertyHierarchyDisplayType();
                        mNumberFormat.mValue = EaeHierarchyDisplayType.Numberformat;
                    }
                    return mNumberFormat;
                }
            }

            #endregion Properties
        }

        #region Properties

        /// <summary>
        /// Hierarchy Display Type
        /// </summary>
        public EaeHierarchyDisplayType HierarchyDisplayType
        {
            get { return mValue; }
            set 
            {
                mValue = value;
                // Keeps the base Value in step with the enum held here.
                base.Value = value;
            }
        }

		/// <summary>
        /// Hierarchy Display Type with generic type (used f.e by clone)
        /// </summary>
        public override object Value
        {
            get 
            {
                // Reads back a bool, not the enum, even when an enum was set: after setting
                // Numberformat, Value returns true.
                return this.BoolValue;
            }
            set 
            { 
                // An enum goes straight to mValue; a bool goes through BoolValue, which picks the
                // enum; any other type leaves mValue unchanged but still reaches base.Value.
                if (value is EaeHierarchyDisplayType)
                {
                    mValue = (EaeHierarchyDisplayType)value;

                }
                else if (value is Boolean)
                {
                    this.BoolValue = (bool)value;
                }
                // Runs after the branches, so for a bool the base sees two writes: setting true
                // makes BoolValue store Numberformat in base.Value, then this line overwrites it
                // with true.
                base.Value = value; 
            }
        }

        /// <summary>
        /// boolean representation, used by PMC
        /// </summary>
        public override Boolean BoolValue
        {
            get
            {
                // Only None counts as false; every other enum value reads true.
                if (mValue == EaeHierarchyDisplayType.None)
                {
                    return false;
                }
                return true;
            }
            set
            {

                // Only the two states None and Numberformat can come out of this setter.
                if (value)
                {
                    mValue = EaeHierarchyDisplayType.Numberformat;
                }
                else
                {
                    mValue = EaeHierarchyDisplayType.None;
                }
                base.Value = mValue;
            }
        }

		#endregion Properties

        #region Public Methods

		/// <summary>
        /// CoPropertyBool.Clone
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            EaPropertyHierarchyDisplayType retVal = new EaPropertyHierarchyDisplayType();
            // Builds a new instance rather than returning a Constants one, so changing the clone
            // leaves the cached instances as they are.
            retVal.CreateFrom(this);
            return retVal;
        }

         /// <summary>
        /// returns string representation, used by PMC
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The base text survives only when the enum is neither None nor Numberformat.
            string retVal = base.ToString();
            if (this.HierarchyDisplayType == EaeHierarchyDisplayType.None)
            {
                retVal = sTextNone;
            }
            else if (this.HierarchyDisplayType == EaeHierarchyDisplayType.Numberformat)
            {
                retVal = sTextNumberformat;
            }
            return retVal;
        }

        #endregion Public Methods
    }
}
