/*
 * Adds grid lookups to an item: its table design formulas, as a read-only collection, and the
 * range at a given row and column.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.views;
using BiExcelBase.views.grid;

namespace dramevel.ip.bi.pioneer.excel.models
{
    public interface IEaItemGrid : IEaItem
    {
        IReadOnlyCollection<GridFormula> GetTableDesignFormulas();
        EaRange GetRangeFromCoordinates(int row, int column);
    }
}
