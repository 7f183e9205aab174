/*
 * A header cell of the grid that holds the query view and result set context of one header
 * position: its characteristic or attribute member, the tuple and tuple element with their
 * indices, hierarchy level and alignment, and drill state. Cells are built through static
 * factories that pass a cell type to the protected constructor, filled through plain properties,
 * and returned to defaults by reset. For table design, InitTdCellType reads the points at the
 * cell's grid column and row and classifies the cell, using positionedNextToAnchor to test whether
 * every real line before it on its axis holds a member.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.sectionI;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIII
{
    /// <summary>
    /// Header cells: 
    /// They represent the lowest level in header hierarchies,
    ///	even if they contain hierarchical content in their displ.
    ///	attributes these will be shown by an indentation
    /// </summary>
    [Serializable]
    public class CrHeaderCell2 : CrGridCell2, ICrHeaderCell
    {
        private CrTitleState mTitleState;
        private CrHeaderState mHeaderState;
        private CrParallelSpan mParallelSpan;

        /// <summary>
        /// The query view and result set references marked NonSerialized are left out of
        /// serialization, so a deserialized cell has them null until they are set again.
        /// </summary>
        [NonSerialized]
        private IQvCharacteristicMember mCharacteristicMember;

        [NonSerialized]
        private IQvAttributeMember mAttributeMember;
        /// <summary>
        /// CrHeaderCellFactory2 sets IsHierarchyCell from the title state and gives hierarchy cells
        /// level 1; reset sets the level to -1 and clears the alignment.
        /// </summary>
        private bool mIsHierarchyCell;
        private int mHierarchyLevel;
        private Alignment mHierarchyAlignment;

        [NonSerialized]
        private IRsAxis mRsAxis;
        /// <summary>
        /// Two drill states are kept side by side, the Hierarchy.DrillState value and the generic
        /// CrGenericDrillState; reset sets the generic one to LEAF.
        /// </summary>
        private Hierarchy.DrillState mBicsDrillState;
        private CrGenericDrillState mDrillState;

        [NonSerialized]
        private IRsAxisTuple mTuple;

        [NonSerialized]
        private IRsAxisTupleElement mTupleElement;
        private int mTupleIndex;
        private int mTupleElementIndex;
        private bool mHasDataInputContent;
        private bool mIsNewLineCell;

        /// <summary>
        /// Builds a plain header cell of type HEADER; subclasses such as the scaling cell call the
        /// protected constructor with their own type.
        /// </summary>
        public static CrHeaderCell2 CreateHeaderCell(ICrGrid iGrid)
        {
            return new CrHeaderCell2(iGrid, CrGridCellType.HEADER);
        }

        /// <summary>
        /// Every header cell starts with the HEADER semantic style and an UNSPECIFIED value type;
        /// IsTotal becomes true only once the style is changed to TOTAL.
        /// </summary>
        protected CrHeaderCell2(ICrGrid iGrid, CrGridCellType type)
            : base(iGrid, type)
        {
            SemanticStyle = CrGenericSemanticCellStyle.HEADER;
            ValueType = CrValueType.UNSPECIFIED;
        }

        /// <summary>
        /// After the base reset, members, axis, tuple data and presentation become null, the
        /// hierarchy level and both tuple indices become -1, the value type UNSPECIFIED and the
        /// drill state LEAF.
        /// </summary>
        public override void reset()
        {
            base.reset();
            TitleState = null;
            HeaderState = null;
            ParallelSpan = null;
            CharacteristicMember = null;
            AttributeMember = null;
            IsHierarchyCell = false;
            HierarchyAlignment = null;
            RsAxis = null;
            Presentation = null;
            HierarchyLevel = -1;
            ValueType = CrValueType.UNSPECIFIED;
            mTuple = null;
            mTupleElement = null;
            mTupleIndex = -1;
            mTupleElementIndex = -1;
            DrillState = CrGenericDrillState.LEAF;
        }

        public CrTitleState TitleState
        {
            get { return mTitleState; }
            set { mTitleState = value; }
        }

        public ICrSectionIMomentum Momentum { get; set; }

        public CrHeaderState HeaderState 
        {
            get { return mHeaderState; }
            set { mHeaderState = value; }  
        }

        public CrParallelSpan ParallelSpan
        {
            get { return mParallelSpan; }
            set { mParallelSpan = value; }
        }

        public IQvCharacteristicMember CharacteristicMember
        {
            get { return mCharacteristicMember; }
            set { mCharacteristicMember = value; }
        }

        public IQvAttributeMember AttributeMember
        {
            get { return mAttributeMember; }
            set { mAttributeMember = value; }
        }

        public bool IsHierarchyCell
        {
            get { return mIsHierarchyCell; }
            set { mIsHierarchyCell = value; }
        }

        public int HierarchyLevel
        {
            get { return mHierarchyLevel; }
            set { mHierarchyLevel = value; }
        }

        public Alignment HierarchyAlignment
        {
            get { return mHierarchyAlignment; }
            set { mHierarchyAlignment = value; }
        }


        public IRsAxis RsAxis
        {
            get
            {
                return mRsAxis;
            }
            set
            {
                mRsAxis = value;
            }
        }

        public Hierarchy.DrillState BicsDrillState
        {
            get { return mBicsDrillState; }
            set { mBicsDrillState = value; }
        }

        public CrGenericDrillState DrillState
        {
            get { return mDrillState; }
            set { mDrillState = value; }
        }

        public IRsAxisTuple Tuple
        {
            get
            {
                return mTuple;
            }
            set
            {
                mTuple = value;
            }
        }

        public IRsAxisTupleElement TupleElement
        {
            get
            {
                return mTupleElement;
            }
            set
            {
                mTupleElement = value;
            }
        }

        public int TupleIndex
        {
            get
            {
                return mTupleIndex;
            }
            set
            {
                mTupleIndex = value;
            }
        }

        public int TupleElementIndex
        {
            get
            {
                return mTupleElementIndex;
            }
            set
            {
                mTupleElementIndex = value;
            }
        }

        /// <summary>
        /// Derived from SemanticStyle rather than stored, so a cell counts as a total exactly while
        /// its style equals TOTAL; InitTdCellType uses it to choose RESULT_MEMBER over MEMBER.
        /// </summary>
        public bool IsTotal
        {
            get
            {
                return SemanticStyle.Equals(CrGenericSemanticCellStyle.TOTAL);
            }
        }

        public bool HasDataInputContent
        {
            get { return mHasDataInputContent; }
            set { mHasDataInputContent = value; }
        }

        public bool IsNewLineCell
        {
            get { return mIsNewLineCell; }
            set { mIsNewLineCell = value; }
        }

        #region Table design interface methods

        /// <summary>
        /// Determine the type of this cell
        /// </summary>
        protected override void InitTdCellType()
        {
            // Classification runs only while the type is still UNKNOWN, so a chosen type is kept;
            // paths that assign nothing leave it UNKNOWN and the next call tries again.
            if (mTdCellType == CrTdCellType.UNKNOWN)
            {
                // The address manager maps the cell's column and row to a point with a primary and
                // a secondary line, each tied to an axis.
                var wPoint = Grid.GetTableDesignManager().getAddressManager().getPoint(GridColumn, GridRow);

                // A virtual primary line is examined first; the secondary line is checked only
                // when the primary is not virtual, and the characteristic member only when neither
                // is.
                if (IsVirtualAxisLine(wPoint.getPrimaryLine().getAxis()))
                {
                    var wType = wPoint.getPrimaryLine().getLineAddressType();
                    if (wType == TdLineAddressType.TUPLE_ELEMENT_VIRTUAL || wType == TdLineAddressType.TUPLE_LINE_VIRTUAL)
                    {
                        // A virtual tuple line or element becomes an anchor only if all real lines
                        // before it hold real members: a tuple line gives VIRTUAL_TUPLE_ANCHOR, an
                        // element VIRTUAL_MEMBER_ANCHOR.
                        if (positionedNextToAnchor(wPoint.getPrimaryLine().getAxis()))
                        {
                            if (wType == TdLineAddressType.TUPLE_LINE_VIRTUAL)
                            {
                                mTdCellType = CrTdCellType.VIRTUAL_TUPLE_ANCHOR;
                            }
                            else
                            {
                                mTdCellType = CrTdCellType.VIRTUAL_MEMBER_ANCHOR;
                            }
                        }
                        else
                        {
                            mTdCellType = CrTdCellType.VIRTUAL_MEMBER;
                        }
                    }
                    else if (wType == TdLineAddressType.HEADERLINE_VIRTUAL)
                    {
                        mTdCellType = CrTdCellType.VIRTUAL_HEADER;
                    }
                    else if (wType == TdLineAddressType.TUPLE_ELEMENT)
                    {
                        mTdCellType = CrTdCellType.VIRTUAL_MEMBER;
                    }
                    else if (wType == TdLineAddressType.GROUP_LINE_VIRTUAL)
                    {
                        if (positionedNextToAnchor(wPoint.getPrimaryLine().getAxis()))
                        {
                            // For a virtual group line next to the anchor, the line context's
                            // elements are scanned for an add-line operation; position AFTER
                            // yields the last-member anchor and BEFORE the first-member anchor.
                            var wIterator = wPoint.getPrimaryLine().getContext().getContextElements().iterator();
                            while (wIterator.hasNext())
                            {
                                var wElement = wIterator.next() as TdContextElement;
                                if (wElement.getContextType() == TdContextType.ADD_LINE_OPERATION)
                                {
                                    if (wElement.getLineOperation().getValue() ==
                                        TdPosition.AFTER)
                                    {
                                        mTdCellType = CrTdCellType.VIRTUAL_LAST_MEMBER_ANCHOR;
                                    }

                                    else if (wElement.getLineOperation().getValue() == TdPosition.BEFORE)
                                    {
                                        mTdCellType = CrTdCellType.VIRTUAL_FIRST_MEMBER_ANCHOR;
                                    }
                                    // Only the first add-line operation counts; if its position is
                                    // neither value, or no such element exists, the type stays
                                    // UNKNOWN.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            mTdCellType = CrTdCellType.VIRTUAL_MEMBER;
                        }
                    }
                }
                else if (IsVirtualAxisLine(wPoint.getSecondaryLine().getAxis()))
                {
                    // This check reads the point from the table design matrix rather than the
                    // address manager; only a CHARACTERISTIC_VIRTUAL secondary line makes the cell
                    // a virtual attribute.
                    if (Grid.GetTableDesignManager().getMatrix().getPoint(GridColumn, GridRow).getSecondaryLine().
                        getLineAddressType() == TdLineAddressType.CHARACTERISTIC_VIRTUAL)
                    {
                        mTdCellType = CrTdCellType.VIRTUAL_ATTRIBUTE;
                    }
                }
                else if (CharacteristicMember != null)
                {
                    if (IsTotal)
                    {
                        mTdCellType = CrTdCellType.RESULT_MEMBER;
                    }
                    else
                    {
                        mTdCellType = CrTdCellType.MEMBER;
                    }
                }
            }
        }

        /// <summary>
        /// Virtual attribute cells report the operation manager's UI string for the address point's
        /// context; all other cells use the base text.
        /// </summary>
        public override string GetContextInfo(bool iIsTwin)
        {
            if (TdCellType == CrTdCellType.VIRTUAL_ATTRIBUTE)
            {
                return CrTdOperationManager.GetUiContextString(Grid.GetTableDesignManager().
                    getAddressManager().getPoint(GridColumn, GridRow).getContext());
            }
            else
            {
                return base.GetContextInfo(iIsTwin);
            }
        }

        /// <summary>
        /// Walks from the cell back toward index 0 along its own axis, skipping virtual lines, and
        /// returns false at the first real line whose base cell yields no member or a virtual
        /// characteristic member. It returns true when all earlier real lines carry members, and
        /// also when nothing lies before the cell.
        /// </summary>
        private bool positionedNextToAnchor(TdAxis axis)
        {
            var wOppositAxis = axis == TdAxis.COLUMNS ? TdAxis.ROWS : TdAxis.COLUMNS;
            var wMatrix     = Grid.GetTableDesignManager().getMatrix();

            // On the rows axis the walk moves left through the columns of the cell's row, on the
            // columns axis up through the rows of its column; a rows-axis cell at column 3 checks
            // columns 2, 1 and 0 in that order.
            for (var i = axis == TdAxis.ROWS ? GridColumn - 1 : GridRow - 1;
                i >= 0; i--)
            {
                var wRowIndex    = axis == TdAxis.ROWS ? GridRow : i;
                var wColIndex    = axis == TdAxis.COLUMNS ? GridColumn : i;
                var wMember      = CrTdOperationManager.GetMember(wMatrix.getPoint(wColIndex, wRowIndex).getBaseCell());

                // because virtual lines can have a base cell which would mean that a 
                // member would be instantiated similar to a real member, we must check
                // weather a line is virtual first
                if (!wMatrix.getLine(wOppositAxis, i).isVirtual())
                {
                    if (wMember == null || wMember is IQvCharacteristicMemberVirtual)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion
    }
}
