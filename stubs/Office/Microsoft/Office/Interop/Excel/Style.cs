// Stand-in for the office host's Style type: only the members the program calls.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Style
    {
        dynamic AddIndent { get; set; }
        bool BuiltIn { get; }
        Font Font { get; }
        Interior Interior { get; }
        dynamic FormulaHidden { get; set; }
        dynamic HorizontalAlignment { get; set; }
        dynamic VerticalAlignment { get; set; }
        dynamic IncludeAlignment { get; set; }
        dynamic IncludeBorder { get; set; }
        dynamic IncludeFont { get; set; }
        dynamic IncludeNumber { get; set; }
        dynamic IncludePatterns { get; set; }
        dynamic IncludeProtection { get; set; }
        dynamic IndentLevel { get; set; }
        dynamic Locked { get; set; }
        dynamic MergeCells { get; set; }
        string Name { get; }
        string NameLocal { get; }
        dynamic NumberFormat { get; set; }
        dynamic NumberFormatLocal { get; set; }
        dynamic Orientation { get; set; }
        dynamic ReadingOrder { get; set; }
        dynamic ShrinkToFit { get; set; }
        dynamic WrapText { get; set; }
        dynamic Delete();
        /// <summary>
        /// Gives one Border by index here, where the host's Style offers a Borders property
        /// returning the whole collection.
        /// </summary>
        Border get_Borders(object Index);
    }
}
