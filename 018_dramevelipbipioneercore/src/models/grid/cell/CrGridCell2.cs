using System;
using System.Collections.Generic;
using java.util;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.bics.dataaccess.@base;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.models;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.common.utils.debug;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models.exceptions;
using dramevel.ip.bi.pioneer.core.models.grid.cell;
using dramevel.ip.bi.pioneer.core.models.grid.matrix;
using dramevel.ip.bi.pioneer.core.models.tabledesign;
using dramevel.ip.bi.pioneer.core.utils;
using Exception = System.Exception;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    /// <summary>
    /// Cell in CrGrid
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("{_Debug}")]
    public class CrGridCell2 : ICrGridCell, ICoDebugSupport, ICoModel, ICoModelPasteable
    {
        #region Fields

        protected CrTdCellType mTdCellType = CrTdCellType.UNKNOWN;

        private Boolean mIsPivoted;

        private Boolean mIsEmphasized;
        private Boolean mHasInvalidValue;

        [NonSerialized]
        private Axis mAxis;

        private int mRowSpan;
        private int mColSpan;

        private Boolean _isColumnSpanSpanAnchor; //indicates wether its the upper left cell in a draw class
        private Boolean _isRowSpanSpanAnchor; // indicates wether its the upper left cell in a draw class

        private CrSpanState mColSpanState;
        private CrSpanState mRowSpanState;

        private CrGridCellType mCellType;

        private CrValueType mValueType;

        [NonSerialized]
        private Presentation mPresentation;

        [NonSerialized]
        private String mComment;

        [NonSerialized]
        private String mStyleClassCustom;

        [NonSerialized]
        private String mFormula;

        [NonSerialized]
        private IDocumentsEnabled mDocumentsEnabled;

        private Boolean mHasDocumentSymbolContent;
        private CrGenericSemanticCellStyle mSemanticStyle;
        private ICrGridCell mColSpanStartCell;
        private ICrGridCell mRowSpanStartCell;
        private CrGenericHierarchyType mHierarchyType;

        [NonSerialized]
        private IQvThreshold mAlertThresholdBackground;

        [NonSerialized]
        private IQvThreshold mAlertThresholdDefaultVisualisation;

        [NonSerialized]
        private IQvThreshold mAlertThresholdFont;

        [NonSerialized]
        private IQvThreshold mAlertThresholdIcon;

        [NonSerialized]
        private IQvCharacteristic mCharacteristic;

        [NonSerialized]
        private IQvAttribute mAttribute;

        private CrGenericSortDirection mSortDirection;

        private Boolean mIsTextWrapped;

        #endregion Fields

        #region Properties

        #region CellInhalt

        /// <summary>
        /// Crosstable Pioneer Version of CrCommand
        /// </summary>
        public Boolean IsPivoted
        {
            get { return mIsPivoted; }
            set { mIsPivoted = value; }
        }

        /// <summary>
        /// Crosstable Pioneer Version of CrCommand
        /// </summary>
        public IQvThreshold AlertThresholdDefaultVisualisation
        {
            get { return mAlertThresholdDefaultVisualisation; }
            set { mAlertThresholdDefaultVisualisation = value; }
        }

        /// <summary>
        /// Crosstable Pioneer Version of CrCommand
        /// </summary>
        public IQvThreshold AlertThresholdBackground
        {
            get { return mAlertThresholdBackground; }
            set { mAlertThresholdBackground = value; }
        }

        /// <summary>
        /// Crosstable Pioneer Version of CrCommand
        /// </summary>
        public IQvThreshold AlertThresholdFont
        {
            get { return mAlertThresholdFont; }
            set { mAlertThresholdFont = value; }
        }

        /// <summary>
        /// Crosstable Pioneer Version of CrCommand
        /// </summary>
        public IQvThreshold AlertThresholdIcon
        {
            get { return mAlertThresholdIcon; }
            set { mAlertThresholdIcon = value; }
        }

        #endregion CellInhalt

        #region CellProperties

        /// <summary>
        /// Variant behaviour (Scheme or Visualisation)
        /// </summary>
        public Presentation Presentation
        {
            get { return mPresentation; }
            set { mPresentation = value; }
        }

        /// <summary>
        /// Comment
        /// </summary>
        public String Comment
        {
            get { return mComment; }
            set { mComment = value; }
        }

        /// <summary>
        /// Formula
        /// </summary>
        public String Formula
        {
            get { return mFormula; }
            set { mFormula = value; }
        }

        /// <summary>
        /// Flag to indicate whether the cell has an invalid value coming from the backend
        /// </summary>
        public Boolean HasInvalidValue
        {
            get { return mHasInvalidValue; }
            set { mHasInvalidValue = value; }
        }

        /// <summary>
        /// The axis this cell belongs to. For today we may have the three known axes "rows" (legacy), "columns" (legacy) and  "freecells" (new)
        /// </summary>
        public Axis AxisName
        {
            get { return mAxis; }
            set { mAxis = value; }
        }

        /// <summary>
        /// Attribute-Value
        /// </summary>
        public IQvAttribute Attribute
        {
            get { return mAttribute; }
            set { mAttribute = value; }
        }

        /// <summary>
        /// Grid Info
        /// </summary>
        public int RowSpan
        {
            get { return mRowSpan; }
            set { mRowSpan = value; }
        }

        /// <summary>
        /// Grid Info
        /// </summary>
        public int ColSpan
        {
            get { return mColSpan; }
            set { mColSpan = value; }
        }

        /// <summary>
        /// Grid Info: True if the cell is the leftmost cell in a colspan. It is allowed that multiple cells are true, e.g. in hierarchy lines
        /// </summary>
        public Boolean IsColumnSpanAnchor
        {
            get { return _isColumnSpanSpanAnchor; }
            set { _isColumnSpanSpanAnchor = value; }
        }

        /// <summary>
        /// Grid Info: True if the cell is the uppermost cell in a rowspan. It is allowed that multiple cells are true, e.g. in hierarchy lines
        /// </summary>
        public Boolean IsRowSpanAnchor
        {
            get { return _isRowSpanSpanAnchor; }
            set { _isRowSpanSpanAnchor = value; }
        }

        /// <summary>
        /// Gridinfo, used for traverse over cols
        /// </summary>
        public CrSpanState ColSpanState
        {
            get { return mColSpanState; }
            set { mColSpanState = value; }
        }

        /// <summary>
        /// Gridinfo, used for traverse over rows
        /// </summary>
        public CrSpanState RowSpanState
        {
            get { return mRowSpanState; }
            set { mRowSpanState = value; }
        }

        /// <summary>
        /// Gridinfo why has a cell a type?
        /// </summary>
        public CrGridCellType CellType
        {
            get { return mCellType; }
            set { mCellType = value; }
        }

        /// <summary>
        /// What type has the value recieved from the backend
        /// </summary>
        public virtual CrValueType ValueType
        {
            get { return mValueType; }
            set { mValueType = value; }
        }

        /// <summary>
        /// Marked for empty fill cells
        /// </summary>
        public Boolean IsFillCell
        {
            get { return _mIsFillCell; }
            set { _mIsFillCell = value; }
        }

        public Boolean CellBelongsToNewLine()
        {
            // Line width style is not applicable for new lines
            if (Grid.AxisSharingDisableNewLines)
                return false;
            int lNoOfNewLines = Grid.NoOfNewLines;
            int lRowsCount = Grid.getRowsCount();
            int lGridRow = GridRow;
            if (lGridRow < 0)
            {
                throw new System.ArgumentException(String.Format("GridRow must be non negative but is {0}", lGridRow));
            }
            // Both bounds are checked before the new-line test, so an out-of-range row throws
            // rather than being counted as a new line; with the new-lines service active, the new
            // lines lie past the row count and have no upper bound here.
            if (lGridRow >= lRowsCount && !CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid))
            {
                throw new System.ArgumentException(String.Format("GridRow must not exceed total number of lines but is {0}", lGridRow));
            }
            // new new lines
            return CrNewLinesCheckService.IsNewLinesCheckServiceSupportedAndActive(Grid) ? lGridRow >= lRowsCount :
                                    //old new lines
                                    lGridRow >= (lRowsCount - lNoOfNewLines);
        }

        /// <summary>
        /// Generic Value Type for HeaderCells (does this value belong to a characteristic?)
        /// </summary>
        public virtual IQvCharacteristic Characteristic
        {
            get { return mCharacteristic; }
            set { mCharacteristic = value; }
        }

        /// <summary>
        /// We need this for the scheme. The scheme decides not to emphasize results rows if there are hierarchies
        /// and the values are plaind.
        /// </summary>
        public Boolean IsEmphasized
        {
            get { return mIsEmphasized; }
            set { mIsEmphasized = value; }
        }

        /// <summary>
        /// For DocumentNavigation
        /// </summary>
        public IDocumentsEnabled DocumentsEnabled
        {
            get { return mDocumentsEnabled; }
            set { mDocumentsEnabled = value; }
        }

        /// <summary>
        /// Indicates wether a cell has a document symbol to render
        /// </summary>
        public Boolean HasDocumentSymbolContent
        {
            get { return mHasDocumentSymbolContent; }
            set { mHasDocumentSymbolContent = value; }
        }

        /// <summary>
        /// Semantic Style. Set by Consumers
        /// </summary>
        public CrGenericSemanticCellStyle SemanticStyle
        {
            get { return mSemanticStyle; }
            set { mSemanticStyle = value; }
        }

        /// <summary>
        /// Colspan Starting Cell
        /// </summary>
        public ICrGridCell ColSpanStartCell
        {
            get { return mColSpanStartCell; }
            set { mColSpanStartCell = value; }
        }

        /// <summary>
        /// Rowspan Starting Cell
        /// </summary>
        public ICrGridCell RowSpanStartCell
        {
            get { return mRowSpanStartCell; }
            set { mRowSpanStartCell = value; }
        }

        /// <summary>
        /// Is it a collapsed or expanded hierarchie cell
        /// </summary>
        public CrGenericHierarchyType HierarchyType
        {
            get { return mHierarchyType; }
            set { mHierarchyType = value; }
        }

        /// <summary>
        /// What Sortstate has the cell
        /// </summary>
        public CrGenericSortDirection SortDirection
        {
            get { return mSortDirection; }
            set { mSortDirection = value; }
        }

        /// <summary>
        /// Alignement in the Y axis
        /// </summary>
        public CrGenericAlignment VerticalAlignment
        {
            get { return mVerticalAlignment; }
            set { mVerticalAlignment = value; }
        }

        /// <summary>
        /// Alignment in the X axis
        /// </summary>
        public CrGenericAlignment HorizontalAlignment
        {
            get { return mHorizontalAlignment; }
            set { mHorizontalAlignment = value; }
        }

        /// <summary>
        /// Formatted Text to display
        /// </summary>
        public String Text
        {
            get { return mText; }
            set { mText = value; }
        }

        /// <summary>
        /// Text is wrapped
        /// </summary>
        public Boolean IsTextWrapped
        {
            get { return mIsTextWrapped; }
            set { mIsTextWrapped = value; }
        }

        #endregion CellProperties

        #region Grid

        /// <summary>
        /// Reference to parent
        /// </summary>
        public ICrGrid Grid
        {
            get { return mGrid; }
            set { mGrid = value; }
        }

        /// <summary>
        /// Key
        /// </summary>
        public CoPropertyString Key
        {
            get { return mKey; }
        }

        /// <summary>
        /// GridInfo
        /// </summary>
        public int GridColumn
        {
            get { return mGridColumn; }
            set { mGridColumn = value; }
        }

        /// <summary>
        /// GridInfo
        /// </summary>
        public int Offset
        {
            get { return mOffset; }
            set { mOffset = value; }
        }

        /// <summary>
        /// GridInfo
        /// </summary>
        public int GridRow
        {
            get { return mGridRow; }
            set { mGridRow = value; }
        }

        /// <summary>
        /// GridInfo
        /// </summary>
        public CrGridLine GridLineColumn
        {
            get { return mGridLineColumn; }
            set { mGridLineColumn = value; }
        }

        /// <summary>
        /// GridInfo
        /// </summary>
        public CrGridLine GridLineRow
        {
            get { return mGridLineRow; }
            set { mGridLineRow = value; }
        }

        /// <summary>
        /// Location given by GridRow and GridColumn is invalid if this cell is in a new line
        /// by new line we mean Grid.NoOfNewLines.
        /// InverseAxisOrder and ordering of the selection are not taken into consideration.
        /// </summary>
        public Boolean IsInNewLine
        {
            get
            {
                Boolean lValue = false;
                //new new lines
                if (Grid.NewNewLinesActive)
                {
                    int lRowsCount = Grid.getRowsCount();
                    lValue = mGridRow >= lRowsCount;
                }
                else
                {
                    //old new lines
                    int lRowsCount = Grid.getRowsCount();
                    int lNewLines = Grid.NoOfNewLines;
                    int lNewLineStart = lRowsCount - lNewLines;
                    lValue = mGridRow >= lNewLineStart;
                }
                return lValue;
            }
        }

        /// <summary>
        /// GridInfo
        /// </summary>
        public CrTdCellType TdCellType
        {
            get
            {
                // The type is recomputed on every read, so subclasses can override InitTdCellType
                // to derive it from the current cell state.
                InitTdCellType();
                return mTdCellType;
            }
        }

        /// <summary>
        /// Decides wether this Cell is part of a virtual line
        /// </summary>
        public Boolean IsOnVirtualLine
        {
            get
            {
                // With no table-design manager, the cell counts as not virtual. The column line is
                // checked first: a missing column line returns false even if the row line is
                // virtual.
                ITableDesignManager lTableDesignManager = Grid.GetTableDesignManager();
                if (lTableDesignManager != null)
                {
                    ITableDesignSemanticLineModifiable lColLine = lTableDesignManager.getAddressManager().getLine(TdAxis.COLUMNS, GridColumn);
                    if (lColLine == null)
                    {
                        return false;
                    }
                    if (lColLine.isVirtual())
                    {
                        return true;
                    }
                    ITableDesignSemanticLineModifiable lRowLine = lTableDesignManager.getAddressManager().getLine(TdAxis.ROWS, GridRow);
                    if (lRowLine == null)
                    {
                        return false;
                    }
                    if (lRowLine.isVirtual())
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// GridInfo, identifies virtual tabledesign cells
        /// </summary>
        public Boolean IsVirtual
        {
            get { return mIsVirtual; }
        }

        public void SetIsVirtual(bool iIsVirtual)
        {
            mIsVirtual = iIsVirtual;
        }

        #endregion Grid

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iGrid">Reference to parent grid</param>
        /// <param name="type">The cell type of this cell</param>
        protected CrGridCell2(ICrGrid iGrid, CrGridCellType type)
        {
            // reset runs before the assignments, because it clears mCellType, which the
            // constructor then sets from the argument.
            reset();

            mGrid = iGrid;
            mCellType = type;

            mKey = new CoPropertyString();
            mKey.Name = "Key";
            // Every cell gets a fresh key from the session, so keys are unique within a session
            // and are never reset.
            mKey.StringValue = CrSession.Instance.GetNextVirtualKey();
            mKey.Owner = this;
        }

        /// <summary>
        /// Reset
        /// </summary>
        public virtual void reset()
        {
            mIsPivoted = false;
            mCellType = null;
            mAlertThresholdDefaultVisualisation = null;
            mAlertThresholdBackground = null;
            mAlertThresholdFont = null;
            mAlertThresholdIcon = null;
            mHasInvalidValue = false;
            mAxis = null;
            mCharacteristic = null;
            // Spans default to 1, and each cell starts as its own anchor on both axes.
            mRowSpan = 1;
            mColSpan = 1;
            _isRowSpanSpanAnchor = true;
            _isColumnSpanSpanAnchor = true;
            mColSpanStartCell = null;
            mRowSpanStartCell = null;
            mIsEmphasized = false;
            mDocumentsEnabled = null;
            mSemanticStyle = CrGenericSemanticCellStyle.STANDARD;
            mHierarchyType = CrGenericHierarchyType.NONE;
            mSortDirection = CrGenericSortDirection.DISABLED;
            mVerticalAlignment = CrGenericAlignment.BEGIN;
            // Defaults are BEGIN vertically and CENTER horizontally.
            mHorizontalAlignment = CrGenericAlignment.CENTER;
            mText = null;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The span and the anchor flag are set together so they stay consistent.
        /// </summary>
        public void setColSpanOrigin(int span, Boolean isAnchor)
        {
            mColSpan = span;
            _isColumnSpanSpanAnchor = isAnchor;
        }

        public void setRowSpanOrigin(int span, Boolean isAnchor)
        {
            mRowSpan = span;
            _isRowSpanSpanAnchor = isAnchor;
        }

        /// <summary>
        /// Debugging property
        /// </summary>
        public String _Debug
        {
            get
            {
                // This throws if CellType is null, for example after reset.
                return CellType._Debug;
            }
        }

        /// <summary>
        /// Debugging method
        /// </summary>
        /// <returns></returns>
        public virtual String GetDebugString()
        {
            java.lang.StringBuffer lSB = new java.lang.StringBuffer();
            lSB.append("Type:       ");
            lSB.append(CellType.GetDebugString());
            lSB.append("\n");
            lSB.append("Rowspan:     ");
            lSB.append(RowSpan);
            lSB.append("\n");
            lSB.append("Colspan:     ");
            lSB.append(ColSpan);
            lSB.append("\n");
            if (SemanticStyle != null)
            {
                lSB.append("StyleScheme: ");
                lSB.append(SemanticStyle.GetDebugString());
                lSB.append("\n");
            }
            if (Text != null)
            {
                lSB.append("Text:        ");
                lSB.append(Text);
                lSB.append("\n");
            }
            if (AxisName != null)
            {
                lSB.append("Axis:        ");
                lSB.append(AxisName.ToString());
                lSB.append("\n");
            }

            if (AlertThresholdDefaultVisualisation != null)
            {
                lSB.append("AlertDefaultVis:       ");
                lSB.append(AlertThresholdDefaultVisualisation.getAlertLevel().ToString());
                lSB.append("\n");
            }

            if (AlertThresholdBackground != null)
            {
                lSB.append("AlertBackground:       ");
                lSB.append(AlertThresholdBackground.getAlertLevel().ToString());
                lSB.append("\n");
            }

            if (AlertThresholdFont != null)
            {
                lSB.append("AlertFont:       ");
                lSB.append(AlertThresholdFont.getAlertLevel().ToString());
                lSB.append("\n");
            }

            if (AlertThresholdIcon != null)
            {
                lSB.append("AlertIcon:       ");
                lSB.append(AlertThresholdIcon.getAlertLevel().ToString());
                lSB.append("\n");
            }
            return lSB.ToString();
        }

        public virtual void CommandAllowed(CoCommandBase iCommand, CoCommandContext iCommandContext, ref CoeCommandAllowed cResult)
        {
        }

        public virtual void Delete()
        {
        }

        public virtual String RefKey
        {
            get
            {
                return "VOID!";
            }
        }

        public virtual CoPastePositions PasteAllowed(CoPasteInfo iPasteInfo)
        {
            CoPasteLocations lLocations = new CoPasteLocations();
            CoPastePositions lPositions = new CoPastePositions();

            // The locations computed by GetPasteLocations decide which positions are allowed. The
            // base class returns none, so nothing can be pasted here.
            CoPasteLocations lPasteLocations = GetPasteLocations(iPasteInfo);
            foreach (CoPasteLocation lLocation in lPasteLocations.Dictionary.Values)
            {
                lPositions.AllowedPositions.Add(lLocation.Position);
            }

            return lPositions;
        }

        public virtual CoPasteLocations GetPasteLocations(CoPasteInfo iPasteInfo)
        {
            CoPasteLocations lLocations = new CoPasteLocations();
            return lLocations;
        }

        public virtual Boolean Paste(CoPasteInfo iPasteInfo, CoePastePosition iPastePosition, ref String iUndoBuffer)
        {
            return false;
        }

        public virtual Boolean Undo(String iUndoBuffer, ref String iRedoBuffer)
        {
            return false;
        }

        public virtual Boolean Redo(ref String iUndoBuffer, String iRedoBuffer)
        {
            return false;
        }

        /// <summary>
        /// Calculates the alert thresholds for the cell
        /// </summary>
        /// <param name="iThresholds">List of cell thresholds</param>
        public void CalculateAlertThresholds(List iThresholds)
        {
            if (iThresholds == null)
            {
                return;
            }
            
            IQvThreshold lThreshold = null;
            IQvThreshold lLastAlertThreashold = null;

            // All four slots are cleared before the loop, so thresholds from an earlier call never
            // carry over. With a null list the method returns before this point and the previous
            // slots are kept.
            mAlertThresholdDefaultVisualisation = null;
            mAlertThresholdBackground = null;
            mAlertThresholdFont = null;
            mAlertThresholdIcon = null;

            CreExceptionFormatType lAlertFormatType;
            IParameterList lParameterList;
            IParameter lFormatTypeParameter;

            for (int i = 0; i < iThresholds.size(); ++i)
            {
                lThreshold = (IQvThreshold)iThresholds.get(i);
                lParameterList = ((ICustomParameterContainer)lThreshold.getException()).getCustomParameters("dramevel.ip.bi.bics.exception");
                // A missing parameter list, a missing FormatType entry, or a null parameter all
                // count as Unspecified. Such thresholds compete for the default-visualisation
                // slot.
                if (lParameterList != null && lParameterList.existsAny("FormatType"))
                {
                    lFormatTypeParameter = lParameterList.getParameter("FormatType");
                    if (lFormatTypeParameter != null)
                    {
                        lAlertFormatType = (CreExceptionFormatType)lFormatTypeParameter.getIntValue();
                    }
                    else
                    {
                        lAlertFormatType = CreExceptionFormatType.Unspecified;
                    }
                }
                else
                {
                    lAlertFormatType = CreExceptionFormatType.Unspecified;
                }

                // Each threshold is first routed to the slot for its format type, and only that
                // slot's current holder is compared. So background, font, icon and default alerts
                // are tracked independently of each other.
                switch (lAlertFormatType)
                {
                    case CreExceptionFormatType.Unspecified:
                        lLastAlertThreashold = mAlertThresholdDefaultVisualisation;
                        break;
                    case CreExceptionFormatType.Background:
                        lLastAlertThreashold = mAlertThresholdBackground;
                        break;
                    case CreExceptionFormatType.Value:
                        lLastAlertThreashold = mAlertThresholdFont;
                        break;
                    case CreExceptionFormatType.StatusSymbol:
                    case CreExceptionFormatType.TrendAscendingSymbol:
                    case CreExceptionFormatType.TrendDescendingSymbol:
                    case CreExceptionFormatType.TrendGreySymbol:
                        lLastAlertThreashold = mAlertThresholdIcon;
                        break;
                    // Format types not listed here leave lLastAlertThreashold as it was from the
                    // previous loop pass. The second switch also ignores them, so such thresholds
                    // never fill a slot.
                    default:
                        break;
                }

                // A slot keeps the threshold with the highest alert level. On a tie the earlier
                // threshold stays because the comparison is strictly less than zero. For example,
                // levels 2, 3 and 3 for Background leave the first level-3 threshold in place.
                if (lLastAlertThreashold == null ||
                    lLastAlertThreashold.getAlertLevel().compareTo(lThreshold.getAlertLevel()) < 0)
                {
                    switch (lAlertFormatType)
                    {
                        case CreExceptionFormatType.Unspecified:
                            mAlertThresholdDefaultVisualisation = lThreshold;
                            break;
                        case CreExceptionFormatType.Background:
                            mAlertThresholdBackground = lThreshold;
                            break;
                        case CreExceptionFormatType.Value:
                            mAlertThresholdFont = lThreshold;
                            break;
                        case CreExceptionFormatType.StatusSymbol:
                        case CreExceptionFormatType.TrendAscendingSymbol:
                        case CreExceptionFormatType.TrendDescendingSymbol:
                        case CreExceptionFormatType.TrendGreySymbol:
                            mAlertThresholdIcon = lThreshold;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        protected CoPasteLocations GetCharacteristicLocations(CoPastePositions iPositions, CrQvCharacteristic iCrChar)
        {
            CoPasteLocations lLocations = new CoPasteLocations();

            CoPasteLocation lLocation = null;
            CrRange lMinMaxIndex = null;

            foreach (CoePastePosition lPosition in iPositions.AllowedPositions)
            {
                lLocation = new CoPasteLocation();
                lLocation.Position = lPosition;
                lLocation.DropTargetVisualisationAnchor = Grid.GetCharacteristicRange(iCrChar);
                lLocation.DropTarget = iCrChar;
                lLocation.DropTargetVisualisationLocation = lLocation.Location;

                // Unlike GetAttributeLocations, a location with no range is never added here.
                lMinMaxIndex = (CrRange)lLocation.DropTargetVisualisationAnchor;
                if (lMinMaxIndex != null)
                {
                    // On the rows axis the characteristic spans columns, so the column index is
                    // checked against PX..QX. Other axes use the row index and PY..QY.
                    if (AxisName == Axis.ROWS)
                    {
                        lLocation.FillLocationFromPositionVertical();
                        if (CheckRemovePosition(iPositions, lPosition, GridColumn, lMinMaxIndex.PX, lMinMaxIndex.QX))
                        {
                            continue;
                        }
                    }
                    else
                    {
                        lLocation.FillLocationFromPositionHorizontal();
                        if (CheckRemovePosition(iPositions, lPosition, GridRow, lMinMaxIndex.PY, lMinMaxIndex.QY))
                        {
                            continue;
                        }
                    }

                    // Dictionary.Add throws if two positions produce the same Location.
                    lLocations.Dictionary.Add(lLocation.Location, lLocation);
                }
            }

            return lLocations;
        }

        protected CoPasteLocations GetAttributeLocations(CoPastePositions iPositions, CrQvAttribute iCrAttr)
        {
            CoPasteLocations lLocations = new CoPasteLocations();

            CoPasteLocation lLocation = null;
            CrRange lMinMaxIndex = null;

            foreach (CoePastePosition lPosition in iPositions.AllowedPositions)
            {
                lLocation = new CoPasteLocation();
                lLocation.Position = lPosition;
                lLocation.DropTargetVisualisationAnchor = Grid.GetAttributeRange(iCrAttr);
                lLocation.DropTarget = iCrAttr;
                lLocation.DropTargetVisualisationLocation = lLocation.Location;

                lMinMaxIndex = (CrRange)lLocation.DropTargetVisualisationAnchor;
                // A location with no range is still added here; only the removal check is skipped.
                if (AxisName == Axis.ROWS)
                {
                    lLocation.FillLocationFromPositionVertical();
                    if (lMinMaxIndex != null)
                    {
                        if (CheckRemovePosition(iPositions, lPosition, GridColumn, lMinMaxIndex.PX, lMinMaxIndex.QX))
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    lLocation.FillLocationFromPositionHorizontal();
                    if (lMinMaxIndex != null)
                    {
                        if (CheckRemovePosition(iPositions, lPosition, GridRow, lMinMaxIndex.PY, lMinMaxIndex.QY))
                        {
                            continue;
                        }
                    }
                }

                lLocations.Dictionary.Add(lLocation.Location, lLocation);
            }

            return lLocations;
        }

        protected static Boolean CheckRemovePosition(CoPastePositions iPositions, CoePastePosition iPosition, int lActualIndex, int lStartIndex, int lEndIndex)
        {
            Boolean lRemovePosition = false;

            // When SURROUND is allowed, BEGIN and END are dropped for every cell past the start of
            // the range. When only BEGIN is allowed, END alone is dropped there. In every other
            // case the position is kept.
            if (iPositions.AllowedPositions.Contains(CoePastePosition.OnElement))
            {
                if ((iPosition == CoePastePosition.Before || iPosition == CoePastePosition.After) && lActualIndex > lStartIndex)
                {
                    lRemovePosition = true;
                }
            }
            else
            {
                if (iPositions.AllowedPositions.Contains(CoePastePosition.Before))
                {
                    if (iPosition == CoePastePosition.After && lActualIndex > lStartIndex)
                    {
                        lRemovePosition = true;
                    }
                }
                else
                {
                    lRemovePosition = false;
                }
            }

            return lRemovePosition;
        }

        protected void TruncateVisualisation(CoPasteLocations iLocations)
        {
            foreach (CoPasteLocation lLocation in iLocations.Dictionary.Values)
            {
                TruncateVisualisation(lLocation);
            }
        }

        protected void TruncateVisualisation(CoPasteLocation iLocation)
        {
            // Dependent grids keep the full range.
            if (iLocation == null || Grid.ModelItem.IsDependent)
            {
                return;
            }
            CrRange lRange = (CrRange) iLocation.DropTargetVisualisationAnchor;
            if (lRange == null)
            {
                return;
            }
            // The drop-target range is clipped in place to the largest requested indices, so the
            // caller's CrRange is changed.
            if (lRange.QX > mGrid.MaxRequestedIndexColumns)
            {
                lRange.QX = mGrid.MaxRequestedIndexColumns;
            }
            if (lRange.QY > mGrid.MaxRequestedIndexRows)
            {
                lRange.QY = mGrid.MaxRequestedIndexRows;
            }
        }

        /// <summary>
        /// Setter for the generic semantic style name for table design cells
        /// </summary>
        public String StyleClassCustom
        {
            set { mStyleClassCustom = value; }
        }

        /// <summary>
        /// Compute the style of a cell which can be customized by operations.
        /// </summary>
        /// <param name="iCorrectedGridRow">Row to be used, this is necessary to split the processing for the row and column pivoted case.</param>
        /// <param name="iTableDesignMatrix">The table design (from Excel) caching the information for this cell.</param>
        /// <returns></returns>
        public String GetStyleClassCustom(int iCorrectedGridRow, ITableDesignMatrix iTableDesignMatrix = null, ITdCellStyle iMasterCellStyle = null)
        {            
            if (iTableDesignMatrix == null)
            {
                // This lookup only works when Grid is a CrGrid2; any other grid type gives null
                // and logs an error.
                ITableDesignManager lTableDesignManager = (Grid as CrGrid2)?.GetTableDesignManager();
                if (lTableDesignManager == null)
                {
                    CoLogger.Write("Aborting CrGridCell2.StyleClassCustom. TableDesignManager is null.",
                        CoLogger.Severity.Error, null);
                    return null;
                }
                iTableDesignMatrix = lTableDesignManager.getMatrix();
            }
            if (iTableDesignMatrix == null)
            {
                CoLogger.Write("Aborting CrGridCell2.StyleClassCustom. TableDesignMatrix is null.",
                    CoLogger.Severity.Error, null);
                return null;
            }

            ITdCellStyle lCellStyle = null;
            
            Boolean mIsStylePropertyModified = false;
            
            if (IsFillCell)
            {
                // Fill cells in a new line have no table-design point, so they borrow the
                // non-header style of their column. A dependent grid's fill cell uses the master
                // cell style when one is passed in.
                if (IsInNewLine)
                {
                    lCellStyle = Grid.GetStyleOfNonHeaderCellForSpecificColumn(GridColumn);
                }
                else if (Grid.ModelItem.IsDependent && iMasterCellStyle != null)
                {
                    lCellStyle = iMasterCellStyle;
                }
            }
            else
            {
                ITableDesignCell lCell = iTableDesignMatrix?.getPoint(GridColumn, iCorrectedGridRow);
                if (lCell == null)
                {
                    CoLogger.Write("Aborting CrGridCell2.StyleClassCustom. TableDesignCell is null.",
                        CoLogger.Severity.Error, null);
                    return null;
                }
                mIsStylePropertyModified = lCell.getStyleProperties().isModified();
                lCellStyle = lCell.getStyleProperties().getValue() as ITdCellStyle;
            }
            // A fill cell takes any style found, but a table-design cell only takes its style when
            // the style property was modified. When nothing applies, the value already held in
            // mStyleClassCustom (set through StyleClassCustom or by an earlier call) is returned
            // unchanged.
            if (lCellStyle != null && (IsFillCell | mIsStylePropertyModified))
            {
                if (lCellStyle.getStyleId().getStyleType() == TdStyleType.CUSTOM)
                {
                    mStyleClassCustom = lCellStyle.getStyleId().getName();
                }
                else 
                {
                    // Predefined styles are looked up by name and mapped to their display name.
                    TdCellStylePredefined lPredefinedCellStyle = TdCellStylePredefined.valueOf(lCellStyle.getStyleId().getName());
                    mStyleClassCustom = lPredefinedCellStyle.getAnalysisOfficeName();
                }
            }
            
            return mStyleClassCustom;
        }

        /// <summary>
        /// Fetches the context text of this cell
        /// </summary>
        /// <param name="iIsTwin">Address mode of the context</param>
        /// <returns>The context's Ui name</returns>
        public virtual String GetContextInfo(Boolean iIsTwin)
        {
            // This assumes the table-design manager and the point exist; no null check is made.
            ITableDesignSemanticPointModifiable lPoint = Grid.GetTableDesignManager().getAddressManager().getPoint(GridColumn, GridRow);
            if (iIsTwin && lPoint.hasTwinCoordinate())
            {
                return CrTdOperationManager.GetUiContextString(lPoint.getTwin().getPrimaryLine().getContext());
            }
            return CrTdOperationManager.GetUiContextString(lPoint.getPrimaryLine().getContext());
        }

        /// <summary>
        /// Retrieves the applied operations that are already properly ordered for application.
        /// </summary>
        /// <returns>The properly ordered list of applied operations</returns>
        public List GetAppliedStyleOperations()
        {
            ITableDesignManager lTableDesignManager = Grid.GetTableDesignManager();
            if (lTableDesignManager != null)
            {
                return lTableDesignManager.getAddressManager().getPoint(GridColumn, GridRow)
                    .getStyleProperties().getAppliedOperations();
            }
            // Without a table-design manager an empty list is returned, never null.
            return new ArrayList();
        }

        /// <summary>
        /// Retrieves the applied operations that are already properly ordered for application.
        /// </summary>
        /// <returns>The properly ordered list of applied operations</returns>
        public List GetAppliedOperations()
        {
            // New-line cells have no table-design point, so an empty list is returned for them.
            if (!IsInNewLine)
            {
                ITableDesignManager lTableDesignManager = Grid.GetTableDesignManager();
                if (lTableDesignManager != null)
                {
                    return lTableDesignManager.getAddressManager().getPoint(GridColumn, GridRow)
                        .getAppliedOperations();
                }
            }
            return new ArrayList();
        }

        protected int getAxisIndex(TdAxis axis)
        {
            // Any axis other than ROWS maps to the column index.
            return (axis.Equals(TdAxis.ROWS)) ? GridRow : GridColumn;
        }

        /// <summary>
        /// Fetches the size of the TD line
        /// </summary>
        /// <param name="axis">The axis of the line to retrieve</param>
        /// <returns>The size of the TD line on the given axis</returns>
        public int GetFixedSize(TdAxis axis)
        {
            ITableDesignSemanticLineModifiable lAxisLine = GetTableDesignLineOnAxis(axis);

            if (lAxisLine != null)
            {
                ITableDesignProperty lLineSize = lAxisLine.getLineExtentProperties();
                // The line extent counts only when it has been modified. -1 means no fixed size,
                // which also applies when there is no line.
                if (lLineSize.isModified())
                {
                    return ((java.lang.Integer)lLineSize.getValue()).intValue();
                }
            }
            return -1;
        }

        /// <summary>
        /// Checks whether the line of the cell along the provided axis is virtual
        /// </summary>
        /// <param name="axis">The axis of the line to check</param>
        /// <returns>True, if the line exists and is virtual</returns>
        public Boolean IsVirtualAxisLine(TdAxis axis)
        {
            ITableDesignSemanticLineModifiable lAxisLine = GetTableDesignLineOnAxis(axis);
            return lAxisLine != null && lAxisLine.isVirtual();
        }

        /// <summary>
        /// Retrieves on line of the cell along the provided axis
        /// </summary>
        /// <param name="axis">The axis to be retrieve the line for</param>
        /// <returns></returns>
        public ITableDesignSemanticLineModifiable GetTableDesignLineOnAxis(TdAxis axis)
        {
            return CrTdOperationManager.GetTableDesignLineOnAxis(Grid.GetTableDesignManager(), axis, GridColumn, GridRow);
        }

        /// <summary>
        /// Returns the list of operations that modify the line this cell is on
        /// </summary>
        /// <returns></returns>
        public List<SLineOperation> GetLineOperations()
        {
            List<SLineOperation> lLineOperations = new List<SLineOperation>();

            ITableDesignManager lTableDesignManager = Grid.GetTableDesignManager();
            if (lTableDesignManager != null)
            {
                ITableDesignAddressManager lAddressManager = lTableDesignManager.getAddressManager();
                if (lAddressManager == null)
                {
                    CoLogger.Write("Aborting CrGridCell2.GetLineOperations. TabledesignAddressManager is null.", CoLogger.Severity.Error, null);
                    return lLineOperations;
                }

                ITableDesignSemanticLineModifiable lColLine = lAddressManager.getLine(TdAxis.COLUMNS, GridColumn);
                // getLine results are not null-checked here, unlike IsOnVirtualLine.
                if (lColLine.isVirtual())
                {
                    // Only virtual lines carry a creator operation. The column line is added
                    // before the row line.
                    ITableDesignOperation lCreateLineOperation = lColLine.getCreatorOperation();
                    if (lCreateLineOperation != null)
                    {
                        SLineOperation lLineOperation;
                        lLineOperation.mAxis = TdAxis.COLUMNS;
                        lLineOperation.mTableDesignOperation = lCreateLineOperation;
                        lLineOperations.Add(lLineOperation);
                    }
                }
                ITableDesignSemanticLineModifiable lRowLine = lAddressManager.getLine(TdAxis.ROWS, GridRow);
                if (lRowLine.isVirtual())
                {
                    ITableDesignOperation lCreateLineOperation = lRowLine.getCreatorOperation();
                    if (lCreateLineOperation != null)
                    {
                        SLineOperation lLineOperation;
                        lLineOperation.mAxis = TdAxis.ROWS;
                        lLineOperation.mTableDesignOperation = lCreateLineOperation;
                        lLineOperations.Add(lLineOperation);
                    }
                }
            }
            else
            {
                CoLogger.Write("Aborting CrGridCell2.GetLineOperations. TableDesignManager is null.", CoLogger.Severity.Error, null);
            }
            return lLineOperations;
        }

        /// <summary>
        /// Remove the given table design operation
        /// </summary>
        /// <param name="iOperation">The operation to be removed</param>
        /// <returns>True, if the removal was successfull</returns>
        public Boolean RemoveOperation(ITableDesignOperation iOperation)
        {
            ITableDesignManager lTableDesignManager = Grid.GetTableDesignManager();
            // Returns false when there is no table-design manager or the operation was not in the
            // list.
            return lTableDesignManager != null && lTableDesignManager.getOperations().remove(iOperation);
        }

        /// <summary>
        /// Inserts a line onto a new position in the table design matrix. E.g. used for Twin TD
        /// </summary>
        /// <param name="iPosition">The position of the new table design line</param>
        /// <param name="isTwin">Operation applies to twin matrix</param>
        /// <returns>True if the line was inserted</returns>
        public Boolean InsertLine(TdPosition iPosition, Boolean isTwin)
        {
            ITableDesignManager lTableDesignManager = Grid.GetTableDesignManager();
            if (lTableDesignManager != null)
            {
                ITableDesignPoint lPoint = lTableDesignManager.getMatrix().getPoint(GridColumn, GridRow);
                if (isTwin)
                {
                    // The twin point can be null, and the check below then returns false.
                    lPoint = lPoint.getTwin();
                }

                // A line is added only where the primary line allows it. The result is true only
                // if addLine returned a line.
                if (lPoint != null && lPoint.getPrimaryLine().allowsAddingLines())
                {
                    return lPoint.getPrimaryLine().addLine(iPosition) != null;
                }
            }
            return false;
        }

        protected virtual void InitTdCellType()
        {
            // The base cell has no table-design type. Subclasses override this.
            mTdCellType = CrTdCellType.UNKNOWN;
        }

        #region TableDesign

        /// <summary>
        /// Check wether a skyline style can be set for the cell
        /// </summary>
        /// <returns>True, if the cell type supports styling</returns>
        public virtual Boolean HasStyleOperation()
        {
            return CrTdFormatManager.HasStyleOperation(TdCellType);
        }

        /// <summary>
        /// Checks based on the cell data type whether there are line operations that can get created
        /// </summary>
        /// <returns>True, if there are valid concrete cell descendants</returns>
        public virtual Boolean HasLineOperation()
        {
            return CrTdOperationManager.HasLineOperation(TdCellType);
        }

        /// <summary>
        /// Return all scopes that apply for the cell
        /// </summary>
        /// <returns>A list of scope UI texts sorted by descendance</returns>
        public virtual List<String> GetScopeTexts(Boolean iIsTwin)
        {
            // The twin flag is not used here; scopes depend only on the cell type.
            return CrTdFormatManager.GetCellScopeTexts(TdCellType);
        }

        /// <summary>
        /// Updates an existing style operation and re-inserts it into the manager
        /// </summary>
        /// <param name="iOperation">The existing operation (not to be removed from the operation list when editing the operation)</param>
        /// <param name="iNewCellStyle">The new cell style (e.g. after editing the operation)</param>
        /// <returns>True, if the update was successful</returns>
        public Boolean ModifyStyleOperation(ITableDesignOperationPoint iOperation, ITdCellStyle iNewCellStyle, int iFormatRange)
        {
            ITableDesignManager lTableDesignManager = Grid.GetTableDesignManager();
            if (lTableDesignManager != null)
            {
                ITableDesignSemanticPoint lAddress = iOperation?.getAddress();
                // The old operation must be removed successfully before the new one is created.
                // Its address and anchor type are read from it and reused for the new operation.
                if (iOperation != null && CrTdOperationManager.RemoveOperation(lTableDesignManager, iOperation))
                {
                    CrTdCellType lAnchorType = CrTdOperationManager.GetOperationAnchorType(iOperation);
                    return CrTdFormatManager.CreateStyleOperation(lTableDesignManager, lAnchorType, lAddress, iNewCellStyle, iFormatRange) != null;
                }
            }
            return false;
        }

        public String GetStyleName(int iCorrectedRow)
        {
            String lCellStyleName = GetStyleClassCustom(iCorrectedRow);
            // With no custom style, the name falls back to the predefined style matching
            // SemanticStyle, and otherwise to the NONE style name.
            if (String.IsNullOrEmpty(lCellStyleName))
            {
                if (TdCellStylePredefined.valueOf(GenericSemanticCellStyle.get(SemanticStyle.Name)) != null)
                {
                    lCellStyleName = TdCellStylePredefined.getEnum(SemanticStyle.Name).getAnalysisOfficeName();
                }
                else
                {
                    lCellStyleName = CrGenericSemanticCellStyle.NONE.Name;
                }
            }
            return lCellStyleName;
        }

        #endregion TableDesign

        #endregion Methods

        #region Variables

        protected ICrGrid mGrid;

        private CoPropertyString mKey;

        private int mGridColumn;

        private int mGridRow;

        private CrGridLine mGridLineColumn;

        private CrGridLine mGridLineRow;

        private Boolean _mIsFillCell;

        private CrGenericAlignment mVerticalAlignment;

        private CrGenericAlignment mHorizontalAlignment;

        private String mText;

        /// <summary>
        /// Virtual Cells are used for TableDesign Fragments.
        /// </summary>
        private Boolean mIsVirtual;

        private int mOffset;

        #endregion Variables

        /// <summary>
        /// Structure to hold table design operations with the axis they are applied on.
        /// </summary>
        public struct SLineOperation
        {
            /// <summary>
            /// The table design operation
            /// </summary>
            public ITableDesignOperation mTableDesignOperation;

            public TdAxis mAxis;
        }
    }
}
