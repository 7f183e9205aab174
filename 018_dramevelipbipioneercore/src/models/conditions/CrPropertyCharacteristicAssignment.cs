/*
 * Holds a characteristic assignment value as a serializable property. A typed copy is kept next to
 * the base property's Value, and ToString renders it as localized text. The nested Constants class
 * hands out one shared, lazily created instance for each of the five assignment values.
 */
using System;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.pioneer.core.models.conditions
{
    /// <summary>
    /// Property of type characteristic assignment. Contains the current value.
    /// </summary>
    [Serializable]
    public class CrPropertyCharacteristicAssignment : CoPropertyBase
    {
        /// <summary>
        /// The typed copy of the value; it is what both Value getters return.
        /// </summary>
        private CreCharacteristicAssignment mValue;
  
        /// <summary>
        /// These labels are looked up once, when the type's static fields are initialized.
        /// CombiRows and DetailRows share the default "Rows", and CombiCols and DetailCols share
        /// "Columns".
        /// </summary>
        private static string sTextAll = CoLanguageOptions.GetLocalizedText("enm.Con.All", "All");
        private static string sTextCombiRows = CoLanguageOptions.GetLocalizedText("enm.Con.CombiRows", "Rows");
        private static string sTextCombiCols = CoLanguageOptions.GetLocalizedText("enm.Con.CombiCols", "Columns");
        private static string sTextDetailRows = CoLanguageOptions.GetLocalizedText("enm.Con.DetailRows", "Rows");
        private static string sTextDetailCols = CoLanguageOptions.GetLocalizedText("enm.Con.DetailCols", "Columns");

        /// <summary>
        /// Characteristic assignment value.
        /// </summary>
        public CreCharacteristicAssignment CharacteristicAssignmentValue
        {
            get { return mValue; }
            set
            {
                // Writes both the typed field and the base value so that the two stay in step.
                mValue = value;
                base.Value = value;
            }
        }

        public override object Value
        {
            get { return mValue; }
            set
            {
                // A value of any other type leaves mValue as it was but is still passed to
                // base.Value. The getter therefore keeps returning the old assignment.
                if (value is CreCharacteristicAssignment)
                {
                    mValue = (CreCharacteristicAssignment) value;
                }
                base.Value = value;
            }
        }

        /// <summary>
        /// Use this function to clone CharacteristicAssignmentProperty object
        /// </summary>
        /// <returns>CharacteristicAssignmentProperty object copy of this property</returns>
        public override object Clone()
        {
            // Creates a new instance and fills it from this one through the base CreateFrom.
            CrPropertyCharacteristicAssignment newObj = new CrPropertyCharacteristicAssignment();
            newObj.CreateFrom(this);
            return newObj;
        }

        public override string ToString()
        {
            // The base text is overwritten in every branch. Any value not listed falls to the
            // default and shows the "All" label.
            string label = base.ToString();
            switch (CharacteristicAssignmentValue)
            {
                case CreCharacteristicAssignment.All:
                    label = sTextAll;
                    break;

                case CreCharacteristicAssignment.DetailCols:
                    label = sTextDetailCols;
                    break;

                case CreCharacteristicAssignment.DetailRows:
                    label = sTextDetailRows;
                    break;

                case CreCharacteristicAssignment.CombinationCols:
                    label = sTextCombiCols;
                    break;

                case CreCharacteristicAssignment.CombinationRows:
                    label = sTextCombiRows;
                    break;

                default:
                    label = sTextAll;
                    break;
            }
            return label;
        }

        /// <summary>
        /// Resets the value to CreCharacteristicAssignment.All
        /// </summary>
        protected override void ResetConcreteValue()
        {
            // Only the typed field is reset here.
            mValue = CreCharacteristicAssignment.All;
        }

        /// <summary>
        /// Collection of predefined constants
        /// </summary>
        public class Constants
        {
            /// <summary>
            /// Each instance is created on first read and reused after that, and all are named
            /// "CharacteristicAssignment". Every caller gets the same object, so a change made to
            /// it is seen by all of them; Clone returns a new object instead.
            /// </summary>
            private static CrPropertyCharacteristicAssignment mAll;
            private static CrPropertyCharacteristicAssignment mDetailRows;
            private static CrPropertyCharacteristicAssignment mDetailCols;
            private static CrPropertyCharacteristicAssignment mCombinationRows;
            private static CrPropertyCharacteristicAssignment mCombinationCols;

            /// <summary>
            /// Gets the property object for the given name.
            /// </summary>
            /// <value>
            /// Property object with type CreCharacteristicAssignment.All
            /// </value>
            public static CrPropertyCharacteristicAssignment All
            {
                get
                {
                    if (mAll == null)
                    {
                        // Setting CharacteristicAssignmentValue also writes through to base.Value,
                        // so both hold All.
                        mAll = new CrPropertyCharacteristicAssignment();
                        mAll.Name = "CharacteristicAssignment";
                        mAll.CharacteristicAssignmentValue = CreCharacteristicAssignment.All;
                    }
                    return mAll;
                }
            }

            /// <summary>
            /// Gets the property object for the given name.
            /// </summary>
            /// <value>
            /// Property object with type CreCharacteristicAssignment.DetailRows
            /// </value>
            public static CrPropertyCharacteristicAssignment DetailRows
            {
                get
                {
                    if (mDetailRows == null)
                    {
                        // Same pattern as All, fixed to DetailRows.
                        mDetailRows = new CrPropertyCharacteristicAssignment();
                        mDetailRows.Name = "CharacteristicAssignment";
                        mDetailRows.CharacteristicAssignmentValue = CreCharacteristicAssignment.DetailRows;
                    }
                    return mDetailRows;
                }
            }

            /// <summary>
            /// Gets the property object for the given name.
            /// </summary>
            /// <value>
            /// Property object with type CreCharacteristicAssignment.DetailCols
            /// </value>
            public static CrPropertyCharacteristicAssignment DetailCols
            {
                get
                {
                    if (mDetailCols == null)
                    {
                        // Same pattern, fixed to DetailCols.
                        mDetailCols = new CrPropertyCharacteristicAssignment();
                        mDetailCols.Name = "CharacteristicAssignment";
                        mDetailCols.CharacteristicAssignmentValue = CreCharacteristicAssignment.DetailCols;
                    }
                    return mDetailCols;
                }
            }
            /// <summary>
            /// Gets the property object for the given name.
            /// </summary>
            /// <value>
            /// Property object with type CreCharacteristicAssignment.CombinationRows
            /// </value>
            public static CrPropertyCharacteristicAssignment CombinationRows
            {
                get
                {
                    if (mCombinationRows == null)
                    {
                        // Same pattern, fixed to CombinationRows.
                        mCombinationRows = new CrPropertyCharacteristicAssignment();
                        mCombinationRows.Name = "CharacteristicAssignment";
                        mCombinationRows.CharacteristicAssignmentValue = CreCharacteristicAssignment.CombinationRows;
                    }
                    return mCombinationRows;
                }
            }

            /// <summary>
            /// Gets the property object for the given name.
            /// </summary>
            /// <value>
            /// Property object with type CreCharacteristicAssignment.CombinationCols
            /// </value>
            public static CrPropertyCharacteristicAssignment CombinationCols
            {
                get
                {
                    if (mCombinationCols == null)
                    {
                        // Same pattern, fixed to CombinationCols; it renders with the CombiCols
                        // label.
                        mCombinationCols = new CrPropertyCharacteristicAssignment();
                        mCombinationCols.Name = "CharacteristicAssignment";
                        mCombinationCols.CharacteristicAssignmentValue = CreCharacteristicAssignment.CombinationCols;
                    }
                    return mCombinationCols;
                }
            }
        }
    }
}
