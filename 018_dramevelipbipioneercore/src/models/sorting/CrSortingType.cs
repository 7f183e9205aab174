/*
 * Describes one way of ordering result members by pairing a Sorting.Type from the data-access
 * layer with a localized display text. A fixed set of shared instances is created lazily through
 * Constants. The two Create overloads map either a stored name, or a data-access sorting plus its
 * characteristic, onto those instances and fall back to DEFAULT. Attribute-member sorting has no
 * type of its own: it reuses Sorting.Type.MEMBERS and is told apart by a separate name. GetName
 * returns that name so the property classes can store and restore it.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.display;
using dramevel.ip.bi.pioneer.core.models;
using System;

namespace dramevel.ip.bi.pioneer.core.models.sorting
{
    public class CrSortingType : ICoNameTextSupport
    {
        public class Constants
        {
            public const string NAME_ATTRIBUTE_MEMBERS = "ATTRIBUTE_MEMBERS";

            /// <summary>
            /// Each constant is built on first access; its localized text is fetched once at that
            /// point and kept in mText for later GetText calls.
            /// </summary>
            public static CrSortingType DEFAULT
            {
                get
                {
                    if (mDEFAULT == null)
                    {
                        mDEFAULT = new CrSortingType(
                            Sorting.Type.DEFAULT,
                            CoLanguageOptions.GetLocalizedText("cmb.ResultSortDefault", "Default (Dimension Members - First Visible Presentation)")
                            );
                    }
                    return mDEFAULT;
                }
            }

            public static CrSortingType MEMBERS
            {
                get
                {
                    if (mMEMBERS == null)
                    {
                        mMEMBERS = new CrSortingType(
                            Sorting.Type.MEMBERS,
                            CoLanguageOptions.GetLocalizedText("cmb.ResultSortDimension", "Dimension Presentation")
                            );
                    }
                    return mMEMBERS;
                }
            }

            public static CrSortingType ATTRIBUTE_MEMBERS
            {
                get
                {
                    if (mATTRIBUTE_MEMBERS == null)
                    {
                        // Uses the name-based constructor, which maps this name onto
                        // Sorting.Type.MEMBERS.
                        mATTRIBUTE_MEMBERS = new CrSortingType(
                            NAME_ATTRIBUTE_MEMBERS,
                            CoLanguageOptions.GetLocalizedText("cmb.ResultSortAttribute", "Attribute")
                            );
                    }
                    return mATTRIBUTE_MEMBERS;
                }
            }

            public static CrSortingType SELECTION
            {
                get
                {
                    if (mSELECTION == null)
                    {
                        mSELECTION = new CrSortingType(
                            Sorting.Type.SELECTION,
                            CoLanguageOptions.GetLocalizedText("cmb.ResultSortFilter", "Filter Values")
                            );
                    }
                    return mSELECTION;
                }
            }

            public static CrSortingType HIERARCHY
            {
                get
                {
                    if (mHIERARCHY == null)
                    {
                        mHIERARCHY = new CrSortingType(
                            Sorting.Type.HIERARCHY,
                            CoLanguageOptions.GetLocalizedText("cmb.ResultSortHier", "Hierarchy Definition")
                            );
                    }
                    return mHIERARCHY;
                }
            }

            public static CrSortingType DATA_CELL_VALUE
            {
                get
                {
                    if (mDATA_CELL_VALUE == null)
                    {
                        mDATA_CELL_VALUE = new CrSortingType(
                            Sorting.Type.DATA_CELL_VALUE,
                            CoLanguageOptions.GetLocalizedText("cmb.ResultSortMeasure", "Measure")
                            );
                    }
                    return mDATA_CELL_VALUE;
                }
            }

            static CrSortingType mDEFAULT;
            static CrSortingType mMEMBERS;
            static CrSortingType mATTRIBUTE_MEMBERS;
            static CrSortingType mSELECTION;
            static CrSortingType mHIERARCHY;
            static CrSortingType mDATA_CELL_VALUE;
        }

        protected CrSortingType(Sorting.Type iSortingType, string iText)
        {
            mSortingType = iSortingType;
            mText = iText;
        }

        /// <summary>
        /// Only the ATTRIBUTE_MEMBERS name sets a sorting type; for any other name, mSortingType is
        /// left unassigned.
        /// </summary>
        protected CrSortingType(string iSortingTypeUi, string iText)
        {
            if (iSortingTypeUi == Constants.NAME_ATTRIBUTE_MEMBERS)
            {
                mSortingType = Sorting.Type.MEMBERS;
            }
            mName = iSortingTypeUi;
            mText = iText;
        }

        public static CrSortingType Create(string iName)
        {
            // DEFAULT is the fallback for null and for any name not matched below, including the
            // DEFAULT type's own name.
            CrSortingType loRetVal = Constants.DEFAULT;
            if (iName != null)
            {
                // Names are compared case-sensitively against each constant's type name. The
                // attribute case is matched against its literal name, because its type name equals
                // the MEMBERS name and would be caught by this first branch.
                if (iName.Equals(CrSortingType.Constants.MEMBERS.SortingType.getName()) == true)
                {
                    loRetVal = Constants.MEMBERS;
                }
                else if (iName.Equals(CrSortingType.Constants.NAME_ATTRIBUTE_MEMBERS) == true)
                {
                    loRetVal = Constants.ATTRIBUTE_MEMBERS;
                }
                else if (iName.Equals(CrSortingType.Constants.SELECTION.SortingType.getName()) == true)
                {
                    loRetVal = Constants.SELECTION;
                }
                else if (iName.Equals(CrSortingType.Constants.HIERARCHY.SortingType.getName()) == true)
                {
                    loRetVal = Constants.HIERARCHY;
                }
                else if (iName.Equals(CrSortingType.Constants.DATA_CELL_VALUE.SortingType.getName()) == true)
                {
                    loRetVal = Constants.DATA_CELL_VALUE;
                }
            }

            return loRetVal;
        }

        public static CrSortingType Create(IQvSorting iBICSSorting, IQvCharacteristic iBICSChar)
        {
            CrSortingType loRetVal = null;

            // handle "special" dimension/attribute sorting
            if (iBICSSorting.getType() == Sorting.Type.MEMBERS && iBICSSorting.getInfoObject() != iBICSChar)
            {
                loRetVal = Create(CrSortingType.Constants.NAME_ATTRIBUTE_MEMBERS);
            }
            else
            {
                // All other cases go through the string Create, so a type without a matching
                // constant becomes DEFAULT.
                loRetVal = Create(iBICSSorting.getType().getName());
            }

            return loRetVal;
        }

        public Sorting.Type SortingType
        {
            get
            {
                return mSortingType;
            }
            set
            {
                mSortingType = value;
            }
        }

        public override string ToString()
        {
            return CoDisplayUtils.GetText(this);
        }

        public string GetName()
        {
            // Equals is not overridden here, so only the shared ATTRIBUTE_MEMBERS instance reports
            // the literal name, and every other instance reports its type name. For example,
            // MEMBERS and ATTRIBUTE_MEMBERS share Sorting.Type.MEMBERS but return different names,
            // which is what lets CrPropertySortingType restore them separately.
            string loRetVal = Constants.NAME_ATTRIBUTE_MEMBERS;
            if (!Equals(Constants.ATTRIBUTE_MEMBERS))
            {
                loRetVal = mSortingType.getName();
            }
            return loRetVal;
        }

        public string GetText()
        {
            // Returns the text captured when the instance was built, so a constant keeps the text
            // of the language active at its first access.
            return mText;
        }

        /// <summary>
        /// For attribute-member sorting this is MEMBERS, so this field alone cannot tell the two
        /// apart; GetName must be used for that.
        /// </summary>
        private Sorting.Type mSortingType;
        private string mName;
        private string mText;
    }
}
