/*
 * Holds the target of a text operation on the table design, built either from line types and line
 * contexts or from a grid cell. The line-based constructor creates one or two CrTdLine objects and
 * stops at the first unsupported one after copying its error. It then checks Supported and
 * resolves the semantic point through GetTdPoint. Supported accepts only a few line-type pairings
 * and copies the errors of lines that fail. The query view and table design manager are not
 * serialized, so after deserialization they are null and Supported returns false.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.consumer.metadata;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.exceptions;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.core.models.tabledesign
{
    [Serializable]
    public class CrTdTextOperationContext : CrTdOperationContext
    {
        #region Members
        private CrTdLine mFirstLine;
        private CrTdLine mSecondLine;
        private CrTdSemanticPoint mTdSemanticPoint;
        private string mText;
        [NonSerialized]
        private IQueryView mQueryView;
        [NonSerialized]
        private ITableDesignManager mTdManager;
        #endregion // Members

        #region Properties
        public CrTdLine FirstLine { get => mFirstLine; set => mFirstLine = value; }
        public CrTdLine SecondLine { get => mSecondLine; set => mSecondLine = value; }
        public CrTdSemanticPoint TdSemanticPoint { get => mTdSemanticPoint; set => mTdSemanticPoint = value; }
        public string Text { get => mText; set => mText = value; }

        public bool Supported
        {
            get
            {
                // Without a table design manager no combination counts as supported. That is the
                // case when no query view was given, or after deserialization.
                if (mTdManager == null)
                {
                    return false;
                }

                // The accepted combinations are: a virtual member line alone; a virtual dimension
                // line alone or paired with a member or hierarchy-node line; or a member line
                // alone whose first member is a structure containing key figures. Any other
                // pairing returns false without recording an error.
                if (FirstLine != null &&
                    FirstLine.SemanticLineType == CrTdLine.LineType.VIRTUALMEMBER &&
                    SecondLine == null)
                {
                    if (!FirstLine.SupportedContext)
                    {
                        CopyLastError(FirstLine);
                    }

                    return FirstLine.SupportedContext;
                }

                if (FirstLine != null &&
                    FirstLine.SemanticLineType == CrTdLine.LineType.VIRTUALDIMENSION &&
                    SecondLine == null)
                {
                    if (!FirstLine.SupportedContext)
                    {
                        CopyLastError(FirstLine);
                    }

                    return FirstLine.SupportedContext;
                }

                if (FirstLine != null &&
                    FirstLine.SemanticLineType == CrTdLine.LineType.VIRTUALDIMENSION &&
                    SecondLine != null &&
                    SecondLine.SemanticLineType == CrTdLine.LineType.MEMBER)
                {
                    if (!FirstLine.SupportedContext)
                    {
                        CopyLastError(FirstLine);
                    }
                    if (!SecondLine.SupportedContext)
                    {
                        CopyLastError(SecondLine);
                    }

                    return FirstLine.SupportedContext && SecondLine.SupportedContext;
                }

                if (FirstLine != null &&
                    FirstLine.SemanticLineType == CrTdLine.LineType.VIRTUALDIMENSION &&
                    SecondLine != null &&
                    SecondLine.SemanticLineType == CrTdLine.LineType.HIERARCHYNODE)
                {
                    if (!FirstLine.SupportedContext)
                    {
                        CopyLastError(FirstLine);
                    }
                    if (!SecondLine.SupportedContext)
                    {
                        CopyLastError(SecondLine);
                    }

                    return FirstLine.SupportedContext && SecondLine.SupportedContext;
                }

                // Only the first member is inspected, so Members must hold at least one entry
                // here. The key-figure test reads the structure member's info object as an
                // IMdStructure.
                if (FirstLine != null &&
                    FirstLine.SemanticLineType == CrTdLine.LineType.MEMBER &&
                    FirstLine.Members[0].BICSMember is IQvStructureMember &&
                    SecondLine == null)
                {
                    if (!FirstLine.SupportedContext)
                    {
                        CopyLastError(FirstLine);
                    }

                    return FirstLine.SupportedContext && ((IMdStructure)((IQvStructureMember)FirstLine.Members[0].BICSMember).getInfoObject()).containsKeyfigures();
                }

                return false;
            }
        }

        /// <summary>
        /// Set only by the grid-cell constructor; it stays null for contexts built from line types.
        /// </summary>
        public ITableDesignPoint TdPoint { get; }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// A null or empty secondLineType means a single-line context, and iSecondLineContext is
        /// then ignored. An unsupported line makes the constructor return early, leaving
        /// TdSemanticPoint null.
        /// </summary>
        public CrTdTextOperationContext(IQueryView iQueryView,
                                        string iText,
                                        string iRuleId,
                                        string iFirstLineType,
                                        string[] iFirstLineContext,
                                        string secondLineType,
                                        string[] iSecondLineContext)
        {
            mQueryView = iQueryView;
            mText = iText;
            if (mQueryView != null)
            {
                mTdManager = mQueryView.getModuleManager().getTableDesignManager();
            }
            RuleId = iRuleId;
            FirstLine = new CrTdLine(iQueryView, iFirstLineType, iFirstLineContext);
            if (!FirstLine.SupportedContext)
            {
                CopyLastError(FirstLine);
                return;
            }
            if (!string.IsNullOrEmpty(secondLineType))
            {
                SecondLine = new CrTdLine(iQueryView, secondLineType, iSecondLineContext);
                if (!SecondLine.SupportedContext)
                {
                    CopyLastError(SecondLine);
                    return;
                }
            }

            // Reached only when every created line is supported. A false result here therefore
            // comes from the pairing or from a missing manager, and it is logged as an invalid
            // parameter.
            if (Supported)
            {
                TdSemanticPoint = GetTdPoint();
            }
            else
            {
                LogError(CrExceptionHelper.ApiErrorNumber.ErrInvalidParam, "Operation context is not supported", null);
            }
        }

        /// <summary>
        /// Requires a non-null query view, since its module manager is read directly. Both the
        /// plain point and the semantic point come from the cell's grid column and row.
        /// </summary>
        public CrTdTextOperationContext(IQueryView iQueryView,
                                        ICrGridCell iGridCell,
                                        string iText)
        {
            mQueryView = iQueryView;
            mText = iText;
            mTdManager = mQueryView.getModuleManager().getTableDesignManager();
            TdPoint = mTdManager.getMatrix().getPoint(iGridCell.GridColumn, iGridCell.GridRow);
            TdSemanticPoint = new CrTdSemanticPoint(mTdManager.getMatrix().getPoint(iGridCell.GridColumn, iGridCell.GridRow, true));
        }
        #endregion Constructor

        #region Private methods
        /// <summary>
        /// With two lines the point is the matrix intersection of their semantic lines; with one
        /// line it is the line's own semantic point. Returns null when either semantic line is
        /// missing or the matrix finds no intersection.
        /// </summary>
        private CrTdSemanticPoint GetTdPoint()
        {
            ITableDesignSemanticPoint point = null;
            ITableDesignSemanticLine primaryLine = FirstLine.SemanticLine;

            if (primaryLine != null)
            {
                if (SecondLine != null)
                {
                    ITableDesignSemanticLine secondaryLine = SecondLine.SemanticLine;

                    if (secondaryLine != null)
                    {
                        point = mTdManager.getMatrix().getPoint(primaryLine, secondaryLine);
                        if (point != null)
                        {
                            return new CrTdSemanticPoint(point);
                        }
                    }
                }
                else
                {
                    return FirstLine.GetSemanticPoint();
                }
            }

            return null;
        }
        #endregion Private methods
    }
}
