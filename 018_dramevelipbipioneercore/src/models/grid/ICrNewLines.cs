using dramevel.ip.bi.@base.application.display.matrix;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.consumer;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.cell;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.pivot.manager;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.models.grid
{
    /// <summary>
    /// interface for new lines
    /// </summary>
    public interface ICrNewLines
        : IInteractiveMatrixCallback
    {
        /// <summary>
        /// table design manager accessor
        /// </summary>
        ITableDesignManager TableDesignManager
        { set; }

        /// <summary>
        /// matrix accessor
        /// </summary>
        IMxGridMatrix Matrix
        { set; }

        /// <summary>
        /// number of new lines
        /// </summary>
        int NumberOfNewLines
        { set; get; }
        
        /// <summary>
        /// transfers new lines to bics
        /// </summary>
        /// <returns>states whether action is successful</returns>
        bool TransferNewLinesToBics();

        /// <summary>
        /// states whether at least one new line contains at least one valid entry
        /// </summary>
        /// <returns>true, if at least one new line is valid; otherwise, false</returns>
        bool AtLeastOneNewLineIsValid();

        /// <summary>
        /// discards all new lines
        /// </summary>
        void DiscardNewLines();

        /// <summary>
        /// marks all entered new lines as not transfered to bips select
        /// </summary>
        bool MarkAllNewLinesAsNotTransferedToBics();

        /// <summary>
        /// Returns the pivot cell at the given grid column and row, so callers can reach the
        /// underlying query view cell of a new line position.
        /// </summary>
        IPivotCell GetPivotCell(int iColumn, int iRow);

        /// <summary>
        /// Stores information about Cells to CrNewLines internal members
        ///E.g. store information about NewLine Cells to a filtered list. 
        /// This is filtered so that only one cell per Line is added to the list.
        /// This Data can be used to alter the designer and calculate new lines.
        /// </summary>
        bool ProcessNewLineCells();

        /// <summary>
        /// Sets the text typed into a new line cell; the result reports whether the cell accepted
        /// it.
        /// </summary>
        bool SetNewLineCellText(int iCol, int iRow, string iText);

        /// <summary>
        /// Sets how a header cell in a new line is presented; the result reports whether the change
        /// was applied.
        /// </summary>
        bool SetNewLineHeaderCellPresentation(int iCol, int iRow, Presentation iPresentation);

        /// <summary>
        /// Assigns a characteristic member to a header cell of a new line; the result reports
        /// success.
        /// </summary>
        bool SetNewLineHeaderCellCharacteristicMember(int iCol, int iRow, IQvCharacteristicMember iCharacteristicMember);

        /// <summary>
        /// Assigns an attribute member to a header cell of a new line; the result reports success.
        /// </summary>
        bool SetNewLineHeaderCellAttributeMember(int iCol, int iRow, IQvAttributeMember iAttributeMember);

        /// <summary>
        /// Flags or clears a planning error on a new line cell, for a value that could not be
        /// accepted.
        /// </summary>
        void SetNewLinePlanError(int iCol, int iRow, bool iHasInvalidValue);

        /// <summary>
        /// Rebuilds the lookup from characteristics to grid columns; call it after the column
        /// layout changes so new line entries land in the right column.
        /// </summary>
        void RebuildCharacteristicToColumnMap();
    }

}
