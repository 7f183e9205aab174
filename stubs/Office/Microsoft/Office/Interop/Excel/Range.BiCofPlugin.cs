// Stand-in for the office host's Range type: the members the add-in's spreadsheet wraps call. Values of
// the host's variant type are dynamic, as they are when the interop types are embedded.
namespace Microsoft.Office.Interop.Excel
{
    public partial interface Range
    {
        Application Application { get; }
        Worksheet Worksheet { get; }

        /// <summary>The cell at a row and column counted from the range's first cell, from 1.</summary>
        [System.Runtime.CompilerServices.IndexerName("Value")]
        dynamic this[object RowIndex, object ColumnIndex] { get; }

        PivotTable PivotTable { get; }
        Areas Areas { get; }
        Range Cells { get; }
        Range Columns { get; }
        int Column { get; }
        int Row { get; }
        Comment Comment { get; }
        Range CurrentArray { get; }
        Range Dependents { get; }
        Font Font { get; }
        Borders Borders { get; }
        dynamic FormulaArray { get; set; }
        dynamic FormulaLocal { get; set; }
        dynamic HasArray { get; }
        dynamic HasFormula { get; }
        dynamic Height { get; }
        dynamic Width { get; }
        dynamic Left { get; }
        dynamic Top { get; }
        dynamic Hidden { get; set; }
        dynamic HorizontalAlignment { get; set; }
        dynamic VerticalAlignment { get; set; }
        dynamic IndentLevel { get; set; }
        dynamic Locked { get; set; }
        dynamic MergeCells { get; set; }
        dynamic Name { get; set; }
        dynamic NumberFormat { get; set; }
        dynamic NumberFormatLocal { get; set; }
        dynamic Style { get; set; }
        dynamic Text { get; }
        dynamic Value2 { get; set; }
        dynamic WrapText { get; set; }
        Comment AddComment(object Text = null);
        dynamic AutoFilter(object Field = null, object Criteria1 = null, XlAutoFilterOperator Operator = XlAutoFilterOperator.xlAnd, object Criteria2 = null, object VisibleDropDown = null);
        dynamic Calculate();
        dynamic Clear();
        void ClearComments();
        dynamic ClearContents();
        dynamic ClearFormats();
        dynamic Copy(object Destination = null);
        dynamic Cut(object Destination = null);
        void Dirty();
        /// <summary>
        /// Every argument is required here; the host requires only What and makes the rest,
        /// SearchDirection too, optional.
        /// </summary>
        Range Find(object What, object After, object LookIn, object LookAt, object SearchOrder, XlSearchDirection SearchDirection, object MatchCase, object MatchByte, object SearchFormat);
        void Merge(object Across = null);
        void UnMerge();
        /// <summary>
        /// Value is optional on the host but required here.
        /// </summary>
        Range SpecialCells(XlCellType Type, object Value);
        string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1, object External = null, object RelativeTo = null);
        /// <summary>
        /// Start and Length are optional on the host but required here.
        /// </summary>
        Characters get_Characters(object Start, object Length);
        /// <summary>
        /// Both offsets are optional on the host but required here.
        /// </summary>
        Range get_Offset(object RowOffset, object ColumnOffset);
        Range get_Range(object Cell1, object Cell2 = null);
        dynamic get__Default(object RowIndex, object ColumnIndex);
    }
}
