using System;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;

namespace BiExcelBase.views.grid
{
    /// <summary>
    /// This class encapsulates standalone changes ("GridFormula's") from the Excel Add-In's grid formulas feature to make it independent from grid formulas implementation, 
    /// which in some cases removed a part of formula from the grid model, causing inconsistent state between grid model's formulas and standalone formulas.
    /// Used to encapsulate cell formula changes, which shouldn't be removed from the grid model, independently of grid "muting", caused during grid update.
    /// </summary>
    public class GridFormula
    {
        public string Id { get; }
        public int Row { get; }
        public int Column { get; }

        /// <summary>
        /// Computed again on each read from the current grid, so it follows the grid's mapping from
        /// coordinates to range instead of keeping a stale range.
        /// </summary>
        public EaRange FormulaPositionAsRange
        {
            get { return Grid.GetRangeFromCoordinates(Row, Column); }
        }

        public IEaItemGrid Grid { get; }
        public string Formula { get; }

        /// <summary>
        /// All arguments are checked before any property is set, so a failing call never leaves a
        /// half-built object. Row and column are zero-based, and for example (0, 0) is allowed.
        /// </summary>
        public GridFormula(string id, int row, int column, IEaItemGrid grid, string formula)
        {
            // Whitespace-only ids and formulas count as missing as well as null or empty ones.
            if (string.IsNullOrWhiteSpace(id))
                throw new ArgumentException("id");
            if (string.IsNullOrWhiteSpace(formula))
                throw new ArgumentException("formula");
            if (row < 0)
                throw new ArgumentOutOfRangeException("row", "Must be higher or equal to 0");
            if (column < 0)
                throw new ArgumentOutOfRangeException("column", "Must be higher or equal to 0");
            Grid = grid ?? throw new ArgumentNullException("grid");

            Id = id;
            Formula = formula;
            Row = row;
            Column = column;
        }

    }
}
