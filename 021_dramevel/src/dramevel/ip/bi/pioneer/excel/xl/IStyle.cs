/*
 * Describes the operations and settings of one named workbook cell style, with its font, interior
 * and borders reached through further interfaces and formatting values typed as enums from the
 * formatting namespace.
 */
using dramevel.ip.bi.pioneer.excel.formatting;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// A cell style of the workbook.
    /// </summary>
    public interface IStyle
    {
        void Copy(EaStyle style);

        IFont Font { get; }

        IInterior Interior { get; }

        IBorder GetBorder(int i);

        string Name { get; }

        string NameLocal { get; }

        /// <summary>
        /// Typed only as object, so callers must cast it to whatever the implementation wraps.
        /// </summary>
        object XlObject { get; }

        bool BuiltIn { get; }

        bool AddIndent { get; set; }

        bool FormulaHidden { get; set; }

        EaXlHAlign HorizontalAlignment { get; set; }

        EaXlVAlign VerticalAlignment { get; set; }

        bool IncludeAlignment { get; set; }

        bool IncludeBorder { get; set; }

        bool IncludeFont { get; set; }

        bool IncludeNumber { get; set; }

        bool IncludePatterns { get; set; }

        bool IncludeProtection { get; set; }

        int IndentLevel { get; set; }

        bool Locked { get; set; }

        string NumberFormat { get; set; }

        int Orientation { get; set; }

        EaXlReadingOrder ReadingOrder { get; set; }

        bool ShrinkToFit { get; set; }

        bool WrapText { get; set; }

        object Delete();
    }
}
