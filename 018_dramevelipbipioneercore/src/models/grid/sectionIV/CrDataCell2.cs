/*
 * Builds the display model of one data cell from a pivot cell. The constructor copies text, flags,
 * style, lock state, input permission, comment and formula from the pivot cell. It also keeps the
 * underlying result-set cell and query-view cell, which later calls use for the value type, value
 * help, member accessors and data cell operations. Both references are non-serialized, so after
 * deserialization they are null and those calls fall back to their default results. When the grid
 * has new lines active, cells in rows below the grid's regular rows get value help and member
 * accessors from the grid's new-line grid instead.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIV
{
    using pioneer.common.models;
    using pioneer.core.models.grid.cell;
    using bics.dataaccess.consumer.queryview.pivot.cell;
    using bics.dataaccess.consumer.queryview.pivot.section.data;
    using bics.dataaccess.consumer.queryview.resultset;
    using bics.dataaccess.consumer.queryview;
    using @base.application.display.attributes;
    using bics.dataaccess.consumer.impl.queryview.datagrid;
    using pioneer.common.commands;
    using pioneer.common.utils.debug;
    using pioneer.core.utils;
    using System.Drawing.Drawing2D;
    using System;
    using tabledesign;
    using pioneer.core.models.grid;
    using pioneer.core.models.grid.sectionIII;
    using System.Collections.Generic;
    using bics.dataaccess.consumer.selector;
    using pioneer.common.utils;
    using bics.dataaccess.consumer.queryview.pivot;
    using System.Linq;

    /// <summary>
    /// Contains all information that is relevant for the display of a data cell.
    /// </summary>
    [Serializable]
    public class CrDataCell2 : CrGridCell2, ICrDataCell
    {
        private bool mDisplayMixedUnitCurrencyValue = false;
        private bool mHasDataInputContent = false;

        public string CellFormat { get; set; } = null;

        /// <summary>
        /// NonSerialized: after binary deserialization this is null, so IsLocked can no longer be
        /// set and ValueType falls back to STRING if it was not cached yet.
        /// </summary>
        [NonSerialized]
        private IRsDataCell mRsDataCell = null;

        [NonSerialized]
        private IQvDataCell mQvDataCell = null;

        private bool mIsUnitVisible = false;

        private bool mIsLocked = false;

        public bool DisplayMixedUnitCurrencyValue
        {
            get { return this.mDisplayMixedUnitCurrencyValue; }
            set { this.mDisplayMixedUnitCurrencyValue = value; }
        }

        public bool HasDataInputContent
        {
            get { return this.mHasDataInputContent; }
            set { this.mHasDataInputContent = value; }
        }

        public bool IsLocked
        {
            get { return this.mIsLocked; }

            // The value is applied only when a result-set cell exists; it is pushed to that cell
            // with setValueLock first and then mirrored locally. Without one, the assignment has
            // no effect and the getter keeps returning the old value.
            set
            {
                if (this.mRsDataCell != null)
                {
                    this.mRsDataCell.setValueLock(value);
                    this.mIsLocked = value;
                }
            }
        }


        /// <summary>
        /// Gets or sets the Rs data cell.
        /// </summary>
        public IRsDataCell RsDataCell
        {
            get { return this.mRsDataCell; }
            set { this.mRsDataCell = value; }
        }

        /// <summary>
        /// Gets or sets the qv data cell.
        /// </summary>
        public IQvDataCell QvDataCell
        {
            get { return this.mQvDataCell; }
            set { this.mQvDataCell = value; }
        }

        public bool IsUnitVisible
        {
            get { return this.mIsUnitVisible; }
            set { this.mIsUnitVisible = value; }
        }

        public override CrValueType ValueType
        {
            // The value type is derived lazily on first read and cached in the base property.
            // After that, later changes to RsDataCell are not reflected unless the setter assigns
            // null or a new value. A cell with no result-set cell, such as a fill cell, reads as
            // STRING.
            get
            {
                if (base.ValueType == null)
                {
                    if (RsDataCell != null)
                    {
                        base.ValueType = (CrValueType.Translate(RsDataCell.getValueType()));
                    }
                    else
                    {
                        base.ValueType = (CrValueType.STRING);
                    }
                }

                return base.ValueType;
            }
            set
            {
                base.ValueType = value;
            }
        }

        //
        // Summary:
        //     Creates data cell.
        //
        // Parameters:
        //   iGrid           The grid.
        //   iPivotCell      The pivot cell.
        //
        // Returns:
        //     The new data cell.
        public static CrDataCell2 CreateDataCell(ICrGrid iGrid, IPivotCell iPivotCell)
        {
            return new CrDataCell2(iGrid, iPivotCell);
        }

        //
        // Summary:
        //     Creates empty data cell.
        //
        // Parameters:
        //   iGrid     The grid.
        //
        // Returns:
        //     The new empty data cell.
        public static CrDataCell2 CreateEmptyDataCell(ICrGrid iGrid)
        {
            // A fill cell has no pivot cell behind it, so RsDataCell and QvDataCell stay null and
            // every query-view based check on it returns false or null.
            var dataCell = new CrDataCell2(iGrid);
            dataCell.IsFillCell = true;
            return dataCell;
        }

		//
        // Summary:
        //     Gets qv data cell.
        //
        // Parameters:
        //   iPivotCell          The pivot cell.
        //   iColumnAxisTuple    The column axis tuple.
        //
        // Returns:
        //     The qv data cell.
        public static IQvDataCell GetQvDataCell(IPivotCell iPivotCell, IRsAxisTuple iColumnAxisTuple)
        {

            // Only the first element of the column tuple is used. Each missing link in the chain
            // (empty tuple, null element, a member that is not a structure member, or no query
            // view) returns null rather than throwing.
            if (iColumnAxisTuple == null || iColumnAxisTuple.size() < 1)
            {
                return null;
            }

            IRsAxisTupleElement rsTupleElement = iColumnAxisTuple.getElement(0);

            if (rsTupleElement == null)
            {
                return null;
            }

            // The 'as' cast turns any characteristic member that is not an IQvStructureMember into
            // null, which ends the lookup.
            IQvStructureMember structureMember = rsTupleElement.getCharacteristicMember() as IQvStructureMember;

            if (structureMember == null)
            {
                return null;
            }

            IQueryView queryView = structureMember.getQueryView();

            if (queryView == null)
            {
                return null;
            }

            return queryView.getDataCell(structureMember);

        }

        // Summary:
        //     Initializes a new instance of the iGrid dependent
        //     data cell.
        //
        // Parameters:
        //   iGrid     The grid.
        protected CrDataCell2(ICrGrid iGrid)
            : base(iGrid, CrGridCellType.DATA)
        {
        }

        // Summary:
        //     Initializes a new instance of the iGrid and iPivot Cell dependent
        //     data cell.
        //
        // Parameters:
        //   iGrid           The grid.
        //   iPivotCell      The pivot cell.
        protected CrDataCell2(ICrGrid iGrid, IPivotCell iPivotCell)
            : base(iGrid, CrGridCellType.DATA)
        {
            // iPivotCell is dereferenced without a check, so it must not be null. The query-view
            // cell is looked up only through the result-set cell, so if there is no result-set
            // cell, both stay null.
            this.RsDataCell = iPivotCell.getResultsetDataCell();
            if (this.RsDataCell != null)
            {
                this.QvDataCell = this.RsDataCell.getDataCell();
            }
            this.CalculateAlertThresholds(iPivotCell.getAlertThresholds());
            this.Text = iPivotCell.getText();
            this.HasInvalidValue = iPivotCell.hasInvalidValue();
            this.IsEmphasized = iPivotCell.isEmphasized();
            this.IsPivoted = iPivotCell.isPivoted();
            this.IsUnitVisible = iPivotCell.isUnitVisible();
            this.IsRowSpanAnchor = iPivotCell.isRowSpanAnchor();
            this.IsColumnSpanAnchor = iPivotCell.isColSpanAnchor();

            // An unknown style name is resolved through getByName. Only a missing style scheme
            // falls back to STANDARD.
            dramevel.ip.bi.@base.application.display.attributes.GenericSemanticCellStyle style =
                iPivotCell.getStyleScheme();
            if (style != null)
            {
                this.SemanticStyle =
                    CrGenericSemanticCellStyle.getByName(style.getName());
            }
            else
            {
                this.SemanticStyle = CrGenericSemanticCellStyle.STANDARD;
            }

            // The lock state is written to the field directly rather than through IsLocked, so
            // setValueLock is not called during construction. Pivot cells that are not
            // IDataPivotCell leave the cell unlocked.
            if (iPivotCell is IDataPivotCell)
            {
                if ((iPivotCell as IDataPivotCell).isLocked())
                {
                    this.mIsLocked = true;
                }
                else
                {
                    this.mIsLocked = false;
                }

            }

            // Data input starts from the pivot cell's visibility flag. When
            // PlanningCheck.Instance.IsSacPlanning() is true, IsInputContentEnabled must also
            // allow it. Because of the &&, that check runs only when the flag is already true.
            bool lHasDataInput = iPivotCell.isDataInputVisible();
            if (PlanningCheck.Instance.IsSacPlanning())
            {
                lHasDataInput = lHasDataInput && PlanningCheck.Instance.IsInputContentEnabled(RsDataCell, iGrid.ModelItem.DataProvider);
            }

            this.HasDataInputContent = lHasDataInput;

            // Style class, comment and formula are copied only when they are non-empty, so a null
            // or empty value from the pivot cell leaves the inherited default in place.
            if (iPivotCell.getCustomStyleClass() != null 
                && iPivotCell.getCustomStyleClass().Length > 0)
            {
                this.StyleClassCustom = iPivotCell.getCustomStyleClass();
            }

            if(iPivotCell.getComment() != null 
                && iPivotCell.getComment().Length > 0)
            {
                this.Comment = iPivotCell.getComment();
            }

            if (iPivotCell.getFormula() != null
                && iPivotCell.getFormula().Length > 0)
            {
                this.Formula = iPivotCell.getFormula();
            }

        }

        //
        // Summary:
        //    Resets the cell
        public override void reset()
        {
            // The base state is reset first, and then this class's flags and its result-set cell
            // reference are returned to their field defaults.
            base.reset();
            this.mDisplayMixedUnitCurrencyValue = false ;
            this.mHasDataInputContent = false ;
            this.mRsDataCell = null;
            this.mIsUnitVisible = false;
        }

        //
        // Summary:
        //    Gets all cells to which paste operation is allowed from the current cell.
        // Parameters:
        //   iPasteInfo     The paste information. Must not be null.
        // Returns:
        //    The possible paste operation locations
        public override CoPasteLocations GetPasteLocations(CoPasteInfo iPasteInfo)
        {

            // A new, empty location set is built on each call, so the Left and Top entries added
            // below cannot collide in the dictionary. The axis casts assume the query view returns
            // CrQvAxis instances, and they throw InvalidCastException otherwise.
            CoPasteLocations resultLocations = new CoPasteLocations();
            CrQvAxis rowAxis = (CrQvAxis)(Grid.ModelItem.DataProvider.CrQueryView.GetAxis(CrQvAxis.AxisEnum.ROWS));
            CrQvAxis columnAxis = (CrQvAxis)(Grid.ModelItem.DataProvider.CrQueryView.GetAxis(CrQvAxis.AxisEnum.COLUMNS));
            

            // A dependent model item offers no drop-area anchor and no row insert location; only
            // the column check below still applies to it.
            if (!Grid.ModelItem.IsDependent)
            {
                resultLocations.DropAreaAnchor = Grid.GetDataDropRange();

                if (rowAxis.PasteAllowed(iPasteInfo).AllowedPositions.Contains(CoePastePosition.OnElement))
                {
                    CoPasteLocation rowInsertLocation = new CoPasteLocation();
                    rowInsertLocation.Location = CoePasteLocation.Left;
                    rowInsertLocation.DropTarget = rowAxis;
                    rowInsertLocation.Position = CoePastePosition.OnElement;
                    rowInsertLocation.DropTargetVisualisationAnchor = Grid.GetDataDropRange();
                    rowInsertLocation.DropTargetVisualisationLocation = CoePasteLocation.Left;
                    resultLocations.Dictionary.Add(rowInsertLocation.Location, rowInsertLocation);
                }
            }

            // The column insert location is offered whether or not the model item is dependent,
            // keyed by Top and shown at the top edge of the data drop range.
            if (columnAxis.PasteAllowed(iPasteInfo).AllowedPositions.Contains(CoePastePosition.OnElement))
            {
                CoPasteLocation columnInsertLocation = new CoPasteLocation();

                columnInsertLocation.Location = CoePasteLocation.Top;
                columnInsertLocation.Position = CoePastePosition.OnElement;
                columnInsertLocation.DropTarget = columnAxis;
                columnInsertLocation.DropTargetVisualisationAnchor = Grid.GetDataDropRange();
                columnInsertLocation.DropTargetVisualisationLocation = columnInsertLocation.Location;
                resultLocations.Dictionary.Add(columnInsertLocation.Location, columnInsertLocation);
            }

            return resultLocations;
        }

        public override string GetDebugString()
        {
            return base.GetDebugString();
        }

        /// <summary>
        /// Returns false when the context, its first view or that view's model object is null.
        /// Otherwise it returns true only if the model object resolves to a grid cell that
        /// implements ICrDataCell.
        /// </summary>
        public static bool IsDataCell(CoCommandContext iCommandContext)
        {
            bool isMatch = false;
            if (iCommandContext != null
                && iCommandContext.FirstView != null
                && iCommandContext.FirstView.ModelObject != null)
            {
                isMatch = CrTypes.Instance.TryGetGridCell(iCommandContext.FirstView.ModelObject) is ICrDataCell;
            }

            return isMatch;
        }

        /// <summary>
        /// Determines whether the data cell supports value help.
        /// </summary>
        public bool SupportsValueHelp()
        {
            bool supportsValHelp = false;

            if (Grid.NewNewLinesActive)
            {
                int lineIndex = this.GridRow - Grid.getRowsCount();
                if (lineIndex >= 0)
                {
                    IDataGridLine lLine = Grid.ModelItem.NewLineGrid.getLine(lineIndex);
                    if (lLine == null)
                    {
                        // A missing new line is created on demand and then read again. If it is
                        // still missing, or has no cell or query-view cell at GridColumn, the
                        // result stays false.
                        CrNewLinesCheckService.InitializeNewLine(Grid.ModelItem.NewLineGrid, lineIndex);
                        lLine = Grid.ModelItem.NewLineGrid.getLine(lineIndex);
                    }

                    if (lLine != null)
                    {
                        IDataGridCell lNewLineCell = lLine.getCell(this.GridColumn);
                        if (lNewLineCell != null)
                        {
                            IQvDataCell lQvDataCell = lNewLineCell.getQueryViewCell();
                            if (lQvDataCell != null)
                            {
                                supportsValHelp = lQvDataCell.supportsValueHelp();
                            }
                        }
                    }
                }
                else
                {
                    if (this.mQvDataCell != null)
                    {
                        supportsValHelp = this.mQvDataCell.supportsValueHelp();
                    }
                }

            }
            else
            {
                if (this.mQvDataCell != null)
                {
                    supportsValHelp = this.mQvDataCell.supportsValueHelp();
                }
            }

            return supportsValHelp;
        }

        /// <summary>
        /// Gets the member accessor.
        /// </summary>
        public IInfoObjectMemberAccessor GetMemberAccessor()
        {
            // Returns null when there is no grid. A cell in a new line takes its accessor from the
            // new-line service, using the same row offset as SupportsValueHelp. A regular cell
            // returns an accessor only when its query-view cell exists and supports value help.
            IInfoObjectMemberAccessor memberAccessor = null;

            if (this.Grid == null)
            {
                return memberAccessor;
            }
            else if (IsInNewLine && Grid.NewNewLinesActive)
            {
                int lineIndex = this.GridRow - Grid.getRowsCount();
                memberAccessor = CrNewLinesCheckService.GetMemberAccessorForCell(Grid.ModelItem.NewLineGrid, lineIndex, this.GridColumn);
            }
            else
            {
                if (this.mQvDataCell != null && this.mQvDataCell.supportsValueHelp())
                {
                    memberAccessor = this.QvDataCell.getMemberAccessor();
                }
            }

            return memberAccessor;
        }

        /// <summary>
        /// Determines whether the data cell supports data cell operations.
        /// </summary>
        public bool SupportsDataCellOperations()
        {
            // Returns false for fill cells and deserialized cells, because their query-view cell
            // is null.
            bool supportsDataCellOperations = false;

            if (this.mQvDataCell != null)
            {
                supportsDataCellOperations = this.mQvDataCell.supportsDataCellOperations();
            }

            return supportsDataCellOperations;
        }

        /// <summary>
        /// Gets context string of current data cell (over its table design message).
        /// </summary>
        public override string GetContextInfo(Boolean primaryAxis)
        {
            // The primaryAxis argument is not used. The matrix is read at (column, row), and the
            // cast throws InvalidCastException if the point there is not an
            // ITableDesignSemanticPoint.
            ITableDesignSemanticPoint semPoint =
                (ITableDesignSemanticPoint)Grid.GetTableDesignManager().getMatrix().getPoint(GridColumn, GridRow);
            return CrTdOperationManager.GetDataCellOfText(CrTdOperationManager.GetUiContextString(semPoint.getContext()));
        }

        /// <summary>
        /// Initializes CrGridCell-TdType 
        /// </summary>
        /// <remarks>
        /// Class has to have correct TdType before it is added to a TdArea, else a assert is triggered
        /// </remarks>
        protected override void InitTdCellType()
        {
            // This must run before the cell is added to a table design area; virtual cells get the
            // virtual data type and all others the plain data type.
            if (this.IsVirtual)
            {
                mTdCellType = CrTdCellType.VIRTUAL_DATA_CELL;
            }
            else
            {
                mTdCellType = CrTdCellType.DATA_CELL;
            }
        }
    }
}
