namespace DrameVel.Cof.Interfaces.Excel.Formulas
{
    /// <summary>
    /// Info on reference to a specific range in Excel, e.g "C3:E14"
    /// </summary>
    public class FormulaRangeReference
    {
        /// <summary>
        /// All values are stored as given; none are validated, and RangeEnd is null for a
        /// single-cell reference.
        /// </summary>
        public string Workbook { get; }

        /// <summary>
        /// The Worksheet name, e.g. "Sheet1"
        /// </summary>
        public string Sheet { get; }

        /// <summary>
        /// The start address of the range, e.g. "C3"
        /// </summary>
        public string RangeStart { get; }

        /// <summary>
        /// The end address of the range, e.g. "E14"
        /// </summary>
        public string RangeEnd { get; }

        public FormulaRangeReference(string workbook, string sheet, string rangeStart, string rangeEnd = null)
        {
            Workbook = workbook;
            Sheet = sheet;
            RangeStart = rangeStart;
            RangeEnd = rangeEnd;
        }
    }
}
