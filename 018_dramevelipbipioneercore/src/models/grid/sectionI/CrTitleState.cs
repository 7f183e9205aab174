/*
 * Models the title cells of a grid section as title states, each typed by one of a fixed set of
 * CrTitleStateType instances whose nested classifications answer the isX questions. A CrTitleState
 * is built either from a data-access ITitleState by the conversion constructor, or by factories
 * that first create a hidden anchor title and then presentation titles pointing at it.
 * Presentation titles pass work up to their anchors: span growth goes to the span anchor, which
 * owns the grid cell, and block and subtype start and end indices are read and written on the
 * block and subtype anchors. Several titles can share one anchor and therefore one span and one
 * pair of index ranges.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using System;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionI
{
    #region Enums

    /// <summary>
    /// A closed set of title kinds: the constructors are private, so the only instances are the
    /// static fields below, and every comparison in this file is by reference.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{_Debug}")]
    public class CrTitleStateType : ICoDebugSupport
    {
        #region Constants

        /// <summary>
        /// Static readonly fields are initialized in declaration order, so a classification array
        /// may only name fields declared above it; a later field would still be null there and
        /// isTypeOf would throw when it reached it.
        /// </summary>
        public static readonly CrTitleStateType PRESENTATION = new CrTitleStateType("PRESENTATION");
        public static readonly CrTitleStateType ANCHOR = new CrTitleStateType("ANCHOR");
        public static readonly CrTitleStateType PRIMARY = new CrTitleStateType("PRIMARY");
        public static readonly CrTitleStateType ATTRIBUTE = new CrTitleStateType("ATTR");
        public static readonly CrTitleStateType HIERARCHY = new CrTitleStateType("HIERARCHY");
        public static readonly CrTitleStateType CHARACTERISTIC = new CrTitleStateType("CHAR");
        /// <summary>
        /// Listing CHARACTERISTIC, PRIMARY and ANCHOR makes isCharacteristic, isPrimary and
        /// isAnchor all true for this type, while isPresentation and isAttribute stay false.
        /// </summary>
        public static readonly CrTitleStateType CHARACTERISTIC_ANCHOR = new CrTitleStateType("CHAR_ANCHOR", new CrTitleStateType[] { CHARACTERISTIC, PRIMARY, ANCHOR });
        public static readonly CrTitleStateType CHARACTERISTIC_PRESENTATION = new CrTitleStateType("CHAR_PRESENT", new CrTitleStateType[] { CHARACTERISTIC, PRIMARY, PRESENTATION });
        /// <summary>
        /// Attribute anchors and presentations list ATTRIBUTE instead of PRIMARY, so isPrimary is
        /// false for them and getDragDropObject treats them as attributes.
        /// </summary>
        public static readonly CrTitleStateType CHARACTERISTIC_ATTRIBUTE_ANCHOR = new CrTitleStateType("CHAR_ATTR_ANCHOR", new CrTitleStateType[] { CHARACTERISTIC, ATTRIBUTE, ANCHOR });
        public static readonly CrTitleStateType CHARACTERISTIC_ATTRIBUTE_PRESENTATION = new CrTitleStateType("CHAR_ATTR_PRESENT", new CrTitleStateType[] { CHARACTERISTIC, ATTRIBUTE, PRESENTATION });
        /// <summary>
        /// CHHI is classified only under HIERARCHY, not CHARACTERISTIC, so isCharacteristic is
        /// false for it and for every CHHI variant below.
        /// </summary>
        public static readonly CrTitleStateType CHAR_HIERARCHY = new CrTitleStateType("CHHI", new CrTitleStateType[] { HIERARCHY });
        /// <summary>
        /// The CHHI variants nest CHAR_HIERARCHY, so isHierarchy reaches HIERARCHY through two
        /// levels: CHHI_ANCHOR to CHHI to HIERARCHY.
        /// </summary>
        public static readonly CrTitleStateType CHAR_HIERARCHY_ANCHOR = new CrTitleStateType("CHHI_ANCHOR", new CrTitleStateType[] { CHAR_HIERARCHY, PRIMARY, ANCHOR });
        public static readonly CrTitleStateType CHAR_HIERARCHY_PRESENTATION = new CrTitleStateType("CHHI_PRESENT", new CrTitleStateType[] { CHAR_HIERARCHY, PRIMARY, PRESENTATION });
        public static readonly CrTitleStateType CHAR_HIERARCHY_ATTRIBUTE_ANCHOR = new CrTitleStateType("CHHI_ATTR_ANCHOR", new CrTitleStateType[] { CHAR_HIERARCHY, ATTRIBUTE, ANCHOR });
        public static readonly CrTitleStateType CHAR_HIERARCHY_ATTRIBUTE_PRESENTATION = new CrTitleStateType("CHHI_ATTR_PRESENT", new CrTitleStateType[] { CHAR_HIERARCHY, ATTRIBUTE, PRESENTATION });
        /// <summary>
        /// UNHI mirrors CHHI: its variants are hierarchies and universal hierarchies but never
        /// characteristics or characteristic hierarchies.
        /// </summary>
        public static readonly CrTitleStateType UNIVERSAL_HIERARCHY = new CrTitleStateType("UNHI", new CrTitleStateType[] { HIERARCHY });
        public static readonly CrTitleStateType UNIVERSAL_HIERARCHY_ANCHOR = new CrTitleStateType("UNHI_ANCHOR", new CrTitleStateType[] { UNIVERSAL_HIERARCHY, PRIMARY, ANCHOR });
        public static readonly CrTitleStateType UNIVERSAL_HIERARCHY_PRESENTATION = new CrTitleStateType("UNHI_PRESENT", new CrTitleStateType[] { UNIVERSAL_HIERARCHY, PRIMARY, PRESENTATION });
        public static readonly CrTitleStateType UNIVERSAL_HIERARCHY_ATTRIBUTE_ANCHOR = new CrTitleStateType("UNHI_ATTR_ANCHOR", new CrTitleStateType[] { UNIVERSAL_HIERARCHY, ATTRIBUTE, ANCHOR });
        public static readonly CrTitleStateType UNIVERSAL_HIERARCHY_ATTRIBUTE_PRESENTATION = new CrTitleStateType("UNHI_ATTR_PRESENT", new CrTitleStateType[] { UNIVERSAL_HIERARCHY, ATTRIBUTE, PRESENTATION });
        /// <summary>
        /// Scaling factors has no classification, so of the predicates below only isScalingFactor
        /// is true for it.
        /// </summary>
        public static readonly CrTitleStateType SCALING_FACTORS = new CrTitleStateType("SCALING");


        #endregion

        #region Fields

        /// <summary>
        /// Label shown by the debugger and by GetDebugString; it plays no part in equality or
        /// classification.
        /// </summary>
        private string m_constant;
        /// <summary>
        /// Parent kinds of this type; null for the base types, which then match only themselves.
        /// </summary>
        private CrTitleStateType[] m_classification;

        #endregion

        #region Constructors

        private CrTitleStateType(string constant)
        {
            m_constant = constant;
        }

        private CrTitleStateType(string constant, CrTitleStateType[] classification) :
            this(constant)
        {
            m_classification = classification;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Depth-first search: true when this is the given type, or any entry of the classification
        /// equals it or recursively is of it. Example: CHHI_ATTR_ANCHOR.isTypeOf(HIERARCHY) fails
        /// on itself, finds CHAR_HIERARCHY is not HIERARCHY, recurses into it and there finds
        /// HIERARCHY, returning true.
        /// </summary>
        private bool isTypeOf(CrTitleStateType type)
        {
            if (type == this)
            {
                return true;
            }
            // Base types have no classification and fall through to false for any type other than
            // themselves.
            if (m_classification != null)
            {
                for (int i = 0; i < m_classification.Length; i++)
                {
                    if (m_classification[i] == type)
                    {
                        return true;
                    }
                    if (m_classification[i].isTypeOf(type))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Each predicate asks whether this type is, directly or through nested classifications,
        /// the named kind; combined kinds therefore answer true for several predicates at once.
        /// </summary>
        public bool isPresentation()
        {
            return isTypeOf(PRESENTATION);
        }

        public bool isAnchor()
        {
            return isTypeOf(ANCHOR);
        }

        public bool isPrimary()
        {
            return isTypeOf(PRIMARY);
        }

        public bool isAttribute()
        {
            return isTypeOf(ATTRIBUTE);
        }

        public bool isCharacteristic()
        {
            return isTypeOf(CHARACTERISTIC);
        }

        public bool isHierarchy()
        {
            return isTypeOf(HIERARCHY);
        }

        /// <summary>
        /// True for CHHI and the four CHHI anchor and presentation variants, false for UNHI ones,
        /// although both answer true to isHierarchy.
        /// </summary>
        public bool isCharacteristicHierarchy()
        {
            return isTypeOf(CHAR_HIERARCHY);
        }

        public bool isUniversalHierarchy()
        {
            return isTypeOf(UNIVERSAL_HIERARCHY);
        }

        public bool isScalingFactor()
        {
            return isTypeOf(SCALING_FACTORS);
        }

        /// <summary>
        /// Read by the DebuggerDisplay attribute on the class to label instances in the debugger.
        /// </summary>
        public string _Debug
        {
            get
            {
                return m_constant;
            }
        }

        #endregion

        public string GetDebugString()
        {
            return m_constant;
        }

        /// <summary>
        /// Maps each data-access title type to the instance of the same name by an equality chain;
        /// the order of the tests does not matter because each value matches at most one branch.
        /// </summary>
        public static CrTitleStateType getByType(ITitleState.Type iType)
        {
            if (iType == ITitleState.Type.ANCHOR) { return CrTitleStateType.ANCHOR; }
            else if (iType == ITitleState.Type.ATTRIBUTE) { return CrTitleStateType.ATTRIBUTE; }
            else if (iType == ITitleState.Type.CHAR_HIERARCHY) { return CrTitleStateType.CHAR_HIERARCHY; }
            else if (iType == ITitleState.Type.CHAR_HIERARCHY_ANCHOR) { return CrTitleStateType.CHAR_HIERARCHY_ANCHOR; }
            else if (iType == ITitleState.Type.CHAR_HIERARCHY_ATTRIBUTE_ANCHOR) { return CrTitleStateType.CHAR_HIERARCHY_ATTRIBUTE_ANCHOR; }
            else if (iType == ITitleState.Type.CHAR_HIERARCHY_ATTRIBUTE_PRESENTATION) { return CrTitleStateType.CHAR_HIERARCHY_ATTRIBUTE_PRESENTATION; }
            else if (iType == ITitleState.Type.CHAR_HIERARCHY_PRESENTATION) { return CrTitleStateType.CHAR_HIERARCHY_PRESENTATION; }
            else if (iType == ITitleState.Type.CHARACTERISTIC) { return CrTitleStateType.CHARACTERISTIC; }
            else if (iType == ITitleState.Type.CHARACTERISTIC_ANCHOR) { return CrTitleStateType.CHARACTERISTIC_ANCHOR; }
            else if (iType == ITitleState.Type.CHARACTERISTIC_ATTRIBUTE_ANCHOR) { return CrTitleStateType.CHARACTERISTIC_ATTRIBUTE_ANCHOR; }
            else if (iType == ITitleState.Type.CHARACTERISTIC_ATTRIBUTE_PRESENTATION) { return CrTitleStateType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION; }
            else if (iType == ITitleState.Type.CHARACTERISTIC_PRESENTATION) { return CrTitleStateType.CHARACTERISTIC_PRESENTATION; }
            else if (iType == ITitleState.Type.HIERARCHY) { return CrTitleStateType.HIERARCHY; }
            else if (iType == ITitleState.Type.PRESENTATION) { return CrTitleStateType.PRESENTATION; }
            else if (iType == ITitleState.Type.PRIMARY) { return CrTitleStateType.PRIMARY; }
            else if (iType == ITitleState.Type.SCALING_FACTORS) { return CrTitleStateType.SCALING_FACTORS; }
            else if (iType == ITitleState.Type.UNIVERSAL_HIERARCHY) { return CrTitleStateType.UNIVERSAL_HIERARCHY; }
            else if (iType == ITitleState.Type.UNIVERSAL_HIERARCHY_ANCHOR) { return CrTitleStateType.UNIVERSAL_HIERARCHY_ANCHOR; }
            else if (iType == ITitleState.Type.UNIVERSAL_HIERARCHY_ATTRIBUTE_ANCHOR) { return CrTitleStateType.UNIVERSAL_HIERARCHY_ATTRIBUTE_ANCHOR; }
            else if (iType == ITitleState.Type.UNIVERSAL_HIERARCHY_ATTRIBUTE_PRESENTATION) { return CrTitleStateType.UNIVERSAL_HIERARCHY_ATTRIBUTE_PRESENTATION; }
            else if (iType == ITitleState.Type.UNIVERSAL_HIERARCHY_PRESENTATION) { return CrTitleStateType.UNIVERSAL_HIERARCHY_PRESENTATION; }
            // Any value not matched above yields null, which the conversion constructor stores as
            // the title's type.
            return null;
        }
    }


    /// <summary>
    /// One title in a grid section: its kind, the characteristic, axis, presentation or attribute
    /// it shows, and links to the anchor titles that own its span and its block and subtype ranges.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{_Debug}")]
    public class CrTitleState : ICoDebugSupport
    {
        #region Fields

        /// <summary>
        /// Set by every construction path, from the private constructor or from getByType in the
        /// conversion constructor.
        /// </summary>
        CrTitleStateType mType;

        #region Anchor Titles

        /// <summary>
        /// Stays -1 when no characteristic index is assigned, as for scaling factors titles and
        /// converted titles without a characteristic.
        /// </summary>
        int mCharacteristicIndex = -1;

        /// <summary>
        /// The characteristic, axis, presentation and axis type are not serialized and are null
        /// after deserialization, while the index, attribute name, title and flags survive.
        /// </summary>
        [NonSerialized]
        private IQvCharacteristic mCharacteristic = null;
        /// <summary>
        /// When set, this title passes span increments to it and may not hold a cell instance
        /// itself.
        /// </summary>
        private CrTitleState mSpanAnchor = null;
        /// <summary>
        /// When set, the block start and end indices are read and written on this anchor instead of
        /// on this title.
        /// </summary>
        private CrTitleState mBlockAnchor = null;
        /// <summary>
        /// When set, the subtype start and end indices live on this anchor; attribute presentations
        /// point it at the attribute anchor while the block anchor points at the characteristic or
        /// hierarchy anchor.
        /// </summary>
        private CrTitleState mSubTypeAnchor = null;

        #endregion

        #region Characteristic Anchor Titles

        #region Presentation Titles

        [NonSerialized]
        private IQvAxis mAxis;
        [NonSerialized]
        private Presentation mPresentation;
        /// <summary>
        /// Position in the characteristic's result-set presentations, used by
        /// getPresentationResolved only when mPresentation is null; defaults to 0.
        /// </summary>
        private int mPresentationIndex;

        #endregion

        #endregion

        #region Characteristic Attribute Titles

        /// <summary>
        /// Name looked up on the characteristic by getAttribute; the attribute itself is not
        /// stored.
        /// </summary>
        private string mAttributeName;

        #endregion

        #region Cell Information

        /// <summary>
        /// Cell and span are kept only on titles without a span anchor; setCellInstance starts the
        /// span at 1 and incrementAnchorCellSpan grows it.
        /// </summary>
        private ICrGridCell mCellInstance;
        private int mCellSpan;

        #endregion

        #region General Titles

        /// <summary>
        /// Compared by reference against Axis.ROWS to decide whether the cell's column or row span
        /// grows.
        /// </summary>
        [NonSerialized]
        private dramevel.ip.bi.bics.dataaccess.@base.constants.Axis mAxisType = null;

        #region Block Titles

        private bool mIsFirstElementOfBlock;

        #endregion

        #region Subtype Titles

        private bool mIsFirstElementOfSubtype;

        #endregion

        #endregion

        #region Optimized Titles

        /// <summary>
        /// Flags and title copied from the data-access title or set through the setters below;
        /// unlike the indices they are always held on this title.
        /// </summary>
        private bool mIsFirst;
        private string mTitle;
        private bool mIsLastCharacteristic;
        private bool mIsReadOnlyEnforced;
        /// <summary>
        /// These four indices hold values only on titles with no block or subtype anchor; on other
        /// titles they are left at 0 and the anchor's fields are used instead.
        /// </summary>
        private int mBlockStartIndex;
        private int mBlockEndIndex;
        private int mSubTypeStartIndex;
        private int mSubTypeEndIndex;

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Sets only the kind and axis type; factories fill the rest through object initializers or
        /// direct assignments, which may reach private fields because they run inside the class.
        /// </summary>
        private CrTitleState(CrTitleStateType type, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisType)
        {
            mType = type;
            mAxisType = axisType;
        }

        #region Conversion Constructors

        /// <summary>
        /// Copies every field it can from the data-access title; when a characteristic is present,
        /// its index comes from the characteristic and the axis falls back to the characteristic's
        /// axis if none was given.
        /// </summary>
        public CrTitleState(dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum.ITitleState lBicsTitleState)
        {

            mAttributeName = lBicsTitleState.getAttributeName();
            mAxis = lBicsTitleState.getAxis();
            mAxisType = lBicsTitleState.getAxisType();
            mCharacteristic = lBicsTitleState.getCharacteristic();
            if (mCharacteristic != null)
            {
                mCharacteristicIndex = mCharacteristic.getIndex();
                if (mCharacteristic.getAxis() != null && mAxis == null)
                {
                    mAxis = mCharacteristic.getAxis();
                }
            }
            mIsFirst = lBicsTitleState.isFirst();
            mIsFirstElementOfBlock = lBicsTitleState.isFirstElementOfBlock();
            mIsFirstElementOfSubtype = lBicsTitleState.isFirstElementOfType();
            mIsLastCharacteristic = lBicsTitleState.isLastCharacteristic();
            mIsReadOnlyEnforced = lBicsTitleState.isReadOnlyEnforced();
            mPresentation = lBicsTitleState.getPresentation();
            mPresentationIndex = lBicsTitleState.getPresentationIndex();
            // mBlockAnchor is still null at this point, so the subtype anchor stays null too; a
            // converted title keeps its own block and subtype indices and has no span anchor, so
            // setCellInstance accepts it.
            mSubTypeAnchor = mBlockAnchor;
            mTitle = lBicsTitleState.getTitle();
            // Done last; if getByType returns null the title has no kind, and the type predicates
            // cannot be asked of it.
            mType = CrTitleStateType.getByType(lBicsTitleState.getType());
        }

        #endregion

        #region Scaling Factor Title Constructors

        /// <summary>
        /// Marks the title first overall, first of its block and first of its subtype; it has no
        /// characteristic, so its index stays -1.
        /// </summary>
        public static CrTitleState createScalingFactorsTitle(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisType)
        {
            return new CrTitleState(CrTitleStateType.SCALING_FACTORS, axisType)
            {
                mIsFirst = true,
                mIsFirstElementOfSubtype = true,
                mIsFirstElementOfBlock = true
            };
        }

        #endregion

        #region Characteristic Anchor Title Constructors

        /// <summary>
        /// isHierarchy picks CHHI_ATTR_ANCHOR or CHAR_ATTR_ANCHOR; both are attribute anchors, but
        /// only the second is a characteristic. No anchors are set, so this title owns its span and
        /// index ranges.
        /// </summary>
        public static CrTitleState createCharacteristicAttributeAnchor(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisType, IQvCharacteristic characteristic, int index, string attributeName, bool isHierarchy)
        {
            CrTitleState lTitleState;
            if (isHierarchy)
            {
                lTitleState = new CrTitleState(CrTitleStateType.CHAR_HIERARCHY_ATTRIBUTE_ANCHOR, axisType);
            }
            else
            {
                lTitleState = new CrTitleState(CrTitleStateType.CHARACTERISTIC_ATTRIBUTE_ANCHOR, axisType);
            }
            lTitleState.mCharacteristic = characteristic;
            lTitleState.mCharacteristicIndex = index;
            lTitleState.mAttributeName = attributeName;
            return lTitleState;
        }

        #endregion

        #region Characteristic Attribute Title Constructors

        /// <summary>
        /// The attribute anchor must not be null, as its axis type, characteristic, index and
        /// attribute name are copied. Subtype indices go to the attribute anchor and block indices
        /// to the characteristic anchor, so one characteristic block can hold several attribute
        /// subtypes; a null anchor argument leaves that range or the span on this title.
        /// </summary>
        public static CrTitleState createCharacteristicAttributePresentation(CrTitleState hiddenAttributeAnchor, CrTitleState hiddenCharacteristicAnchor, CrTitleState spanAnchor, Presentation presentation, string title, bool isHierarchy)
        {
            CrTitleState lTitleState;
            if (isHierarchy)
            {
                lTitleState = new CrTitleState(CrTitleStateType.CHAR_HIERARCHY_ATTRIBUTE_PRESENTATION, hiddenAttributeAnchor.getAxisType());
            }
            else
            {
                lTitleState = new CrTitleState(CrTitleStateType.CHARACTERISTIC_ATTRIBUTE_PRESENTATION, hiddenAttributeAnchor.getAxisType());
            }
            lTitleState.mCharacteristic = hiddenAttributeAnchor.getCharacteristic();
            lTitleState.mCharacteristicIndex = hiddenAttributeAnchor.getIndex();
            lTitleState.mSpanAnchor = spanAnchor;
            lTitleState.mAttributeName = hiddenAttributeAnchor.getAttributeName();
            lTitleState.mPresentation = presentation;
            lTitleState.mTitle = title;
            lTitleState.mSubTypeAnchor = hiddenAttributeAnchor;
            lTitleState.mBlockAnchor = hiddenCharacteristicAnchor;
            return lTitleState;
        }

        #endregion

        #region Characteristic Presentation Title Constructors

        /// <summary>
        /// A characteristic anchor has no anchors of its own, so it holds the cell, span and block
        /// and subtype indices that its presentation titles share.
        /// </summary>
        public static CrTitleState createCharacteristicAnchor(dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisType, IQvCharacteristic characteristic, int index)
        {
            return new CrTitleState(CrTitleStateType.CHARACTERISTIC_ANCHOR, axisType)
            {
                mCharacteristic = characteristic,
                mCharacteristicIndex = index
            };
        }

        /// <summary>
        /// mPresentation stays null, so getPresentationResolved looks the presentation up by
        /// presentationIndex; block and subtype both point at the hidden anchor, so the title
        /// shares one range for both.
        /// </summary>
        public static CrTitleState createCharacteristicPresentation(CrTitleState hiddenAnchor, CrTitleState spanAnchor, int presentationIndex)
        {
            var lTitleState = new CrTitleState(CrTitleStateType.CHARACTERISTIC_PRESENTATION, hiddenAnchor.getAxisType())
            {
                mSpanAnchor = spanAnchor,
                mCharacteristic = hiddenAnchor.getCharacteristic(),
                mCharacteristicIndex = hiddenAnchor.getIndex(),
                mPresentationIndex = presentationIndex
            };
            // getTitleText reads the characteristic, so the hidden anchor has to carry one; a
            // structure holding key figures gets an empty title.
            lTitleState.mTitle = getTitleText(lTitleState.mCharacteristic);
            lTitleState.mBlockAnchor = hiddenAnchor;
            lTitleState.mSubTypeAnchor = hiddenAnchor;
            return lTitleState;
        }

        /// <summary>
        /// This overload stores the presentation object and leaves the index at 0;
        /// getPresentationResolved returns the object unless it is null, in which case it falls
        /// back to the first result-set presentation.
        /// </summary>
        public static CrTitleState createCharacteristicPresentation(CrTitleState hiddenAnchor, CrTitleState spanAnchor, Presentation presentation)
        {
            var lTitleState = new CrTitleState(CrTitleStateType.CHARACTERISTIC_PRESENTATION, hiddenAnchor.getAxisType())
            {
                mSpanAnchor = spanAnchor,
                mCharacteristic = hiddenAnchor.getCharacteristic(),
                mCharacteristicIndex = hiddenAnchor.getIndex(),
                mPresentation = presentation
            };
            lTitleState.mTitle = getTitleText(lTitleState.mCharacteristic);
            lTitleState.mBlockAnchor = hiddenAnchor;
            lTitleState.mSubTypeAnchor = hiddenAnchor;
            return lTitleState;
        }

        /// <summary>
        /// Same as the index-based characteristic presentation, but typed CHHI_PRESENT, so
        /// isCharacteristic is false and isCharacteristicHierarchy is true for it.
        /// </summary>
        public static CrTitleState createCharacteristicHierarchyPresentation(CrTitleState hiddenAnchor, CrTitleState spanAnchor, int presentationIndex)
        {
            var lTitleState = new CrTitleState(CrTitleStateType.CHAR_HIERARCHY_PRESENTATION, hiddenAnchor.getAxisType())
            {
                mSpanAnchor = spanAnchor,
                mCharacteristic = hiddenAnchor.getCharacteristic(),
                mCharacteristicIndex = hiddenAnchor.getIndex(),
                mPresentationIndex = presentationIndex,
                mBlockAnchor = hiddenAnchor,
                mSubTypeAnchor = hiddenAnchor
            };
            lTitleState.mTitle = getTitleText(lTitleState.mCharacteristic);
            return lTitleState;
        }

        #endregion

        #region Universal Hierarchy Title Constructors

        /// <summary>
        /// The axis type comes from axis.getAxisName(); when the axis has characteristics the first
        /// one is stored with index 0, otherwise the characteristic stays null and the index -1.
        /// </summary>
        public static CrTitleState createUniversalHierarchyAnchor(IQvAxis axis)
        {
            CrTitleState lTitleState = new CrTitleState(CrTitleStateType.UNIVERSAL_HIERARCHY_ANCHOR, axis.getAxisName());
            lTitleState.mAxis = axis;

            // Without this check, an axis with no characteristics would fail in get(0);
            // getDragDropObject then falls back to the axis's first characteristic or the axis
            // itself.
            if (axis.countCharacteristics() > 0)
            {
                lTitleState.mCharacteristic = (IQvCharacteristic)axis.getCharacteristics().get(0);
                lTitleState.mCharacteristicIndex = 0;
            }

            return lTitleState;
        }

        /// <summary>
        /// Unlike the characteristic presentations this also copies the axis, so getDragDropObject
        /// can fall back to it when the anchor had no characteristic; the title text is passed in
        /// rather than derived.
        /// </summary>
        public static CrTitleState createUniversalHierarchyPresentation(CrTitleState hiddenAnchor, string title, int presentationIndex, CrTitleState spanAnchor)
        {
            return new CrTitleState(CrTitleStateType.UNIVERSAL_HIERARCHY_PRESENTATION, hiddenAnchor.getAxisType())
            {
                mTitle = title,
                mPresentationIndex = presentationIndex,
                mSpanAnchor = spanAnchor,
                mAxis = hiddenAnchor.getAxis(),
                mCharacteristic = hiddenAnchor.getCharacteristic(),
                mCharacteristicIndex = hiddenAnchor.getIndex(),
                mBlockAnchor = hiddenAnchor,
                mSubTypeAnchor = hiddenAnchor
            };
        }

        public static CrTitleState createUniversalHierarchyAttributeAnchor(CrTitleState hiddenAnchor, dramevel.ip.bi.bics.dataaccess.@base.constants.Axis axisType, string attributeName, IQvCharacteristic characteristic, int charIndex)
        {
            // Created with the UNHI_ATTR_ANCHOR type, so isAttribute is true for this title as
            // it holds an attribute name.
            return new CrTitleState(CrTitleStateType.UNIVERSAL_HIERARCHY_ATTRIBUTE_ANCHOR, axisType)
            {
                mAttributeName = attributeName,
                mCharacteristic = characteristic,
                mCharacteristicIndex = charIndex,
            };
        }

        /// <summary>
        /// Block indices go to the hierarchy anchor and subtype indices to the attribute anchor,
        /// matching the split used for characteristic attribute presentations.
        /// </summary>
        public static CrTitleState createUniversalHierarchyAttributePresentation(CrTitleState hiddenAttributeAnchor, CrTitleState hiddenHierarchyAnchor, CrTitleState spanAnchor, int presentationIndex, string title)
        {
            return new CrTitleState(CrTitleStateType.UNIVERSAL_HIERARCHY_ATTRIBUTE_PRESENTATION, hiddenAttributeAnchor.getAxisType())
            {
                mSpanAnchor = spanAnchor,
                mAttributeName = hiddenAttributeAnchor.getAttributeName(),
                mCharacteristic = hiddenAttributeAnchor.getCharacteristic(),
                mCharacteristicIndex = hiddenAttributeAnchor.getIndex(),
                mPresentationIndex = presentationIndex,
                mTitle = title,
                mBlockAnchor = hiddenHierarchyAnchor,
                mSubTypeAnchor = hiddenAttributeAnchor,
            };
        }

        #endregion

        #endregion

        #region Methods

        #region Cell

        /// <summary>
        /// Only titles without a span anchor may hold a cell, otherwise an IllegalArgumentException
        /// is thrown. The span restarts at 1, so the cell must be set before any increments or the
        /// earlier counts are lost.
        /// </summary>
        public void setCellInstance(ICrGridCell cellInstance)
        {
            if (mSpanAnchor != null)
            {
                throw new java.lang.IllegalArgumentException("Not allowed to set the characteristic to a non-characteristic title cell.");
            }
            mCellInstance = cellInstance;
            mCellSpan = 1;
        }

        /// <summary>
        /// Walks up the chain of span anchors to the title that owns the cell and grows its span by
        /// one. Example: an anchor on the rows axis with its cell set and span 1, called by two
        /// presentation titles, sets the cell's column span origin to 2 and then 3.
        /// </summary>
        public void incrementAnchorCellSpan()
        {
            if (mSpanAnchor != null)
            {
                mSpanAnchor.incrementAnchorCellSpan();
            }
            else
            {
                mCellSpan++;
                // Without a cell the count still grows but reaches no cell; a later
                // setCellInstance would reset it to 1.
                if (mCellInstance != null)
                {
                    // The object casts force a reference comparison; the rows axis widens the
                    // column span, and any other axis, including a null axis type, widens the row
                    // span.
                    if ((object)mAxisType == (object)dramevel.ip.bi.bics.dataaccess.@base.constants.Axis.ROWS)
                    {
                        mCellInstance.setColSpanOrigin(mCellSpan, true);
                    }
                    else
                    {
                        mCellInstance.setRowSpanOrigin(mCellSpan, true);
                    }
                }
            }
        }

        #endregion

        #region Presentation

        public Presentation getPresentation()
        {
            return mPresentation;
        }

        /// <summary>
        /// An explicit presentation wins; otherwise the index selects from the characteristic's
        /// result-set presentations. Example: index 2 with two presentations is out of range and
        /// yields null. The lookup reads the characteristic, so it must be present when no
        /// presentation is stored.
        /// </summary>
        public Presentation getPresentationResolved()
        {
            if (mPresentation != null)
            {
                return mPresentation;
            }
            else
            {
                var lResultSetPresentations = getCharacteristic().getResultSetPresentations();
                var lPresentationIndex = getPresentationIndex();
                if (lPresentationIndex < lResultSetPresentations.size())
                {
                    return (Presentation)lResultSetPresentations.get(lPresentationIndex);
                }
            }
            return null;
        }

        public int getPresentationIndex()
        {
            return mPresentationIndex;
        }

        #endregion

        #region Characteristic

        public IQvCharacteristic getCharacteristic()
        {
            return mCharacteristic;
        }

        public IQvAxis getAxis()
        {
            return mAxis;
        }

        public int getIndex()
        {
            return mCharacteristicIndex;
        }

        #endregion

        #region Type

        public CrTitleStateType getTitleStateType()
        {
            return mType;
        }

        #endregion

        #region Attribute

        /// <summary>
        /// Null when either the characteristic or the attribute name is missing, which includes
        /// every deserialized title, since the characteristic is not serialized.
        /// </summary>
        public IQvAttribute getAttribute()
        {
            if (mCharacteristic != null && mAttributeName != null)
            {
                return (IQvAttribute)mCharacteristic.getAttribute(mAttributeName);
            }
            return null;
        }

        public string getAttributeName()
        {
            return mAttributeName;
        }

        #endregion

        #region Drag and Drop

        /// <summary>
        /// Chooses what a drag of this title carries: attribute kinds carry the attribute, which
        /// may be null; primary kinds carry the characteristic, else the axis's first
        /// characteristic, else the axis. All other cases, including a primary title with neither
        /// characteristic nor axis, carry the axis type.
        /// </summary>
        public object getDragDropObject()
        {
            // Attribute kinds are tested first; no kind in this file is both attribute and
            // primary, so the order only matters for the null fallbacks.
            if (mType.isAttribute())
            {
                return getAttribute();
            }
            else if (mType.isPrimary())
            {
                if (mCharacteristic != null)
                {
                    return mCharacteristic;
                }
                else if (mAxis != null)
                {
                    var lCharacteristics = mAxis.getCharacteristics();
                    if (lCharacteristics.size() > 0)
                    {
                        return lCharacteristics.get(0);
                    }
                    else
                    {
                        return mAxis;
                    }
                }
            }
            return mAxisType;
        }

        #endregion

        #region Axis

        public dramevel.ip.bi.bics.dataaccess.@base.constants.Axis getAxisType()
        {
            return mAxisType;
        }

        #endregion

        #region Subtype

        /// <summary>
        /// First-of-subtype and first-of-block flags are stored on this title, not forwarded to
        /// anchors as the indices are.
        /// </summary>
        public bool isFirstElementOfType()
        {
            return mIsFirstElementOfSubtype;
        }

        public void setFirstElementOfType(bool isFirstElement)
        {
            mIsFirstElementOfSubtype = isFirstElement;
        }

        #endregion

        #region Block

        public bool isFirstElementOfBlock()
        {
            return mIsFirstElementOfBlock;
        }

        public void setFirstElementOfBlock(bool isFirstElement)
        {
            mIsFirstElementOfBlock = isFirstElement;
        }

        #endregion

        #region Titles

        public string getTitle()
        {
            return mTitle;
        }

        /// <summary>
        /// Structures containing key figures get an empty title; any other characteristic gives its
        /// own text. A null characteristic is not a structure and reaches getText.
        /// </summary>
        private static string getTitleText(IQvCharacteristic characteristic)
        {
            if (characteristic is dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdStructure metadataStructure && ((dramevel.ip.bi.bics.dataaccess.consumer.metadata.IMdStructure)metadataStructure).containsKeyfigures())
            {
                return "";
            }

            return characteristic.getText();
        }

        #endregion

        #region Merging of TitleStates

        /// <summary>
        /// These flags are plain fields set by the conversion constructor, the scaling factors
        /// factory or the setters, and are never shared through anchors.
        /// </summary>
        public bool isLastCharacteristic()
        {
            return mIsLastCharacteristic;
        }

        public void setIsLastCharacteristic(bool isLastCharacteristic)
        {
            mIsLastCharacteristic = isLastCharacteristic;
        }

        public bool isFirst()
        {
            return mIsFirst;
        }

        public void setIsFirst(bool isFirst)
        {
            mIsFirst = isFirst;
        }

        public bool isReadOnlyEnforced()
        {
            return mIsReadOnlyEnforced;
        }

        public void setReadOnlyEnforced(bool isReadOnlyEnforced)
        {
            mIsReadOnlyEnforced = isReadOnlyEnforced;
        }

        #region Block

        /// <summary>
        /// Follows block anchors until a title without one and reads or writes that title's value.
        /// Example: setBlockStartIndex(4) on a presentation whose block anchor is A stores 4 in A,
        /// and every other title anchored to A then reads 4.
        /// </summary>
        public int getBlockStartIndex()
        {
            if (mBlockAnchor == null)
            {
                return mBlockStartIndex;
            }
            else
            {
                return mBlockAnchor.getBlockStartIndex();
            }
        }

        /// <summary>
        /// Because writes land on the anchor, setting the start index through any title of a block
        /// changes it for all titles of that block.
        /// </summary>
        public void setBlockStartIndex(int iStartIndex)
        {
            if (mBlockAnchor == null)
            {
                mBlockStartIndex = iStartIndex;
            }
            else
            {
                mBlockAnchor.setBlockStartIndex(iStartIndex);
            }
        }

        public int getBlockEndIndex()
        {
            if (mBlockAnchor == null)
            {
                return mBlockEndIndex;
            }
            else
            {
                return mBlockAnchor.getBlockEndIndex();
            }
        }

        public void setBlockEndIndex(int iEndIndex)
        {
            if (mBlockAnchor == null)
            {
                mBlockEndIndex = iEndIndex;
            }
            else
            {
                mBlockAnchor.setBlockEndIndex(iEndIndex);
            }
        }

        #endregion

        #region Subtype

        /// <summary>
        /// Same forwarding as the block indices but through the subtype anchor; for attribute
        /// presentations that is the attribute anchor, giving a range inside the characteristic's
        /// block.
        /// </summary>
        public int getSubTypeStartIndex()
        {
            if (mSubTypeAnchor == null)
            {
                return mSubTypeStartIndex;
            }
            else
            {
                return mSubTypeAnchor.getSubTypeStartIndex();
            }
        }

        public void setSubTypeStartIndex(int iStartIndex)
        {
            if (mSubTypeAnchor == null)
            {
                mSubTypeStartIndex = iStartIndex;
            }
            else
            {
                mSubTypeAnchor.setSubTypeStartIndex(iStartIndex);
            }
        }

        public int getSubTypeEndIndex()
        {
            if (mSubTypeAnchor == null)
            {
                return mSubTypeEndIndex;

            }
            else
            {
                return mSubTypeAnchor.getSubTypeEndIndex();
            }
        }

        /// <summary>
        /// Writes through to the title at the end of the subtype anchor chain, so all titles
        /// sharing that anchor see the new end index.
        /// </summary>
        public void setSubTypeEndIndex(int iEndIndex)
        {
            if (mSubTypeAnchor == null)
            {
                mSubTypeEndIndex = iEndIndex;
            }
            else
            {
                mSubTypeAnchor.setSubTypeEndIndex(iEndIndex);
            }
        }

        #endregion

        #endregion

        #endregion

        #region Properties

        /// <summary>
        /// Debugger label: the type's label, followed by ": " and the characteristic's name when a
        /// characteristic is held.
        /// </summary>
        public string _Debug
        {
            get
            {
                string lDebugOut = mType._Debug;
                if (mCharacteristic != null)
                { lDebugOut = lDebugOut + ": " + mCharacteristic.getName(); }
                return lDebugOut;
            }
        }

        public string GetDebugString()
        {
            return _Debug;
        }

        #endregion

    }

    #endregion


}
