using System;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using CrExceptionHelper = dramevel.ip.bi.pioneer.core.exceptions.CrExceptionHelper;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    /// <summary>
    /// Describes one request context for any add-row-rule sub-operations; including position and anchor to which to position
    /// </summary>
    [Serializable]
    public class CrTdLineOperationContext : CrTdOperationContext
    {
        /// <summary>
        /// Name prefix for newly created add-row-rules
        /// </summary>
        public const String RULE_PREFIX = "NewLine_";

        /// <summary>
        ///  Supported types and meanings of insert-positions
        /// </summary>
        public enum LinePosition
        {
             After, Before, BelowHeader, BesideHeader
        }

        /// <summary>
        /// Supported types and meanings of anchor-positions
        /// </summary>
        public enum PositionAnchor
        {
            Dimension, DimensionResult, DimensionMember, HierarchyNode, DimensionGroup, Tuple
        }

        private LinePosition mInsertPosition;
        private CrTdLine mTdAnchorLine = null;
        private IQvCharacteristic mQvCharacteristic;
        private PositionAnchor mPositionAnchor;

        /// <summary>
        /// Getter for private field mPositionAnchor
        /// </summary>
        public PositionAnchor PositionBy
        {
            get { return mPositionAnchor; }
            private set { mPositionAnchor = value; }
        }

        /// <summary>
        /// Getter for private field mTdAnchorLine
        /// </summary>
        public CrTdLine TdAnchorLine
        {
            get { return mTdAnchorLine; }
            private set { mTdAnchorLine = value; }
        }

        /// <summary>
        /// Getter for private field mQvCharacteristic
        /// </summary>
        public IQvCharacteristic QvCharacteristic
        {
            get { return mQvCharacteristic; }
            private set { mQvCharacteristic = value; }
        }

        /// <summary>
        /// Getter for private field mInsertPosition
        /// </summary>
        public LinePosition InsertPosition
        {
            get { return mInsertPosition; }
            private set { mInsertPosition = value; }
        }

        /// <summary>
        /// Construct an instance from all required parameters
        /// </summary>
        /// <param name="iInsertPosition">position for add-row-rule</param>
        public CrTdLineOperationContext(LinePosition iInsertPosition)
        {
            this.InsertPosition = iInsertPosition;
        }

        /// <summary>
        /// Construct an instance with an anchor given as a table-design-line
        /// </summary>
        /// <param name="iInsertPosition">position for add-row-rule</param>
        /// <param name="iTdSemanticLine">table-design-line as position anchor</param>
        public CrTdLineOperationContext(LinePosition iInsertPosition, ITableDesignSemanticLine iTdSemanticLine)
        {
            this.InsertPosition = iInsertPosition;
            this.mTdAnchorLine = new CrTdLine(iTdSemanticLine);
        }

        /// <summary>
        /// Construct an instance with a dimension group as anchor
        /// </summary>
        /// <param name="iInsertPosition">position for add-row-rule</param>
        /// <param name="iQvCharacteristic">dimension used as anchor</param>
        /// <param name="iPositionBy">kind of anchor</param>
        public CrTdLineOperationContext(LinePosition iInsertPosition, IQvCharacteristic iQvCharacteristic, PositionAnchor iPositionBy)
        {
            InsertPosition = iInsertPosition;
            mQvCharacteristic = iQvCharacteristic;
            PositionBy = iPositionBy;
        }

        /// <summary>
        /// Construct an instance without any further parameter, construction and insertion position need to be set
        /// seperately
        /// </summary>
        public CrTdLineOperationContext()
        {
        }

        /// <summary>
        /// Identify position and anchor through parameter settings 
        /// </summary>
        /// <param name="iQueryView">query view the rule belongs to</param>
        /// <param name="iRuleName">name of the rule, a free name is generated if empty</param>
        /// <param name="iPosition">insert position</param>
        /// <param name="iPositionBy">kind of anchor</param>
        /// <param name="iDimensionKey">dimension key of the anchor</param>
        /// <param name="iMemberKey">member key of the anchor</param>
        /// <param name="iNodeType">node type of a hierarchy node anchor</param>
        /// <param name="iTupleMembers">members of a tuple anchor</param>
        /// <returns>true if position and anchor could be identified</returns>
        public Boolean InitFromInputParameters(IQueryView iQueryView, String iRuleName, String iPosition, String iPositionBy,
            String iDimensionKey, String iMemberKey, String iNodeType, String[] iTupleMembers)
        {
            // The rule name is settled before the position is parsed, so RuleId is already set
            // even when a later check returns false.
            ITableDesignManager td = ((IModuleManager) iQueryView.getModuleManager()).getTableDesignManager();
            if (String.IsNullOrEmpty(iRuleName))
            {
                // An empty or null name is never rejected; a free name with the NewLine_ prefix is
                // generated instead.
                iRuleName = CrTdOperationManager.GetNextFreeRuleName(td, RULE_PREFIX);
            }
            else if (td.getOperations().isOperationNameAssigned(iRuleName))
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "RuleName", iRuleName);
                return false;
            }
            RuleId = iRuleName;
            // positioning
            try
            {
                // Parsing ignores case, so "after" and "AFTER" both give After. A null position
                // raises ArgumentNullException and an unknown name raises ArgumentException, and
                // each is logged under its own error number.
                this.InsertPosition = (LinePosition) Enum.Parse(typeof (LinePosition), iPosition, true);
            }
            catch (ArgumentNullException)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "Position");
                return false;
            }
            catch (ArgumentException)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Position", iPosition);
                return false;
            }
            // Header positions return before PositionBy is parsed, so iPositionBy may be null or
            // invalid here, and the anchor fields keep whatever values they held before.
            if (this.InsertPosition == LinePosition.BelowHeader || this.InsertPosition == LinePosition.BesideHeader)
            {
                // instead of a distinction by position anchor, in this case header is anchoring
                // context do not need to be retrieved
                return true;
            }
            try
            {
                // Same case-insensitive parse as the position; a missing anchor kind and an
                // unknown one are logged as different errors.
                this.PositionBy = (PositionAnchor) Enum.Parse(typeof (PositionAnchor), iPositionBy, true);
            }
            catch (ArgumentNullException)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrMissingParam, "PositionBy");
                return false;
            }
            catch (ArgumentException)
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "PositionBy", iPositionBy);
                return false;
            }
            // Both anchors are cleared first so that one from an earlier call cannot make the
            // result true; after the switch at most one of them is set.
            this.mTdAnchorLine = null;
            this.mQvCharacteristic = null;
            switch (this.PositionBy)
            {
                case PositionAnchor.Dimension:
                    this.mTdAnchorLine = new CrTdLine(iQueryView, CrTdLine.LineType.DIMENSION.ToString(), new[] { iDimensionKey });
                    break;
                case PositionAnchor.DimensionResult:
                    this.mTdAnchorLine = new CrTdLine(iQueryView, CrTdLine.LineType.RESULTMEMBER.ToString(), new[] { iDimensionKey });
                    break;
                case PositionAnchor.DimensionMember:
                    // Member anchors join the keys with ';', for example dimension "D1" and member
                    // "M1" give "D1;M1".
                    this.mTdAnchorLine = new CrTdLine(iQueryView, CrTdLine.LineType.MEMBER.ToString(), new[] { iDimensionKey + ";" + iMemberKey });
                    break;
                case PositionAnchor.HierarchyNode:
                    // Hierarchy nodes append the node type as a third ';'-separated part, for
                    // example "D1;M1;T".
                    this.mTdAnchorLine = new CrTdLine(iQueryView, CrTdLine.LineType.HIERARCHYNODE.ToString(), new[] { iDimensionKey + ";" + iMemberKey + ";" + iNodeType });
                    break;
                case PositionAnchor.DimensionGroup:
                    // A dimension group anchors on the characteristic instead of a line, so
                    // mTdAnchorLine stays null for this case.
                    this.mQvCharacteristic = iQueryView.getCharacteristic(iDimensionKey);
                    break;
                case PositionAnchor.Tuple:
                    this.mTdAnchorLine = new CrTdLine(iQueryView, CrTdLine.LineType.TUPLE.ToString(), iTupleMembers);
                    break;
            }
            // A line that was built but is not supported passes its error on to this context, so
            // the caller can read why false was returned.
            if (this.mTdAnchorLine != null && !this.mTdAnchorLine.SupportedContext)
            {
                this.CopyLastError(this.mTdAnchorLine);
            }
            // A characteristic counts as success only when getCharacteristic returned a non-null
            // value.
            if ((this.mTdAnchorLine != null && this.mTdAnchorLine.SupportedContext) || (this.mQvCharacteristic != null))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Supported tests are for header and anchor support together
        /// </summary>
        /// <returns>true if a line can be inserted with this context</returns>
        public Boolean IsSupported()
        {

            // This is the later check on the context. Header positions pass without an anchor, and
            // every other position needs an anchor that exists, is supported, and whose semantic
            // line allows lines to be added.
            switch (this.InsertPosition)
            {
                case LinePosition.BelowHeader:
                case LinePosition.BesideHeader:
                    // no anchor positioning - no restriction, can be inserted
                    return true;
                default:
                    // A dimension-group anchor only needs the characteristic; it has no line to
                    // test.
                    if (this.PositionBy == PositionAnchor.DimensionGroup)
                    {
                        return this.mQvCharacteristic != null;
                    }
                    if (this.mTdAnchorLine == null || !this.mTdAnchorLine.SupportedContext ||
                        this.mTdAnchorLine.SemanticLine == null ||
                        !this.mTdAnchorLine.SemanticLine.allowsAddingLines())
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }
    }
}
