/*
 * Models one cell of a pivot table grid, extending the generic grid cell with pivot data: result
 * set links, alert state, drag and drop flags, visibility switches, content attached before and
 * after the text, and passive value transfer parameters. Row and column spans are stored as
 * "origin" values. The public span accessors read and write them crossed over while the pivoted
 * flag is set, so a layout built for one orientation can be shown transposed without rewriting the
 * stored spans. Span states (NOSPAN, START, MIDDLE, END) are derived from anchor flags and spans
 * unless set explicitly. Both constructors and reset() restore the same defaults, and deepCopy()
 * goes through copyFrom(IPivotCell).
 */
using System.Runtime.CompilerServices;

using java.lang;
using java.util;
using dramevel.ip.bi.@base.application.display.attributes;
using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.@base.application.display.matrix.impl;
using dramevel.ip.bi.@base.application.display.mime;
using dramevel.ip.bi.@base.command;
using dramevel.ip.bi.@base.constants;
using dramevel.ip.bi.@base.parameter;
using dramevel.ip.bi.util.builder.bi;
using dramevel.ip.bi.bics.dataaccess.consumer.km;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.exception;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.constants;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.section.momentum;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.web.metadata.v070;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.pivot.cell {
    using IPivotCell = dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell.IPivotCell;
    using dramevel.ip.bi.@base.application.display.features;
    using Axis = dramevel.ip.bi.bics.dataaccess.@base.constants.Axis;
    using IMxGridCell = dramevel.ip.bi.@base.application.display.matrix.IMxGridCell;

    using QvException = dramevel.ip.bi.bics.dataaccess.@base.constants.QvException;
    using MxGridCell = dramevel.ip.bi.@base.application.display.matrix.impl.MxGridCell;

    /// <summary>
    /// This is the implementation of the interface {@code IPivotCell}.
    /// </summary>
    /// <seealso cref=
    ///      "IPivotCell" </seealso>
    public class PivotCell : MxGridCell, IPivotCell {
        /// <summary>
        /// Calls reset() so that a new cell starts from the same defaults as a reused one,
        /// including rowSpanAnchorOrigin = true, which differs from that field's initializer.
        /// </summary>
        protected internal PivotCell() {
            reset();
        }

        /// <summary>
        /// Sets the type after reset(), because reset() clears cellType to null; swapping the two
        /// calls would leave the cell untyped.
        /// </summary>
        protected internal PivotCell(PivotCellType type) {
            reset();
            this.cellType = type;
        }

        #region MATRIX


        /// <summary>
        /// An explicit state set through setRowSpanState wins. Otherwise the state comes from the
        /// pivot-adjusted anchor flag and span: an anchor with span 1 is NOSPAN and an anchor with
        /// span 3 is START. A non-anchor with span 1 is END, and a non-anchor with span 3 is
        /// MIDDLE.
        /// </summary>
        public override sealed MxGridSpanState getRowSpanState() {
            if (null != overdefinedRowSpanState) {
                return overdefinedRowSpanState;
            } else {
                if (isRowSpanAnchor())
                    if (getRowSpan() == 1)
                        return MxGridSpanState.NOSPAN;
                    else
                        return MxGridSpanState.START;
                else if (getRowSpan() == 1)
                    return MxGridSpanState.END;
                else
                    return MxGridSpanState.MIDDLE;
            }
        }

        /// <summary>
        /// Same decision as getRowSpanState, applied to the column anchor flag and column span. For
        /// example, a non-anchor cell with colSpan 2 and no explicit state reports MIDDLE.
        /// </summary>
        public override MxGridSpanState getColSpanState() {
            if (null != overdefinedColSpanState) {
                return overdefinedColSpanState;
            } else {
                if (isColSpanAnchor())
                    if (getColSpan() == 1)
                        return MxGridSpanState.NOSPAN;
                    else
                        return MxGridSpanState.START;
                else if (getColSpan() == 1)
                    return MxGridSpanState.END;
                else
                    return MxGridSpanState.MIDDLE;
            }
        }

        /// <summary>
        /// Stores an explicit state that getColSpanState returns from then on, ignoring the
        /// computed value, until reset() clears it back to null.
        /// </summary>
        public override void setColSpanState(MxGridSpanState colSpanState) {
            overdefinedColSpanState = colSpanState;
        }

        public override void setRowSpanState(MxGridSpanState rowSpanState) {
            overdefinedRowSpanState = rowSpanState;
        }

        /// <summary>
        /// While pivoted, a row span given by the caller is stored as the column span origin.
        /// Reading it back through getRowSpan, which also swaps, returns the same value.
        /// </summary>
        public sealed override void setRowSpan(int rowspan) {
            if (this.pivoted) {
                colSpan = rowspan;
            } else {
                rowSpan = rowspan;
            }
        }

        /// <summary>
        /// Mirror of setRowSpan: while pivoted, the value lands in the row span origin, so
        /// getColSpan still returns what was set.
        /// </summary>
        public sealed override void setColSpan(int colspan) {
            if (this.pivoted) {
                rowSpan = colspan;
            } else {
                colSpan = colspan;
            }
        }

        /// <summary>
        /// Reads the column anchor origin while pivoted, so rows of the displayed grid correspond
        /// to columns of the stored layout.
        /// </summary>
        public bool isRowSpanAnchor() {
            if (this.pivoted) {
                return isColSpanAnchorOrigin();
            } else {
                return isRowSpanAnchorOrigin();
            }
        }

        /// <summary>
        /// Example: with rowSpan origin 1, colSpan origin 4 and pivoted set, getRowSpan returns 4
        /// and getColSpan returns 1.
        /// </summary>
        public sealed override int getRowSpan() {
            if (this.pivoted) {
                return getColSpanOrigin();
            } else {
                return getRowSpanOrigin();
            }
        }

        public bool isColSpanAnchor() {
            if (this.pivoted) {
                return isRowSpanAnchorOrigin();
            } else {
                return isColSpanAnchorOrigin();
            }
        }

        public sealed override int getColSpan() {
            if (this.pivoted) {
                return getRowSpanOrigin();
            } else {
                return getColSpanOrigin();
            }
        }

        /// <summary>
        /// When true, every public row/column span and anchor accessor in this class swaps to the
        /// other axis. The *Origin methods and fields are never swapped. reset() and copyFrom clear
        /// it.
        /// </summary>
        bool pivoted;

        public bool isPivoted() {
            return pivoted;
        }

        public void setIsPivoted(bool isPivoted) {
            this.pivoted = isPivoted;
        }

        /// <summary>
        /// Stored, unswapped anchor flag for the row direction. The initializer says false, but
        /// both constructors call reset(), which sets it to true.
        /// </summary>
        bool rowSpanAnchorOrigin;

        int rowSpan = 1;

        private bool isRowSpanAnchorOrigin() {
            return rowSpanAnchorOrigin;
        }

        /// <summary>
        /// Stored, unswapped anchor flag for the column direction, true after reset().
        /// </summary>
        bool colSpanAnchorOrigin = true;

        int colSpan = 1;

        private bool isColSpanAnchorOrigin() {
            return colSpanAnchorOrigin;
        }

        /// <summary>
        /// Returns the stored column span as it is, ignoring the pivoted flag, unlike getColSpan.
        /// </summary>
        public int getColSpanOrigin() {
            return colSpan;
        }

        public int getRowSpanOrigin() {
            return rowSpan;
        }

        /// <summary>
        /// Sets the stored row span and its anchor flag together without any pivot swap. The caller
        /// works in the unpivoted layout.
        /// </summary>
        public void setRowSpanOrigin(int span, bool isAnchor) {
            rowSpan = span;
            this.rowSpanAnchorOrigin = isAnchor;
        }

        /// <summary>
        /// Column counterpart of setRowSpanOrigin, also unaffected by the pivoted flag.
        /// </summary>
        public void setColSpanOrigin(int span, bool isAnchor) {
            this.colSpan = span;
            this.colSpanAnchorOrigin = isAnchor;
        }

        /// <summary>
        /// While pivoted, a displayed column anchor is the stored row anchor, so the row origin
        /// flag is written.
        /// </summary>
        public virtual void setIsColSpanAnchor(bool isColSpanAnchor) {
            if (pivoted) {
                this.rowSpanAnchorOrigin = isColSpanAnchor;
            } else {
                this.colSpanAnchorOrigin = isColSpanAnchor;
            }
        }

        /// <summary>
        /// While pivoted, a displayed row anchor is the stored column anchor, so the column origin
        /// flag is written.
        /// </summary>
        public virtual void setIsRowSpanAnchor(bool isRowSpanAnchor) {
            if (pivoted) {
                this.colSpanAnchorOrigin = isRowSpanAnchor;
            } else {
                this.rowSpanAnchorOrigin = isRowSpanAnchor;
            }
        }

        /// <summary>
        /// Links to the first cell of the column span this cell belongs to. The link is held as
        /// given and is not swapped by the pivoted flag.
        /// </summary>
        IPivotCell colSpanStartCell;

        IPivotCell rowSpanStartCell;

        public virtual IPivotCell getColSpanStartCell() {
            return colSpanStartCell;
        }

        public virtual IPivotCell getRowSpanStartCell() {
            return rowSpanStartCell;
        }

        public virtual void setColSpanStartCell(IPivotCell cell) {
            this.colSpanStartCell = cell;
        }

        public virtual void setRowSpanStartCell(IPivotCell cell) {
            this.rowSpanStartCell = cell;
        }

        #endregion

        #region Pivot Attributes

        /// <summary>
        /// Null after reset() unless set by the typed constructor or setPivotCellType. getText and
        /// isVirtual branch on it.
        /// </summary>
        PivotCellType cellType;

        /// <summary>
        /// The left and right cells make up a TWIN cell. getText joins their texts and isVirtual
        /// checks both of them.
        /// </summary>
        IPivotCell leftCell;

        IPivotCell rightCell;

        /// <summary>
        /// Raw text of this cell. For TWIN cells getText ignores it and builds the text from the
        /// two halves, while toPlainText still returns it.
        /// </summary>
        string text;

        public virtual IPivotCell getLeftCell() {
            return leftCell;
        }

        public virtual IPivotCell getRightCell() {
            return rightCell;
        }

        /// <summary>
        /// Builds a fresh cell, already reset by its constructor, and fills it from this cell
        /// through the IPivotCell copy overload.
        /// </summary>
        public override IMxGridCell deepCopy() {
            PivotCell pivotCell = new PivotCell();
            pivotCell.copyFrom(this);
            return pivotCell;
        }

        /// <summary>
        /// Explicit IMxGridCell implementation that forwards to the public deepCopy, so both call
        /// paths return a PivotCell.
        /// </summary>
        IMxGridCell IMxGridCell.deepCopy() {
            return deepCopy();
        }

        /// <summary>
        /// Copying from a cell known only as IMxGridCell is refused. Only the IPivotCell overload
        /// below copies.
        /// </summary>
        public override void copyFrom(IMxGridCell sourceCell) {
            throw new UnsupportedOperationException();
        }

        /// <summary>
        /// Runs the base copy first, then assigns every pivot field from the source's getters. The
        /// span fields read through the source's pivot-adjusted getRowSpan/getColSpan and anchor
        /// getters.
        /// </summary>
        public virtual void copyFrom(IPivotCell sourceCell) {
            base.copyFrom(sourceCell);
            // The copy is left unpivoted. Because spans and anchors are read through the source's
            // swapping getters, a pivoted source with row span 1 and column span 4 yields a copy
            // whose stored rowSpan is 4, so the copy reports the same displayed spans as the
            // source.
            this.pivoted = false;

            this.cellType = sourceCell.getPivotCellType();

            this.currencyUnit = sourceCell.getCurrencyUnit();
            this.alertLevel = sourceCell.getAlertLevel();
            this.alertThreshold = sourceCell.getAlertThreshold();
            this.alertThresholds = sourceCell.getAlertThresholds();
            this.invalidValue = sourceCell.hasInvalidValue();

            this.tuple = sourceCell.getTuple();
            this.tupleElement = sourceCell.getTupleElement();
            this.tupleIndex = sourceCell.getTupleIndex();
            this.tupleElementIndex = sourceCell.getTupleElementIndex();
            this.dragDropObject = sourceCell.getDragDropObject();
            this.dragSource = sourceCell.isDragSource();
            this.dropTarget = sourceCell.isDropTarget();
            this.smartHoverAreas = sourceCell.getSmartHoverAreas();
            // The five assignments from here on store the source's displayed orientation as this
            // cell's origin values, which matches the pivoted = false set above.
            this.axis = sourceCell.getAxisName();
            this.rowSpan = sourceCell.getRowSpan();
            this.colSpan = sourceCell.getColSpan();
            this.rowSpanAnchorOrigin = sourceCell.isRowSpanAnchor();
            this.colSpanAnchorOrigin = sourceCell.isColSpanAnchor();
            this.colSpanStartCell = sourceCell.getColSpanStartCell();
            this.rowSpanStartCell = sourceCell.getRowSpanStartCell();
            this.leftCell = sourceCell.getLeftCell();
            this.rightCell = sourceCell.getRightCell();
            this.microContent = sourceCell.getMicroContent();
            this.sortingCommandSequence = sourceCell.getSortingCommandSequence();
            this.text = sourceCell.getText();
            this.unitVisible = sourceCell.isUnitVisible();
            this.emphasized = sourceCell.isEmphasized();
            this.rsCell = sourceCell.getResultsetDataCell();
            this.passiveType = sourceCell.getPassiveType();
            // Takes the index through getPassiveIndex, which may compute it from coordinates. The
            // copy gets the resulting number, so its own coordinate fields stay at their reset
            // values of zero.
            this.passiveIndex = Integer.valueOf(sourceCell.getPassiveIndex());
            this.passiveSubIndex = sourceCell.getPassiveSubIndex();
            this.documents = sourceCell.getDocuments();
            this.interactionAllowed = sourceCell.isInteractionAllowed();
            this.hasMicroContent = sourceCell.isMicroContentVisible();
            this.hasDocumentSymbolContent = sourceCell.isDocumentSymbolVisible();
            this.hasDataInputContent = sourceCell.isDataInputVisible();
            this.hasTupleElementInputContent = sourceCell.isTupleElementInputVisible();
            this.hasTextContent = sourceCell.isTextVisible();
            this.hasSpaceDropAreaContent = sourceCell.isSpaceDropAreaVisible();
            this.mimeBeforeText = sourceCell.getMimeBeforeText();
            this.mimeAfterText = sourceCell.getMimeAfterText();
            this.backgroundColorScheme = sourceCell.getStyleScheme();
            this.hierarchyAction = sourceCell.hasHierarchyAction();
            this.tupleElementValueHelpCmd = sourceCell.getTupleElementValueHelpCmd();
            this.mixedUnitCurrencyValueDisplayed = sourceCell.displayMixedUnitCurrencyValue();
            this.horizontalAlignment = sourceCell.getHorizontalAlignment();
            this.verticalAlignment = sourceCell.getVerticalAlignment();
            this.titleState = sourceCell.getTitleState();
            this.comment = sourceCell.getComment();
            this.formula = sourceCell.getFormula();
        }

        public virtual string getComment() {
            return comment;
        }

        public virtual void setComment(string comment) {
            this.comment = comment;
        }

        public virtual string getFormula() {
            return formula;
        }

        public virtual void setFormula(string formula) {
            this.formula = formula;
        }

        public virtual PivotCellType getPivotCellType() {
            return cellType;
        }

        public virtual GenericSemanticCellStyle getStyleScheme() {
            return backgroundColorScheme;
        }

        /// <summary>
        /// TWIN cells return the two halves joined with " | ", skipping any half that is missing or
        /// has null text. Example: "A" and "B" give "A | B". A missing left half with right "B"
        /// gives "B", and neither gives "". Other types return the stored text, which may be null.
        /// </summary>
        public virtual string getText() {
            string str = "";
            if (cellType.isTypeOf(PivotCellType.TWIN)) {
                if ((leftCell != null) && (leftCell.getText() != null)) {
                    str = leftCell.getText();
                }
                if ((rightCell != null) && (rightCell.getText() != null)) {
                    // The separator is added only when the left half contributed non-empty text,
                    // so a lone right half carries no leading " | ".
                    if (!java.lang.String.instancehelper_equals(str, "")) {
                        str = new StringBuilder(java.lang.String.valueOf(str)).append(" | ").append(rightCell.getText()).ToString();
                    } else {
                        str = new StringBuilder(java.lang.String.valueOf(str)).append(rightCell.getText()).ToString();
                    }
                }

                return str;
            } else {
                return text;
            }
        }

        /// <summary>
        /// Returns the stored text field directly, so for a TWIN cell this is not the joined text
        /// that getText builds.
        /// </summary>
        public override string toPlainText() {
            return text;
        }

        public virtual Axis getAxisName() {
            return axis;
        }

        public virtual QvException.AlertLevel getAlertLevel() {
            return alertLevel;
        }

        public virtual bool isTextVisible() {
            return hasTextContent;
        }

        public virtual bool isDataInputVisible() {
            return hasDataInputContent;
        }

        public virtual bool isTupleElementInputVisible() {
            return hasTupleElementInputContent;
        }

        /// <summary>
        /// The X and Y coordinates and passiveColCount below are kept only to compute passiveIndex
        /// on demand in getPassiveIndex.
        /// </summary>
        int passiveIndex_X;

        int passiveIndex_Y;

        /// <summary>
        /// The two fields below are explicit span states. When non-null they replace the computed
        /// result of getColSpanState and getRowSpanState.
        /// </summary>
        MxGridSpanState overdefinedColSpanState;

        MxGridSpanState overdefinedRowSpanState;

        int passiveColCount;

        public virtual void setLeftCell(IPivotCell cell) {
            this.leftCell = cell;
        }

        public virtual void setRightCell(IPivotCell cell) {
            this.rightCell = cell;
        }

        public virtual void setPivotCellType(PivotCellType type) {
            cellType = type;
        }

        /// <summary>
        /// The five factories below fix the cell type and a default style: header and scaling cells
        /// use HEADER, title and twin cells use TITLE, and data cells use STANDARD.
        /// </summary>
        public static IPivotCell createHeaderCell() {
            PivotCell pivotCell = new PivotCell(PivotCellType.HEADER);
            pivotCell.setStyleScheme(GenericSemanticCellStyle.HEADER);
            return pivotCell;
        }

        public static IPivotCell createScalingCell() {
            PivotCell pivotCell = new PivotCell(PivotCellType.SCALING);
            pivotCell.setStyleScheme(GenericSemanticCellStyle.HEADER);
            return pivotCell;
        }

        public static IPivotCell createTitleCell() {
            PivotCell pivotCell = new PivotCell(PivotCellType.TITLE);
            pivotCell.setStyleScheme(GenericSemanticCellStyle.TITLE);
            return pivotCell;
        }

        public static IPivotCell createTwinCell() {
            PivotCell pivotCell = new PivotCell(PivotCellType.TWIN);
            pivotCell.setStyleScheme(GenericSemanticCellStyle.TITLE);
            return pivotCell;
        }

        public static IPivotCell createDataCell() {
            PivotCell pivotCell = new PivotCell(PivotCellType.DATA);
            pivotCell.setStyleScheme(GenericSemanticCellStyle.STANDARD);
            return pivotCell;
        }

        /// <summary>
        /// COLUMNS gives a SELECT_COLUMNS cell and any other axis, including null, gives
        /// SELECT_ROWS. The comparison is by reference.
        /// </summary>
        public static IPivotCell createSelectCell(Axis axis, bool isEnabled, bool isSelected) {
            PivotCell pivotCell;
            if ((object)axis == (object)Axis.COLUMNS) {
                pivotCell = new PivotCell(PivotCellType.SELECT_COLUMNS);
            } else {
                pivotCell = new PivotCell(PivotCellType.SELECT_ROWS);
            }

            pivotCell.setStyleScheme(GenericSemanticCellStyle.STANDARD);
            // Only the selection flag is applied here. The style is STANDARD for both kinds.
            pivotCell.setIsSelected(isSelected);
            return pivotCell;
        }

        public virtual bool isUnitVisible() {
            return unitVisible;
        }

        public virtual void setIsUnitVisible(bool flag) {
            this.unitVisible = flag;
        }

        bool unitVisible;

        IRsCurrencyUnit currencyUnit;

        public virtual IRsCurrencyUnit getCurrencyUnit() {
            return currencyUnit;
        }

        public virtual void setCurrencyUnit(IRsCurrencyUnit currencyUnit) {
            this.currencyUnit = currencyUnit;
        }

        public virtual bool displayMixedUnitCurrencyValue() {
            return mixedUnitCurrencyValueDisplayed;
        }

        public virtual void setDisplayMixedUnitCurrencyValue(bool display) {
            this.mixedUnitCurrencyValueDisplayed = display;
        }

        bool mixedUnitCurrencyValueDisplayed;

        IRsDataCell rsCell;

        public virtual IRsDataCell getResultsetDataCell() {
            return rsCell;
        }

        public virtual void setResultsetDataCell(IRsDataCell cell) {
            this.rsCell = cell;
        }

        public override void setText(string text) {
            this.text = text;
        }

        public virtual bool isEmphasized() {
            return emphasized;
        }

        public virtual void setIsEmphasized(bool isEmphasized) {
            this.emphasized = isEmphasized;
        }

        bool emphasized;

        public virtual IDocumentsEnabled getDocuments() {
            return documents;
        }

        public virtual void setDocuments(IDocumentsEnabled documents) {
            this.documents = documents;
        }

        /// <summary>
        /// Defaults to NORMAL, and reset() restores NORMAL rather than null.
        /// </summary>
        QvException.AlertLevel alertLevel = QvException.AlertLevel.NORMAL;

        public virtual void setAlertLevel(QvException.AlertLevel alertLevel) {
            this.alertLevel = alertLevel;
        }

        public virtual IQvThreshold getAlertThreshold() {
            return alertThreshold;
        }

        public virtual void setAlertThreshold(IQvThreshold maxThreshold) {
            this.alertThreshold = maxThreshold;
        }

        IQvThreshold alertThreshold;

        public virtual List getAlertThresholds() {
            return alertThresholds;
        }

        public virtual void setAlertThresholds(List thresholds) {
            this.alertThresholds = thresholds;
        }

        /// <summary>
        /// List of thresholds held as given. It is null by default and after reset().
        /// </summary>
        List alertThresholds = null;

        IMicroContent microContent;

        public virtual IMicroContent getMicroContent() {
            return microContent;
        }

        public virtual void setMicroContent(IMicroContent microContent) {
            this.microContent = microContent;
        }

        public virtual bool hasInvalidValue() {
            return invalidValue;
        }

        public virtual void setHasInvalidValue(bool hasInvalidValue) {
            this.invalidValue = hasInvalidValue;
        }

        bool invalidValue = false;

        // transfer value
        public virtual bool applyPassiveTransferParameter(IParameterList passiveValueTransferParameters) {
            // Writes type, index and sub-index under the shared metadata parameter names. It
            // returns true only when both the list and a passive type are present, and writes
            // nothing otherwise.
            if ((passiveValueTransferParameters != null) && (passiveType != null)) {
                passiveValueTransferParameters.@set(SharedMetadataParameter.PASSIVE_TYPE.getName(), passiveType.getName());
                // Uses getPassiveIndex rather than the field, so an index given as coordinates is
                // computed here if it has not been yet.
                passiveValueTransferParameters.@set(SharedMetadataParameter.PASSIVE_INDEX.getName(), getPassiveIndex());
                passiveValueTransferParameters.@set(SharedMetadataParameter.PASSIVE_SUB_INDEX.getName(),
                                                    passiveSubIndex);
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Sets the flat passive index directly. Once set, getPassiveIndex returns it without
        /// looking at coordinates.
        /// </summary>
        public virtual void setPassiveTransferParameter(CellType passiveType, int passiveIndex, int passiveSubIndex) {
            this.passiveType = passiveType;
            this.passiveIndex = Integer.valueOf(passiveIndex);
            this.passiveSubIndex = passiveSubIndex;
        }

        /// <summary>
        /// Stores grid coordinates instead of a flat index. getPassiveIndex uses them only while
        /// passiveIndex is still null, which holds after reset() as long as neither the other
        /// overload nor getPassiveIndex has run since.
        /// </summary>
        public virtual void setPassiveTransferParameter(CellType passiveType, int passiveIndex_X, int passiveIndex_Y, int passiveColCount,
                                                        int passiveSubIndex) {
            this.passiveType = passiveType;
            this.passiveIndex_X = passiveIndex_X;
            this.passiveIndex_Y = passiveIndex_Y;
            this.passiveColCount = passiveColCount;
            this.passiveSubIndex = passiveSubIndex;
        }

        public virtual int getPassiveSubIndex() {
            return passiveSubIndex;
        }

        /// <summary>
        /// Computes the row-major index Y * colCount + X on first use and caches it. Example: X =
        /// 2, Y = 3, colCount = 5 gives 17. Later calls return 17 even if the coordinates change,
        /// until reset() clears the cache.
        /// </summary>
        public virtual int getPassiveIndex() {
            if (null == passiveIndex) {
                passiveIndex = Integer.valueOf(passiveIndex_Y * passiveColCount + passiveIndex_X);
            }

            return passiveIndex.intValue();

        }

        public virtual CellType getPassiveType() {
            return passiveType;
        }

        public virtual void setDragDropObject(object dropObject) {
            this.dragDropObject = dropObject;
        }

        public virtual object getDragDropObject() {
            return dragDropObject;
        }

        public virtual bool isDragSource() {
            return dragSource;
        }

        public virtual bool isDropTarget() {
            return dropTarget;
        }

        public virtual void setIsDragSource(bool isDragSource) {
            this.dragSource = isDragSource;
        }

        public virtual void setIsDropTarget(bool isDropTarget) {
            this.dropTarget = isDropTarget;
        }

        public virtual int getSmartHoverAreas() {
            return smartHoverAreas;
        }

        public virtual void setSmartHoverAreas(int smartHoverCode) {
            this.smartHoverAreas = smartHoverCode;
        }

        IRsAxisTupleElement tupleElement;

        public virtual IRsAxisTupleElement getTupleElement() {
            return tupleElement;
        }

        public virtual void setTupleElement(IRsAxisTupleElement tupleElement) {
            this.tupleElement = tupleElement;
        }

        IRsAxisTuple tuple;

        public virtual IRsAxisTuple getTuple() {
            return tuple;
        }

        public virtual void setTuple(IRsAxisTuple tuple) {
            this.tuple = tuple;
        }

        /// <summary>
        /// -1 is the unset value after reset(), and copyFrom carries it over as is.
        /// </summary>
        int tupleIndex = -1;

        public virtual int getTupleIndex() {
            return tupleIndex;
        }

        public virtual void setTupleIndex(int index) {
            this.tupleIndex = index;
        }

        /// <summary>
        /// Like tupleIndex, -1 means no tuple element index has been set.
        /// </summary>
        int tupleElementIndex = -1;

        public virtual int getTupleElementIndex() {
            return tupleElementIndex;
        }

        public virtual void setTupleElementIndex(int index) {
            this.tupleElementIndex = index;
        }

        object dragDropObject = null;

        bool dragSource;

        bool dropTarget;

        int smartHoverAreas;

        Axis axis;

        public virtual void setAxisName(Axis axis) {
            this.axis = axis;
        }

        public virtual bool hasHierarchyAction() {
            return hierarchyAction;
        }

        public virtual void setHasHierarchyAction(bool hasHierarchyAction) {
            this.hierarchyAction = hasHierarchyAction;
        }

        bool hierarchyAction = false;

        ICommandSequence sortingCommandSequence;

        public virtual void setSortingCommandSequence(ICommandSequence commandSequence) {
            sortingCommandSequence = commandSequence;
        }

        public virtual ICommandSequence getSortingCommandSequence() {
            return sortingCommandSequence;
        }

        public virtual bool isInteractionAllowed() {
            return interactionAllowed;
        }

        public virtual void setIsInteractionAllowed(bool isInteractionAllowed) {
            this.interactionAllowed = isInteractionAllowed;
        }

        bool interactionAllowed;

        public virtual bool isMicroContentVisible() {
            return hasMicroContent;
        }

        public virtual void setIsMicroContentVisible(bool hasMicroContent) {
            this.hasMicroContent = hasMicroContent;
        }

        bool hasMicroContent = false;

        public virtual bool isDocumentSymbolVisible() {
            return hasDocumentSymbolContent;
        }

        public virtual void setIsDocumentSymbolVisible(bool hasDocumentSymbolContent) {
            this.hasDocumentSymbolContent = hasDocumentSymbolContent;
        }

        bool hasDocumentSymbolContent = false;

        public virtual void setIsDataInputVisible(bool hasInputCellContent) {
            this.hasDataInputContent = hasInputCellContent;
        }

        public virtual void setIsTupleElementInputVisible(bool hasTupleElementContent) {
            this.hasTupleElementInputContent = hasTupleElementContent;
        }

        bool hasDataInputContent = false;

        bool hasTupleElementInputContent = false;

        ICommandSequence tupleElementValueHelpCmd;

        public virtual ICommandSequence getTupleElementValueHelpCmd() {
            return tupleElementValueHelpCmd;
        }

        public virtual void setTupleElementValueHelpCmd(ICommandSequence cmd) {
            this.tupleElementValueHelpCmd = cmd;
        }

        public virtual void setIsTextVisible(bool hasTextContent) {
            this.hasTextContent = hasTextContent;
        }

        bool hasTextContent;

        public virtual bool isSpaceDropAreaVisible() {
            return hasSpaceDropAreaContent;
        }

        public virtual void setIsSpaceDropAreaVisible(bool hasSpaceDropAreaContent) {
            this.hasSpaceDropAreaContent = hasSpaceDropAreaContent;
        }

        bool hasSpaceDropAreaContent = false;

        IMime mimeBeforeText;

        IMime mimeAfterText;

        public virtual IMime getMimeAfterText() {
            return mimeAfterText;
        }

        public virtual IMime getMimeBeforeText() {
            return mimeBeforeText;
        }

        public virtual void setMimeAfterText(IMime mime) {
            mimeAfterText = mime;
        }

        public virtual void setMimeBeforeText(IMime mime) {
            mimeBeforeText = mime;
        }

        public virtual void setStyleScheme(GenericSemanticCellStyle colorScheme) {
            this.backgroundColorScheme = colorScheme;
        }

        /// <summary>
        /// Named for background color, but it holds the style that getStyleScheme/setStyleScheme
        /// use. The factory methods set it, and it is STANDARD otherwise.
        /// </summary>
        GenericSemanticCellStyle backgroundColorScheme = GenericSemanticCellStyle.STANDARD;

        public virtual GenericAlignment getHorizontalAlignment() {
            return horizontalAlignment;
        }

        public virtual GenericAlignment getVerticalAlignment() {
            return verticalAlignment;
        }

        public virtual void setHorizontalAlignment(GenericAlignment alignment) {
            this.horizontalAlignment = alignment;
        }

        public virtual void setVerticalAlignment(GenericAlignment alignment) {
            this.verticalAlignment = alignment;
        }

        /// <summary>
        /// Defaults, also restored by reset(): horizontal BEGIN and vertical CENTER.
        /// </summary>
        GenericAlignment horizontalAlignment = GenericAlignment.BEGIN;

        GenericAlignment verticalAlignment = GenericAlignment.CENTER;

        /// <summary>
        /// isVirtual reads it to decide whether a non-TWIN cell is virtual. Null means not virtual.
        /// </summary>
        ITitleState titleState = null;

        public virtual ITitleState getTitleState() {
            return titleState;
        }

        public virtual void setTitleState(ITitleState titleState) {
            this.titleState = titleState;
        }

        /// <summary>
        /// Restores every field of this class to its default and then resets the base cell last.
        /// Constructors depend on it, so a field added to the class needs a line here and in
        /// copyFrom to stay consistent.
        /// </summary>
        public override void reset() {
            pivoted = false;
            cellType = null;
            currencyUnit = null;
            alertLevel = QvException.AlertLevel.NORMAL;
            alertThreshold = null;
            alertThresholds = null;
            invalidValue = false;
            tuple = null;
            tupleElement = null;
            tupleIndex = -1;
            tupleElementIndex = -1;
            dragDropObject = null;
            dragSource = false;
            dropTarget = false;
            smartHoverAreas = 0;
            axis = null;
            rowSpan = 1;
            colSpan = 1;
            // Both anchor flags become true, so a reset cell with span 1 reports NOSPAN in both
            // directions.
            rowSpanAnchorOrigin = true;
            colSpanAnchorOrigin = true;
            colSpanStartCell = null;
            rowSpanStartCell = null;
            leftCell = null;
            rightCell = null;
            microContent = null;
            sortingCommandSequence = null;
            text = null;
            unitVisible = false;
            emphasized = false;
            rsCell = null;
            passiveType = null;
            passiveIndex_X = 0;
            passiveIndex_Y = 0;
            passiveSubIndex = 0;
            // Clearing the cached index lets getPassiveIndex compute it again from the
            // coordinates.
            passiveIndex = null;
            documents = null;
            interactionAllowed = false;
            hasMicroContent = false;
            hasDocumentSymbolContent = false;
            hasDataInputContent = false;
            hasTupleElementInputContent = false;
            hasTextContent = false;
            hasSpaceDropAreaContent = false;
            mimeBeforeText = null;
            mimeAfterText = null;
            backgroundColorScheme = GenericSemanticCellStyle.STANDARD;
            hierarchyAction = false;
            tupleElementValueHelpCmd = null;
            mixedUnitCurrencyValueDisplayed = false;
            horizontalAlignment = GenericAlignment.BEGIN;
            verticalAlignment = GenericAlignment.CENTER;
            titleState = null;
            overdefinedColSpanState = null;
            overdefinedRowSpanState = null;

            comment = null;
            this.formula = null;
            base.reset();
        }

        public override string ToString() {
            // The builder is taken from a shared factory keyed by this class and handed back by
            // resolveAndRelease at the end, so it is not used after that call.
            BiStringBuilder biStringBuilder = BiStringBuilderFactory.getNextAvailable(ikvm.runtime.Util.getClassFromTypeHandle(typeof(PivotCell).TypeHandle));
            biStringBuilder.append("Type:       ");
            biStringBuilder.append(getPivotCellType().ToString());
            biStringBuilder.append("\n");
            biStringBuilder.append("Rowspan:     ");
            // The spans shown are the pivot-adjusted values, not the stored origins.
            biStringBuilder.append(getRowSpan());
            biStringBuilder.append("\n");
            biStringBuilder.append("Colspan:     ");
            biStringBuilder.append(getColSpan());
            biStringBuilder.append("\n");

            if (getStyleScheme() != null) {
                biStringBuilder.append("StyleScheme: ");
                biStringBuilder.append(getStyleScheme().ToString());
                biStringBuilder.append("\n");
            }
            if (getText() != null) {
                biStringBuilder.append("Text:        ");
                biStringBuilder.append(getText());
                biStringBuilder.append("\n");
            }
            if (getAxisName() != null) {
                biStringBuilder.append("Axis:        ");
                biStringBuilder.append(getAxisName().ToString());
                biStringBuilder.append("\n");
            }
            if (getAlertLevel() != null) {
                biStringBuilder.append("Alert:       ");
                biStringBuilder.append(getAlertLevel().ToString());
                biStringBuilder.append("\n");
            }
            biStringBuilder.append("TextVisible: ");
            biStringBuilder.append(isTextVisible());
            biStringBuilder.append("\n");
            biStringBuilder.append("--------------------\n");
            biStringBuilder.append("isDataInputVisible:         ");
            biStringBuilder.append(isDataInputVisible());
            biStringBuilder.append("\n");
            biStringBuilder.append("isTupleElementInputVisible: ");
            biStringBuilder.append(isTupleElementInputVisible());
            biStringBuilder.append("\n");

            // Returns the built string and releases the builder to the factory in one step.
            return biStringBuilder.resolveAndRelease();
        }

        CellType passiveType;

        /// <summary>
        /// Boxed so that null can mean "not yet computed" for getPassiveIndex. An int could not
        /// tell an unset index from index 0.
        /// </summary>
        Integer passiveIndex;

        int passiveSubIndex;

        IDocumentsEnabled documents;

        string comment;

        string formula;

        /// <summary>
        /// TWIN cells are virtual when either half is virtual. This check expects both left and
        /// right cells to be set, and it compares the type by reference, unlike getText, which uses
        /// isTypeOf.
        /// </summary>
        public virtual bool isVirtual() {
            if (getPivotCellType() == PivotCellType.TWIN) {
                if (getLeftCell().isVirtual() || getRightCell().isVirtual()) {
                    return true;
                }

                return false;
            }

            // non-twin
            if (titleState == null) {
                // Without a title state a non-TWIN cell is never virtual.
                return false;
            }
            // A NEW_LINE title state always marks the cell as virtual.
            if ((object)titleState.getType() == (object)ITitleState.Type.NEW_LINE) {
                return true;
            }
            // A characteristic attribute presentation counts as virtual only when no attribute
            // object is set and the attribute name is empty. Either one being present makes the
            // cell real.
            if (((object)titleState.getType() == (object)ITitleState.Type.CHARACTERISTIC_ATTRIBUTE_PRESENTATION) && (titleState.getAttribute() == null)
                && java.lang.String.instancehelper_isEmpty(titleState.getAttributeName())) {
                return true;
            }

            return false;
        }

        #endregion
    }
}
