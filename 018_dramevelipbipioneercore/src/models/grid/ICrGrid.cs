namespace dramevel.ip.bi.pioneer.core.models.grid
{
    using dramevel.ip.bi.pioneer.core.exceptions;
    using dramevel.ip.bi.pioneer.core.Interfaces;
    using dramevel.ip.bi.pioneer.common.main;
    using dramevel.ip.bi.pioneer.common.models;
    using dramevel.ip.bi.pioneer.common.utils.debug;
    using dramevel.ip.bi.pioneer.core.main;
    using dramevel.ip.bi.pioneer.core.models;
    using dramevel.ip.bi.pioneer.core.models.grid.matrix;
    using dramevel.ip.bi.pioneer.core.models.items;
    using dramevel.ip.bi.@base.application.display;
    using dramevel.ip.bi.@base.application.display.matrix;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
    using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign.style;
    using constants = dramevel.ip.bi.bics.dataaccess.@base.constants;

    /// <summary>
    /// A grid is a representation of type IMatrix which additionally contains the grid specific properties needed for displaying the matrix in the UI.
    /// </summary>
    public interface ICrGrid : ICrMatrix, ICoDebugSupport
    {
        /// <summary>
        /// Ranges for an attribute, a characteristic and the data drop area in the grid.
        /// </summary>
        CrRange GetAttributeRange(CrQvAttribute iAttr);
        CrRange GetCharacteristicRange(CrQvCharacteristic iChar);
        CrRange GetDataDropRange();

        /// <summary>
        /// New-line operations at grid level that mirror those on ICrDataProvider.
        /// </summary>
        bool TransferNewLinesToBics();

        bool AtLeastOneNewLineIsValid();

        bool MarkAllNewLinesAsNotTransferedToBics();

        bool DiscardNewLines();

        #region TableDesigne             

        void ResetTableDesignManager();

        /// <summary>
        /// Largest row and column indexes requested so far.
        /// </summary>
        int MaxRequestedIndexColumns { get; set; }
        int MaxRequestedIndexRows { get; set; }

        #region Performance measurement

        void ResetPivotCellPerformanceMeasurement();
        /// <summary>
        /// Writes the accumulated pivot cell timing for the given row.
        /// </summary>
        void WritePivotCellPefromanceMeasurmentAkkumuluatorTraceLine(int iRow);

        #endregion

        #endregion

        #region Layer stuff
        CrModelItemGrid ModelItem { get; }
        #endregion Layer Stuff

        #region Grid Interface
        CrGridSettings Settings { get; set; }

        bool HasScalingUnitsInColHeader { get; }

        bool HasScalingUnitsInRowHeader { get; }

        /// <summary>
        /// Returns the number of lines added by the user. -1 if new lines are not enabled. At least one line has to be available
        /// </summary>
        int NoOfNewLines { get; }

        bool NewNewLinesActive { get; }

        bool IsNewLinesEnabled { get; }

        IMxGridMatrix GetGridMatrix();

        /// <summary>
        /// Tells whether the line at this index on the given axis is virtual.
        /// </summary>
        bool IsVirtualLine(TdAxis iLineType, int iIndex);

        bool IsNewLine(int iRowIndex);

        void DeactivateNewLines();

        void ProcessNewLineCells();

        /// <summary>
        /// Lets axis sharing turn new lines off.
        /// </summary>
        bool AxisSharingDisableNewLines { get; set; }

        /// <summary>
        /// BW does not allow two lines in the same query view, in this case this property is used as follows:
        /// The initial value is set by getting the user setting DB "numberOfInitialEmptyLines" CrUserSetting. "nIL {n} BW".
        /// For n=0, NumberOfFillLines must always be at least 1 afterwards.
        /// Later the value is set while calculating the matrix and reading information about max lines from the TE. 
        /// </summary>
        int NumberOfFillLines { get; set; }

        /// <summary>
        /// Get the style of the first non-header cell in the specified column.
        /// Note: so far only needed for UIUtil.PivotCompare.
        /// </summary>
        ITdCellStyle GetStyleOfNonHeaderCellForSpecificColumn(int iGridColumn);
        ITdCellStyle GetStyleOfNonHeaderCellForSpecificLine(int iGridRow);

        /// <summary>
        /// Rebuilds the matrix instance only when it is out of date.
        /// </summary>
        void UpdateMatrixInstanceIfOutdated();
        #endregion Grid Interface
    }
}
