using System;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Wrapper over a cell range; the interop object itself is exposed through XlObj.
    /// </summary>
    public interface IRange
    {
        String Address
        {
            get;
        }

        /// <summary>
        /// Gets the application
        /// </summary>
        IXlApplication Application
        {
            get;
        }

        /// <summary>
        /// Range collection of areas (un-adjacent cells within a range).
        /// </summary>
        IAreas Areas
        {
            get;
        }

        /// <summary>
        /// Column of the first cell of the range.
        /// </summary>
        int Column { get; }

        IRange Columns { get; }

        System.Object ColumnWidth
        {
            get;
            set;
        }

        System.Object RowHeight
        {
            get;
            set;
        }

        /// <summary>
        /// Long rather than int, because a whole-sheet range holds more cells than an int can
        /// count.
        /// </summary>
        long Count
        {
            get;
        }

        IRange CurrentArray
        {
            get;
        }

        /// <summary>
        /// Get the font interface.
        /// </summary>
        IFont Font
        {
            get;
        }

        /// <summary>
        /// Get the formula object.
        /// </summary>
        System.Object Formula
        {
            get;
            set;
        }

        System.Object FormulaLocal
        {
            get;
            set;
        }

        System.Object FormulaArray
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable so it can report a range that mixes cells with and without formulas.
        /// </summary>
        Nullable<bool> HasFormula
        {
            get;
        }

        bool HasArray
        {
            get;
        }

        bool HasComment
        {
            get;
        }

        bool IsEmpty();

        System.Object HasArrayObj
        {
            get;
        }

        double Height { get; }

        /// <summary>
        /// Get or set the horizontal alignment property.
        /// </summary>
        EaXlHAlign HorizontalAlignment { get; set; }

        /// <summary>
        /// Get or set the vertical alignment property.
        /// </summary>
        EaXlVAlign VerticalAlignment { get; set; }

        bool Hidden { get; }

        /// <summary>
        /// Get or set the text indentation.
        /// </summary>
        int IndentLevel { get; set; }

        int LastColumn { get; }

        int LastRow { get; }

        double Left { get; }

        IName Name { get; }

        /// <summary>
        /// The number format as an object, because a range with mixed formats gives no single
        /// string.
        /// </summary>
        System.Object NumberFormat { get; }

        int Row { get; }

        IRange Rows { get; }

        IStyle Style { get; set; }

        System.Object Text { get; }

        double Top { get; }

        /// <summary>
        /// Get the value object
        /// </summary>
        System.Object Value2 { get; }

        /// <summary>
        /// Get or set the wrap text property.
        /// </summary>
        bool WrapText { get; set; }

        double Width { get; }

        IWorksheet Worksheet { get; }

        /// <summary>
        /// The underlying interop range object, for calls the wrapper does not cover.
        /// </summary>
        System.Object XlObj { get; }

        /// <summary>
        /// Returns value that shows if a Range is locked or not.
        /// </summary>
        Nullable<bool> Locked
        {
            get;
        }

        /// <summary>
        /// Get the dependents
        /// </summary>
        IRange Dependents { get; }

        /// <summary>
        /// True if any cell of the range is part of a merged area.
        /// </summary>
        bool ContainsMergedCells();

        /// <summary>
        /// Add a comment to the range.
        /// </summary>
        void AddComment(String iText);

        /// <summary>
        /// Add a comment to the range.
        /// </summary>
        void AddComment(String iText, bool iAutofit);

        /// <summary>
        /// Add a comment to the range.
        /// </summary>
        void AddComment(dramevel.ip.bi.pioneer.core.models.CrComment iComment);

        /// <summary>
        /// Present the range in a best fit manner.
        /// </summary>
        void AutoFit();

        /// <summary>
        /// Calculate the range.
        /// </summary>
        void Calculate();

        /// <summary>
        /// Clear the range.
        /// </summary>
        void Clear();

        /// <summary>
        /// Clear the contents of the range.
        /// </summary>
        void ClearContents();

        /// <summary>
        /// Clear the format of the range.
        /// </summary>
        void ClearFormats();

        /// <summary>
        /// Copy the range.
        /// </summary>
        void Copy(IRange iDestination);

        /// <summary>
        /// Cut.
        /// </summary>
        void Cut(IRange iDestination);

        /// <summary>
        /// Mark all cells as dirty.
        /// </summary>
        void Dirty();

        /// <summary>
        /// Get the border interface.
        /// </summary>
        IBorder GetBorder(int i);

        /// <summary>
        /// Get the characters.
        /// </summary>
        ICharacters GetCharacters(int iStart, int iLength);

        /// <summary>
        /// Get a cell.
        /// </summary>
        IRange GetCell(int iCol, int iRow);

        /// <summary>
        /// Get a row.
        /// </summary>
        IRange GetRow(int iRow);

        /// <summary>
        /// Get the number format.
        /// </summary>
        String GetNumberFormat();

        /// <summary>
        /// Get the find.
        /// </summary>
        IRange Find(System.Object iWhat, IRange iAfter, EaXlFindLookIn iLookIn, EaXlFindLookAt iLookAt, EaXlSearchOrder iSearchOrder, EaXlSearchDirection iSearchDirection, System.Object iMatchCase = null, System.Object iMatchByte = null, System.Object iSearchFormat = null);

        /// <summary>
        /// Compare the current range with the given one.
        /// </summary>
        bool IsEquals(System.Object lRange);

        /// <summary>
        /// Remove comments.
        /// </summary>
        void RemoveComments();

        /// <summary>
        /// Show the comment shape.
        /// </summary>
        void ShowCommentShape();

        /// <summary>
        /// Show or hide the comment shape.
        /// </summary>
        void ShowHideCommentShape();

        /// <summary>
        /// Select the range.
        /// </summary>
        void Select();

        /// <summary>
        /// Set the value object (2).
        /// </summary>
        void SetValue2(System.Object iObject);

        /// <summary>
        /// Set the NumberFormat to the specified format string.
        /// </summary>
        void SetNumberFormat(string formatString, bool useClientCulture = true);

        /// <summary>
        /// Set the autofilter for the range value.
        /// </summary>
        void SetAutoFilter(EaAutoFilterItems iList);

        /// <summary>
        /// Special cells.
        /// </summary>
        IRange SpecialCells(EaXlCellType iCellType);

        /// <summary>
        /// Special cells.
        /// </summary>
        IRange SpecialCells(EaXlCellType iCellType, System.Object iValue);

        /// <summary>
        /// Adjust the column widths.
        /// </summary>
        void AdjustColumnWidthAfterAutoFit();

        /// <summary>
        /// Prepare columns for auto-fit.
        /// </summary>
        void PrepareColumnWidthForAutofit();

        /// <summary>
        /// Get the range to use for auto fit.
        /// </summary>
        IRange GetRangeToUseForAutoFit();

        /// <summary>
        /// Merge.
        /// </summary>
        void Merge();

        /// <summary>
        /// UnMerge.
        /// </summary>
        void UnMerge();

        /// <summary>
        /// Check if a range contains a column and row.
        /// </summary>
        bool Contains(int col, int row);

        /// <summary>
        /// Check if this range is sliced by the given one. A sliced range shares one, two or three borders. Overlapping not.
        /// </summary>
        bool IsSlicedBy(IRange rangeToCheck);

        /// <summary>
        /// Check whether this range overlaps a given one.
        /// </summary>
        bool Overlaps(IRange rangeToCompare);
    }
}
