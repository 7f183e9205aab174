/*
 * Holds a selection-type value as a property, keeping its own typed copy in step with the generic
 * base value and mapping it to display text. SelectionTypeValue and Value both write the base
 * value. Value updates the typed copy only when it is given a CreSelectionType. Constants hands
 * out one shared instance per selection type, created on first access and named "SelectionType".
 */
using System;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;

namespace dramevel.ip.bi.pioneer.core.models
{
    [Serializable]
    public class CrPropertySelectionType : CoPropertyBase
    {
        /// <summary>
        ///     Value of the current Property
        /// </summary>
        private CreSelectionType mValue;

        /// <summary>
        ///     Access to the CrSelectionType
        /// </summary>
        public CreSelectionType SelectionTypeValue
        {
            get { return this.mValue; }
            set
            {
                this.mValue = value;
                // Setting both copies keeps the generic Value and the typed value equal.
                base.Value = value;
            }
        }

        /// <summary>
        ///     Returns a Clone of this object
        /// </summary>
        /// <returns>Interface ICoClone Implementation</returns>
        public override object Clone()
        {
            var lAnotherProperty = new CrPropertySelectionType();
            lAnotherProperty.CreateFrom(this);
            return lAnotherProperty;
        }

        /// <summary>
        ///     The string representation of this is the localized text of the selection type
        /// </summary>
        /// <returns>Text of the selection type</returns>
        public override string ToString()
        {
            // The base text is overwritten in every branch, including default, so the result is
            // always one of the five texts.
            var result = base.ToString();
            switch (this.SelectionTypeValue)
            {
                case CreSelectionType.AllMembers:
                    result = sTextAllMembers;
                    break;
                case CreSelectionType.Level:
                    result = sTextLevel;
                    break;
                case CreSelectionType.Members:
                    result = sTextMembers;
                    break;
                case CreSelectionType.Result:
                    result = sTextResult;
                    break;
                case CreSelectionType.Structure:
                    result = sTextStructure;
                    break;
                default:
                    // Any value not listed above shows the All Members text.
                    result = sTextAllMembers;
                    break;
            }

            return result;
        }

        /// <summary>
        ///     Access to the CrSelectionType using the generic Property.Value
        /// </summary>
        public override object Value
        {
            get => this.mValue;
            set
            {
                // A value of another type, including null, still goes to the base but leaves
                // mValue unchanged. The typed value and the base value can then differ.
                if (value is CreSelectionType)
                {
                    this.mValue = (CreSelectionType)value;
                }

                base.Value = value;
            }
        }

        #region Implementation of CoPropertyBase

        /// <summary>
        /// A reset falls back to Members.
        /// </summary>
        protected override void ResetConcreteValue() { this.mValue = CreSelectionType.Members; }

        #endregion

        #region Constants

        // ReSharper disable MemberHidesStaticFromOuterClass
        public class Constants
        {
            // ReSharper restore MemberHidesStaticFromOuterClass
            private static CrPropertySelectionType mAllMembers;
            private static CrPropertySelectionType mMembers;
            private static CrPropertySelectionType mLevel;
            private static CrPropertySelectionType mResult;
            private static CrPropertySelectionType mStructure;

            /// <summary>
            /// Created on first access and then returned as the same instance on every call, so a
            /// change made to it is seen by every caller.
            /// </summary>
            public static CrPropertySelectionType AllMembers
            {
                get
                {
                    if (mAllMembers == null)
                    {
                        mAllMembers = new CrPropertySelectionType
                        {
                            Name = "SelectionType",
                            SelectionTypeValue = CreSelectionType.AllMembers
                        };
                    }

                    return mAllMembers;
                }
            }

            /// <summary>
            /// Uses the same lazily created shared instance as AllMembers, for Members.
            /// </summary>
            public static CrPropertySelectionType Members
            {
                get
                {
                    if (mMembers == null)
                    {
                        mMembers = new CrPropertySelectionType
                        {
                            Name = "SelectionType",
                            SelectionTypeValue = CreSelectionType.Members
                        };
                    }

                    return mMembers;
                }
            }

            /// <summary>
            /// Uses the same lazily created shared instance, for Level.
            /// </summary>
            public static CrPropertySelectionType Level
            {
                get
                {
                    if (mLevel == null)
                    {
                        mLevel = new CrPropertySelectionType
                        {
                            Name = "SelectionType",
                            SelectionTypeValue = CreSelectionType.Level
                        };
                    }

                    return mLevel;
                }
            }

            /// <summary>
            /// Uses the same lazily created shared instance, for Result.
            /// </summary>
            public static CrPropertySelectionType Result
            {
                get
                {
                    if (mResult == null)
                    {
                        mResult = new CrPropertySelectionType
                        {
                            Name = "SelectionType",
                            SelectionTypeValue = CreSelectionType.Result
                        };
                    }

                    return mResult;
                }
            }

            /// <summary>
            /// Uses the same lazily created shared instance, for Structure.
            /// </summary>
            public static CrPropertySelectionType Structure
            {
                get
                {
                    if (mStructure == null)
                    {
                        mStructure = new CrPropertySelectionType
                        {
                            Name = "SelectionType",
                            SelectionTypeValue = CreSelectionType.Structure
                        };
                    }

                    return mStructure;
                }
            }
        }

        /// <summary>
        ///     Texts for dropdown box of member selection
        /// </summary>
        [NonSerialized]
        private static string sTextAllMembers = CoLanguageOptions.GetLocalizedText("enm.Exc.AllMembers", "All Members and Total");

        /// <summary>
        ///     Texts for dropdown box of member selection
        /// </summary>
        [NonSerialized]
        private static string sTextMembers = CoLanguageOptions.GetLocalizedText("enm.Exc.Members", "Members");

        /// <summary>
        ///     Texts for dropdown box of member selection
        /// </summary>
        [NonSerialized]
        private static string sTextLevel = CoLanguageOptions.GetLocalizedText("enm.Exc.Level", "Level");

        /// <summary>
        ///     Texts for dropdown box of member selection
        /// </summary>
        [NonSerialized]
        private static string sTextResult = CoLanguageOptions.GetLocalizedText("enm.Exc.Result", "Total");

        /// <summary>
        /// Unlike the other display texts, this one is a fixed string and is not looked up through
        /// CoLanguageOptions.
        /// </summary>
        [NonSerialized]
        private static string sTextStructure = "Structure";

        #endregion
    }
}
