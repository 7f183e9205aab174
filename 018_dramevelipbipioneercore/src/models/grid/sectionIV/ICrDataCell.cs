using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using dramevel.ip.bi.pioneer.core.models.grid.cell;

namespace dramevel.ip.bi.pioneer.core.models.grid.sectionIV
{
    /// <summary>
    /// Data cell of the result area, carrying format, unit, lock and planning input state.
    /// </summary>
    public interface ICrDataCell
      : ICrGridCell,
        ICrAlertCell
    {
        /// <summary>
        /// The CellFormat JSON configuration of the data cell
        /// </summary>
        string CellFormat
        { get; set; }

        /// <summary>
        /// If true the unit of the data cell is visible
        /// </summary>
        bool IsUnitVisible
        { get; set; }

        /// <summary>
        /// RS data cell
        /// </summary>
        IRsDataCell RsDataCell
        { get; set; }

        /// <summary>
        /// QV data cell
        /// </summary>
        IQvDataCell QvDataCell
        { get; set; }

        /// <summary>
        /// true, if mixed units should be displayed in the cell
        /// </summary>
        bool DisplayMixedUnitCurrencyValue
        { get; set; }

        /// <summary>
        /// states, whether the field has DataInputContent
        /// </summary>
        bool HasDataInputContent
        { get; set; }

        /// <summary>
        /// Returns if the data cell is locked
        /// </summary>
        bool IsLocked
        { get; set; }

        /// <summary>
        /// Returns if the data cell supports value help.
        /// </summary>
        /// <returns>True if the data cell supports value help, otherwise false</returns>
        bool SupportsValueHelp();

        /// <summary>
        /// returns the member accessor of the data cell
        /// </summary>
        /// <returns>member accessor if available, otherwise null</returns>
        IInfoObjectMemberAccessor GetMemberAccessor();

        /// <summary>
        /// returns true, if the data cell supports data cell operations
        /// </summary>
        /// <returns>true, if the data cell supports data cell operations; otherwise, false</returns>
        bool SupportsDataCellOperations();


      
    }
}
