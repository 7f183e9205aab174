using DrameVel.Cof.Core.Localisation;
using dramevel.ip.bi.pioneer.common.commands;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.common.messagehandling;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.office;
using dramevel.ip.bi.pioneer.excel.Configuration;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.xl;
using Microsoft.Office.Interop.Excel;
using Range = Microsoft.Office.Interop.Excel.Range;

#region namespaces

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

#endregion

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// <ul>
    /// 	<li>Mimics MS Excel methods for COM Interop</li>
    /// </ul>
    /// </summary>
    public class RangeWrap : IRange, IRangeValueAttribute
    {

        #region Data
        private static CultureInfo _clientCulture = null;
        private static bool _clientCultureReplacedByParent = false;

        /// <summary>
        /// a handle to the MS XL Range interface
        /// </summary>
        internal Range mXlRange;

        private const string FormulaArrayName = "FormulaArray";

        private static readonly Type _rangeType = typeof(Range);
        #endregion Data

        #region SET UP

        /// <summary>
        /// initialize an instance of the class
        /// </summary>
        /// <param name="iRange">the MS XL Range to encapsulate</param>
        public RangeWrap(Range iRange)
		{
            mXlRange = iRange;
        }
        #endregion SET UP


        #region IRANGE MEMBERS 
        /// <summary>
        /// 	<para>Retrieves the address of the range in A1 notation.</para>
        /// </summary>
        public string Address
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(GetAddressA1);
            }
        }
        #endregion

        public bool ContainsMergedCells()
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                var consistsOfMergedCells = false;
                try
                {
                    // MergeCells returns a non-bool value, such as DBNull, when the range is only
                    // partly merged. That case counts as containing merged cells.
                    if (mXlRange.MergeCells is bool)
                    {
                        consistsOfMergedCells = (bool)mXlRange.MergeCells;
                    }
                    else
                        consistsOfMergedCells = true;
                }
                catch (Exception ex)
                {
                    CoLogger.Write("ContainsMergeCells threw an exception", ex, CoLogger.Severity.Error);
                }
                // If reading MergeCells fails, the error is logged and false is returned.
                return consistsOfMergedCells;
            });
        }

        /// <summary>
        /// <para>Returns an Application method.</para>
        /// </summary>
        public IXlApplication Application
        {
            get
            {
                // This returns the session's application object, not the one from the wrapped
                // range.
                return EaSession.Instance.XlApplication;
            }
        }


        /// <summary>
        /// <para>Returns an Areas method.</para>
        /// </summary>
        public IAreas Areas
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return new AreasWrap(mXlRange.Areas);
                });
            }
        }


        /// <summary>
        /// 	<para>Returns the column number of the first column in the range.</para>
        /// </summary>
        public int Column
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // Excel columns start at 1 and this wrapper starts at 0. Example: Excel column
                    // 3 (C) is returned as 2. Row, LastColumn and LastRow use the same base.
                    return mXlRange.Column - 1;
                });
            }
        }


        /// <summary>
        /// <para>Returns a Columns method.</para>
        /// </summary>
        public IRange Columns
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return new RangeWrap(mXlRange.Columns);
                });
            }
        }


        /// <summary>
        /// Column width set temporarily before AutoFit
        /// </summary>
        private const int EXCEL_PREPARE_FOR_AUTOFIT_COLUMN_WIDTH = 254;

        /// <summary>
        /// Column widths kept before AutoFit, by column number
        /// </summary>
        private Dictionary<int, object> mColumnWidthDictionary;

        /// <summary>
        /// Restores the column widths of columns left at the temporary width after AutoFit
        /// </summary>
        public void AdjustColumnWidthAfterAutoFit()
        {
            if (mColumnWidthDictionary == null) return;

            GetOfficeAccessor().AccessXlVoid(() =>
            {
                //Get correct range to be used in AutoFit, instead of XlRange which could be a whole column e.g. O:O
                var range = GetRangeToUseForAutoFit().XlObj as Range;

                try
                {
                    foreach (Range column in range.Columns)
                    {
                        // Only columns still at the temporary width are restored. A column that
                        // AutoFit resized keeps its new width. Columns missing from the dictionary
                        // would throw KeyNotFoundException, and that is caught below.
                        if (Math.Abs((double)column.ColumnWidth).Equals(EXCEL_PREPARE_FOR_AUTOFIT_COLUMN_WIDTH))
                        {
                            column.ColumnWidth = mColumnWidthDictionary[column.Column];
                        }
                    }
                    // Clearing the cached range makes the next GetRangeToUseForAutoFit rebuild it
                    // from mXlRange and the current grid option.
                    mRangeAutoFit = null; //Reset mRangeAutoFit, it is not needed anymore
                }
                catch (Exception ex)
                {
                    CoLogger.Write(ex, CoLogger.Severity.Error);
                }
            });
        }

        /// <summary>
        /// Keeps the current column widths and sets a temporary width before AutoFit
        /// </summary>
        public void PrepareColumnWidthForAutofit()
        {
            // A new dictionary is made on every call, so widths kept by an earlier prepare are
            // dropped. The Restore step depends on Prepare having run first on the same instance.
            mColumnWidthDictionary = new Dictionary<int, object>();

            bool previousDisplayAlertsState = EaSession.Instance.XlApplication.DisplayAlerts;
            try
            {
                // Alerts are switched off for the width change and always restored in finally,
                // even if the accessor throws.
                EaSession.Instance.XlApplication.DisplayAlerts = false;

                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    //Get correct range to be used in AutoFit, instead of XlRange which could be a whole column e.g. O:O
                    var range = GetRangeToUseForAutoFit().XlObj as Range;

                    //Keep in mind ColumnWidth of all single columns
                    //Get all ColumnWidths into dictionary so we can restore them after AutoFit
                    object columnWidth = null;
                    try
                    {
                        foreach (Range column in range.Columns)
                        {
                            var key = column.Column;

                            // Multi-area ranges can list the same column more than once. Only the
                            // first width seen for each column is kept.
                            if (!mColumnWidthDictionary.ContainsKey(key))
                            {
                                columnWidth = column.ColumnWidth;
                                mColumnWidthDictionary[key] = columnWidth;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(
                            string.Format("Attempt to read Xl.Range Column ColumnWidth with value {0} failed with the following exception", columnWidth),
                            CoLogger.Severity.Warning);
                        CoLogger.Write(ex, CoLogger.Severity.Warning);
                    }

                    //Prepare AutoFit feature:
                    //Set ColumnWidth to a high value temporarily so that all values are displayed
                    //AutoFit does not work, if ColumnWidth is too small
                    try
                    {
                        CoLogger.Write("Current Xl.Range.Columns.ColumnWidth see below:", CoLogger.Severity.Verbose);
                        CoLogger.Write(string.Format("ColumnWidth {0}", range.Columns.ColumnWidth),CoLogger.Severity.Verbose);
                        // The width is set to the temporary value for all columns at once. If this
                        // fails, it is only logged and AutoFit runs on the old widths.
                        range.Columns.ColumnWidth = EXCEL_PREPARE_FOR_AUTOFIT_COLUMN_WIDTH;
                        CoLogger.Write(string.Format("ColumnWidth after change: {0}", range.Columns.ColumnWidth), CoLogger.Severity.Verbose);
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(
                            string.Format("Attempt to set Xl.Range.Columns.ColumnWidth from {0} to {1} failed with the following exception", range.Columns.ColumnWidth, EXCEL_PREPARE_FOR_AUTOFIT_COLUMN_WIDTH),
                            CoLogger.Severity.Warning);
                        CoLogger.Write(ex, CoLogger.Severity.Warning);
                    }
                });
            }
            finally
            {
                EaSession.Instance.XlApplication.DisplayAlerts = previousDisplayAlertsState;
            }
        }

        /// <summary>
        /// Range used for AutoFit
        /// </summary>
        private Range mRangeAutoFit;
        public IRange GetRangeToUseForAutoFit()
        {
            // The range is cached on the first call and reused until AdjustColumnWidthAfterAutoFit
            // resets it. A later change to the grid option therefore has no effect until then.
            if (mRangeAutoFit != null)
            {
                return new RangeWrap(mRangeAutoFit);
            }

            //If PreserveHiddenLinesAndColumnsWhenRefreshingGrid option is true, we need to cut all hidden columns / rows from mXlRange,
            //Otherwise SpecialAutoFitColumns handles hidden columns as columns with value 0 and all hidden columns will be set to value of SpecialAutoFitColumnWidth option 
            if (new GridConfiguration().PreserveHiddenLinesAndColumnsWhenRefreshingGrid.Value)
            {
                try
                {
                    // SpecialCells throws when no cell is visible. The exception is logged, and
                    // the null result falls back to the full range below.
                    mRangeAutoFit = mXlRange.SpecialCells(Microsoft.Office.Interop.Excel.XlCellType.xlCellTypeVisible, Missing.Value);
                }
                catch (Exception ex)
                {
                    CoLogger.Write("Exception when calling SpecialCells(Xl.XlCellType.xlCellTypeVisible)", ex, CoLogger.Severity.Error);
                }

                if (mRangeAutoFit == null)
                {
                    mRangeAutoFit = mXlRange;
                }
                else
                {
                    var callIntersect = false;
                    try
                    {
                        // A visible-cells result bigger than the source range, or one whose count
                        // cannot be read, is narrowed by intersecting it with mXlRange. Other
                        // results are used as returned.
                        if (mRangeAutoFit.Cells.Count > mXlRange.Cells.Count)
                        {
                            callIntersect = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        CoLogger.Write(ex, CoLogger.Severity.Error);
                        callIntersect = true;
                    }

                    if (callIntersect)
                    {
                        var intersectedRange = Application.Intersect(new RangeWrap(mXlRange), new RangeWrap(mRangeAutoFit));
                        mRangeAutoFit = intersectedRange.XlObj as Range;
                    }
                }
            }
            else
            {
                mRangeAutoFit = mXlRange;
            }

            return new RangeWrap(mRangeAutoFit);
        }


        /// <summary>
        /// <para>Retrieves the width of all columns in the range.</para>
        /// </summary>
        public object ColumnWidth
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.ColumnWidth;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.ColumnWidth = value;
                });
            }
        }


        /// <summary>
        /// <para>Retrieves the height of all rows in the range.</para>
        /// </summary>
        public object RowHeight
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.RowHeight;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.RowHeight = value;
                });
            }
        }


        /// <summary>
        /// 	<para>Retrieves a count representing the total number of cells in a range.</para>
        /// </summary>
        public long Count
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // A null range counts as 0 cells and does not throw.
                    if (mXlRange == null) return 0;

                    long xlResult = 0;
                    // For multi-area ranges, columns times rows is summed for each area. Example:
                    // A1:B2 plus D1:D3 gives 4 + 3 = 7. The products use long, so whole-sheet
                    // ranges do not overflow int.
                    if (mXlRange.Areas.Count > 1)
                    {
                        foreach (Range subRange in mXlRange.Areas)
                        {
                            // Overlapping areas are counted once for each area they appear in.
                            xlResult += (long)subRange.Columns.Count * (long)subRange.Rows.Count;
                        }
                    }
                    else
                    {
                        xlResult = (long)mXlRange.Columns.Count * (long)mXlRange.Rows.Count;
                    }

                    return xlResult;
                });
            }
        }


        /// <summary>
        /// There is no corresponding method in Excel. Returns whether all cells of the range are blank.
        /// </summary>
        public bool IsEmpty()
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                // The range counts as empty when the number of blank cells equals the cell count.
                // A null range is reported as empty.
                return mXlRange != null
                    ? mXlRange.Application.WorksheetFunction.CountBlank(mXlRange) == ((IRange)this).Count
                    : true;
            });
        }


        /// <summary>
        /// <para>Returns a Range object representing the current array.</para>
        /// </summary>
        public IRange CurrentArray
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    try
                    {
                        return new RangeWrap(mXlRange.CurrentArray);
                    }
                    catch (System.Runtime.InteropServices.COMException comException)
                    {
                        //0x800A03EC: the range is not part of an array
                        if (comException.ErrorCode == unchecked((int)0x800a03ec)) return null;
                        throw;
                    }
                });
            }
        }


        /// <summary>
        /// <para>Returns a Font object that represents the font of the specified object</para>
        /// </summary>
        public IFont Font
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return new FontWrap(mXlRange.Font);
                });
            }
        }


        /// <summary>
        /// 	<para>Retrieves a setting that represents the formula that is to be in the range.</para>
        /// </summary>
        public object Formula
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.Formula;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.Formula = value;
                });
            }
        }


        /// <summary>
        /// <para>Retrieves a setting that represents the formula that is to be in the range.</para>
        /// </summary>
        public object FormulaLocal
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.FormulaLocal;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.FormulaLocal = value;
                });
            }
        }


        /// <summary>
        /// 	<para>Retrieves or sets the array formula of the range.</para>
        /// </summary>
        public object FormulaArray
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.FormulaArray;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.FormulaArray = value;
                });
            }
        }


        /// <summary>
        /// <para>Returns a Boolean value indicating whether a cell in a specified range is part of a multiple-cell array.</para>
        /// </summary>
        public bool HasArray
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    bool nativeHasArray = false;
                    var haValue = mXlRange.HasArray;
                    // A mixed range returns a non-bool value. That is reported as false here;
                    // HasArrayObj returns the raw value instead.
                    if (haValue != null && haValue is bool)
                    {
                        nativeHasArray = (bool)haValue;
                    }

                    return nativeHasArray;
                });
            }
        }

        /// <summary>
        /// <para>Returns the raw object value (Microsoft.Office.Interop.Excel.Range.HasArray) indicating wether a cell in a specified range is part of a multiple-cell array.</para>
        /// </summary>
        public object HasArrayObj
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.HasArray;
                });
            }
        }


        /// <summary>
        /// <para>Returns a bool indicating whether a cell contains a formula.  
        /// Returns null if the range holds cells with and without formulas</para>
        /// </summary>
        public bool? HasFormula
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    bool? nativeHasFormula = null;
                    try
                    {
                        // A mixed range or a failed read gives null, never false.
                        if (mXlRange.HasFormula != null && mXlRange.HasFormula is bool)
                        {
                            nativeHasFormula = (bool)mXlRange.HasFormula;
                        }
                    }
                    catch
                    {
                    }
                    return nativeHasFormula;
                });
            }
        }


        /// <summary>
        /// <para>Retrieves the height of all the rows in the range.</para>
        /// </summary>
        public double Height
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return (double)mXlRange.Height;
                });
            }
        }


        /// <summary>
        /// <para>Retrieves a constant in the Xl.XlHAlign enumeration that represents the horizontal alignment of the specified object.</para>
        /// </summary>
        public EaXlHAlign HorizontalAlignment
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return (EaXlHAlign)mXlRange.HorizontalAlignment;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.HorizontalAlignment = value;
                });
            }
        }


        /// <summary>
        /// <para>Returns a constant in the Xl.XlVAlign enumeration that represents the vertical alignment of the specified object.</para>
        /// </summary>
        public EaXlVAlign VerticalAlignment
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return (EaXlVAlign)mXlRange.VerticalAlignment;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.VerticalAlignment = value;
                });
            }
        }


        /// <summary>
        /// <para>Indicates whether a row or column had been hidden.</para>
        /// </summary>
        public bool Hidden
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    bool nativeHidden = false;
                    var haValue = mXlRange.Hidden;
                    if (haValue != null && haValue is bool)
                    {
                        nativeHidden = (bool)haValue;
                    }

                    return nativeHidden;
                });
            }
        }



        /// <summary>
        /// 	<para>Retrieves or sets the indent level of the range.</para>
        /// </summary>
        public int IndentLevel
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return (int)mXlRange.IndentLevel;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.IndentLevel = (object)value;
                });
            }
        }


        /// <summary>
        /// 	<para>Returns the column number of the last column in the specified range/</para>
        /// </summary>
        public int LastColumn
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // Column is already 0-based, so the result is also 0-based. Example: C:E gives
                    // 2 + 3 - 1 = 4.
                    return Column + mXlRange.Columns.Count - 1;
                });
            }
        }


        /// <summary>
        /// 	<para>Returns the row number of the last row in the specified range.</para>
        /// </summary>
        public int LastRow
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // This is 0-based like Row. Example: rows 5 to 7 give 4 + 3 - 1 = 6.
                    return Row + mXlRange.Rows.Count - 1;
                });
            }
        }


        /// <summary>
        /// <para>Returns the distance between the left edge of the range and the left edge of column A on the worksheet.</para>
        /// </summary>
        public double Left
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return (double)mXlRange.Left;
                });
            }
        }


        /// <summary>
        /// <para>Returns a Name object that represents the name of a range</para>
        /// </summary>
        public IName Name
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    IName nativeName = null;
                    Name nativeRangeName = null;

                    try
                    {
                        // Reading Name throws when the range has no name. That case, and any
                        // non-Name result, both return null.
                        nativeRangeName = mXlRange.Name as Name;
                    }
                    catch (Exception)
                    {
                    }

                    if (nativeRangeName != null)
                    {
                        nativeName = new NameWrap(nativeRangeName);
                    }

                    return nativeName;
                });
            }
        }


        /// <summary>
        /// <para>Returns the format code for the object.</para>
        /// </summary>
        public object NumberFormat
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.NumberFormat;
                });
            }
        }


        /// <summary>
        /// 	<para>Returns the row number of the first row in the range.</para>
        /// </summary>
        public int Row
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.Row - 1;
                });
            }
        }


        /// <summary>
        /// <para>Returns a Rows method.</para>
        /// </summary>
        public IRange Rows
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return new RangeWrap(mXlRange.Rows);
                });
            }
        }


        /// <summary>
        /// <para>Returns or sets the style of the range.</para>
        /// </summary>
        public IStyle Style
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return new StyleWrap((Microsoft.Office.Interop.Excel.Style)mXlRange.Style);
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.Style = value.XlObject;
                });
            }
        }


        /// <summary>
        /// <para>Returns the text of the range.</para>
        /// </summary>
        public object Text
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.Text;
                });
            }
        }


        /// <summary>
        /// <para>Returns the distance between the top edge of the range and the top edge of row 1 on the worksheet.</para>
        /// </summary>
        public double Top
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return (double)mXlRange.Top;
                });
            }
        }


        /// <summary>
        /// <para>Returns the Value2 of the range.</para>
        /// </summary>
        public object Value2
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.Value2;
                });
            }
        }


        /// <summary>
        /// <para>Returns or sets whether the text of the range is wrapped.</para>
        /// </summary>
        public bool WrapText
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return (bool)mXlRange.WrapText;
                });
            }
            set
            {
                GetOfficeAccessor().AccessXlVoid(() =>
                {
                    mXlRange.WrapText = (object)value;
                });
            }
        }


        /// <summary>
        /// <para>Returns the width of the range.</para>
        /// </summary>
        public double Width
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return (double)mXlRange.Width;
                });
            }
        }


        /// <summary>
        /// <para>Returns a Border object that represents the border of the specified Range object.</para>
        /// </summary>
        public IBorder GetBorder(int i)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                return
                    new BorderWrap(
                        mXlRange.Borders[
                            (Microsoft.Office.Interop.Excel.XlBordersIndex)i]);
            });
        }


        /// <summary>
        /// <para>Returns a Characters object that represents a range of characters within the object's text.</para>
        /// </summary>
        public ICharacters GetCharacters(int iStart, int iLength)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                return
                    new CharactersWrap(
                        mXlRange.get_Characters(iStart + 1, iLength));
            });
        }


        /// <summary>
        /// <para>Returns a Range object that represents a single cell in a worksheet.</para>
        /// </summary>
        public IRange GetCell(int iCol, int iRow)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                // 0-based column and row indexes are turned into the 1-based arguments of
                // get__Default, relative to the range's top-left cell. Note the argument order:
                // row comes before column.
                return
                    new RangeWrap(
                        (Range)mXlRange.get__Default(
                            iRow + 1,
                            iCol + 1));
            });
        }


        /// <summary>
        /// <para>Returns a Range object that represents a single row.</para>
        /// </summary>
        public IRange GetRow(int iRow)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                var lastColumn = LastColumn;
                var column = Column;
                var row = Row;
                // iRow is 0-based and relative to the range. The last cell is found from the
                // range's column count: LastColumn - Column + 1.
                Range firstCell = mXlRange.get__Default(iRow + 1, 1);
                Range lastCell = mXlRange.get__Default(iRow + 1, lastColumn - column + 1);
                // Offsetting by -row and -column and giving mXlRange as RelativeTo produces
                // relative addresses. get_Range then resolves them against mXlRange itself.
                string firstAddress = firstCell.get_Offset(-row, -column).get_Address(false, false, XlReferenceStyle.xlA1, Missing.Value, mXlRange);
                string lastAddress = lastCell.get_Offset(-row, -column).get_Address(false, false, XlReferenceStyle.xlA1, Missing.Value, mXlRange);
                return
                    new RangeWrap(
                        mXlRange.get_Range(firstAddress, lastAddress));
            });
        }


        /// <summary>
        /// 	<para>Sets a range of cells to a value.</para>
        /// </summary>
        public void SetValue2(object iObject)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                mXlRange.Value2 = iObject;

                EaSession.Instance.CheckThrowStoredException();
            });
        }


        /// <summary>
        /// 	<para>Selects the current range.</para>
        /// </summary>
        public void Select()
        {
            GetOfficeAccessor().AccessXlVoid(SelectRange);
        }


        /// <summary>
        /// <para>Finds specific information in a range.</para>
        /// </summary>
        public IRange Find(
         object iWhat,
         IRange iAfter,
         EaXlFindLookIn iLookIn,
         EaXlFindLookAt iLookAt,
         EaXlSearchOrder iSearchOrder,
         EaXlSearchDirection iSearchDirection,
         object iMatchCase,
         object iMatchByte,
         object iSearchFormat)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                return FindInRange(iWhat, iAfter, iLookIn, iLookAt, iSearchOrder, iSearchDirection, iMatchCase, iMatchByte, iSearchFormat);
            });
        }


        /// <summary>
        /// <para>Returns a Range object that represents all the cells that match the specified type and value.</para>
        /// </summary>
        public IRange SpecialCells(EaXlCellType iCellType)
        {
            var xlOfficeAccessor = GetOfficeAccessor();
            // Excel throws when no cell matches. Logging is turned off for this call and the
            // result becomes null. The caller's logging setting is restored in finally.
            bool logError = xlOfficeAccessor.LogError;
            try
            {
                xlOfficeAccessor.LogError = false;
                return xlOfficeAccessor.AccessXlReturn(() =>
                {
                    return GetSpecialCells(iCellType);
                });
            }
            catch
            {
                return null;
            }
            finally
            {
                xlOfficeAccessor.LogError = logError;
            }
        }


        /// <summary>
        /// <para>Returns a Range object that represents all the cells that match the specified type and value.</para>
        /// </summary>
        public IRange SpecialCells(EaXlCellType iCellType, object iValue)
        {
            // Unlike the overload without a value, this one lets the "no cells found" exception
            // reach the caller.
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                return GetSpecialCells(iCellType, iValue);
            });
        }




        /// <summary>
        /// <para>Returns a Range object that represents the range in which formulas will need to be recalculated when the contents of the referring cells change.</para>
        /// </summary>
        public IRange Dependents
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    // The previous IgnoreEvents value is saved and put back rather than reset to
                    // false, so nested callers keep their own setting.
                    var ignoreEvents = EaSession.Instance.IgnoreEvents;
                    try
                    {
                        //Dependents causes unwanted SheetDeactivate and SheetActivate event firing , which we don't want to listen for
                        EaSession.Instance.IgnoreEvents = true;
                        var dependents = mXlRange.Dependents;
                        if (dependents != null)
                        {
                            return new RangeWrap(dependents);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        EaSession.Instance.IgnoreEvents = ignoreEvents;
                    }
                    // A range with no dependents throws in Excel. Both that case and a null result
                    // return null.
                    return null;
                });
            }
        }

        /// <summary>
        /// <para>Returns a Range object that represents all the cells in the specified range.</para>
        /// </summary>
        public List<IRange> Cells
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    var nativeCells = new List<IRange>();
                    foreach (Range xlc in mXlRange.Cells)
                    {
                        var ieaXlCell = new RangeWrap(xlc);
                        nativeCells.Add(ieaXlCell);
                    }
                    return nativeCells;
                });
            }
        }

        #region MS HELP METHODS
        /// <summary>
        /// Copy Range to SAP Bi Range
        /// </summary>
        /// <param name="iDestination">the destination range</param>
        public void Copy(IRange iDestination)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                // Copy and Cut silently do nothing when the destination is not a RangeWrap,
                // because only that type exposes the native range.
                if (!(iDestination is RangeWrap))
                {
                    return;
                }

                mXlRange.Copy(((RangeWrap)iDestination).mXlRange);
            });
        }


        /// <summary>
        /// Cut Range to SAP Bi Range
        /// </summary>
        /// <param name="iDestination">the destination range</param>
        public void Cut(IRange iDestination)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                if (!(iDestination is RangeWrap))
                {
                    return;
                }
                mXlRange.Cut(((RangeWrap)iDestination).mXlRange);
            });
        }


        /// <summary>
        /// Marks the range as to be recalculated.
        /// </summary>
        public void Dirty()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                mXlRange.Dirty();
            });
        }


        /// <summary>
        /// <para>Returns a Boolean value that indicates whether two Range objects are equal.</para>
        /// <para>This method returns True if the range you specify refers to the same range as the object on which you run this method</para>
        ///	<para>otherwise it returns false.</para>
        /// </summary>
        /// <param name="iFriend"></param>
        /// <returns>Whether the range equals the passed range</returns>
        public override bool Equals(object iFriend)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                if (iFriend is RangeWrap)
                {
                    var nativeRange = (RangeWrap)iFriend;
                    // Equality compares the COM wrapper objects, not the addresses. Use IsEquals
                    // to compare A1 addresses on the same sheet.
                    return mXlRange.Equals(nativeRange.mXlRange);
                }
                return false;
            });
        }


        /// <summary>
        /// <para>Compares the A1 addresses of two ranges on the same worksheet</para>
        /// </summary>
        /// <param name="iObj"></param>
        /// <returns>whether the item equals the object </returns>
        public bool IsEquals(object iObj)
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                var result = false;
                if (iObj is RangeWrap)
                {
                    var item = (RangeWrap)iObj;
                    // Ranges on different worksheets are never equal here, even when their
                    // addresses are the same.
                    if (mXlRange.Worksheet == item.mXlRange.Worksheet)
                    {
                        var a1range = mXlRange.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value);
                        var a1rangeItem = item.mXlRange.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value);
                        result = (a1range.Equals(a1rangeItem));
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// <para>Returns a hash code for the range.</para>
        /// </summary>
        /// <returns>hash code for the range</returns>
        public override int GetHashCode()
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                // The hash comes from the COM wrapper. Two wrappers for the same cells can hash
                // differently, the same way Equals may not match them.
                return mXlRange.GetHashCode();
            });
        }

        /// <summary>
        /// <para>Returns the Address of the Range</para>
        /// </summary>
        private string GetAddressA1()
        {
            return mXlRange.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value);
        }
        #endregion


        /// <summary>
        /// <para>Sets the format code for the object using Invariant culture.</para>
        /// <para>useClientCulture can be set to true, which causes that the client culture is used</para>
        /// </summary>
        /// <param name="formatString"></param>
        /// <param name="useClientCulture"></param>
        public void SetNumberFormat(string formatString, bool useClientCulture = true)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                if (_clientCulture == null)
                {
                    // The culture is cached in a static field shared by all instances, so the
                    // first caller's thread culture wins. After a parent fallback, every later
                    // call uses the parent culture.
                    _clientCulture = Locale.CurrentThreadCulture;
                }

                var args = new object[]{
                         formatString,//formatString
                    };
                try
                {
                    // NumberFormat is set through reflection so that a CultureInfo can be passed
                    // to the late-bound call. Excel then reads the format string in that culture;
                    // passing null leaves the culture choice to the binder.
                    _rangeType.InvokeMember(
                        nameof(mXlRange.NumberFormat),
                        System.Reflection.BindingFlags.SetProperty,
                        null,
                        mXlRange,
                        args,
                        useClientCulture ? _clientCulture : null);
                }
                catch (Exception ex)
                {
                    if (ex.InnerException == null)
                    {
                        throw;
                    }

                    // Only the "parameter is incorrect" HRESULT from the inner COM exception
                    // triggers the culture fallback; any other failure, or a failure with no inner
                    // exception, is rethrown to the caller.
                    var excInnerExcHr = (uint)ex.InnerException.HResult;
                    if (excInnerExcHr == 0x80070058) //0x80070058 = The parameter is incorrect
                    {
                        if (!_clientCultureReplacedByParent)
                        {
                            var clientCultureOld = _clientCulture;
                            // Fallback happens at most once per process: the parent culture of the
                            // client culture is used and the static flag blocks a second swap.
                            // Example: a specific culture whose language pack is missing is
                            // replaced by its neutral parent, and the call is retried once.
                            _clientCulture = CultureInfo.GetCultureInfo(_clientCulture.Parent.TextInfo.CultureName);
                            _clientCultureReplacedByParent = true;

                            var msg = CoLanguageOptions.GetLocalizedText("msg.ReplacedOfficeLanguage",
                            "Client culture {0} is not a neutral culture. Microsoft Office language pack for client culture {0} does not exist. Client culture is replaced by parent culture {1} .",
                            clientCultureOld, _clientCulture);
                            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Success, msg));

                            //Try with parent culture (neutral culture)
                            this.SetNumberFormat(formatString, useClientCulture);
                        }
                        else
                        {
                            // Reached only after the parent culture has already been tried. The
                            // format is then left unset and the user gets a warning; no exception
                            // is raised.
                            var msg = CoLanguageOptions.GetLocalizedText("msg.MissingOfficeLanguage",
                            "Setting the number format '{0}' for range '{1}' on sheet '{2}' failed because the appropriate Microsoft Office language pack is not installed. For more details, see SAP note 3148555.",
                            formatString, ((IRange)this).Address, ((IRange)this).Worksheet.Name);
                            EaSession.Instance.Messenger.Add(new CoMessengerConfig(CoeMessageType.Warning, msg));
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            });
        }

        /// <summary>
        /// <para>Returns a string representing the format code for the object.</para>
        /// </summary>
        /// <returns>string representation of number format code</returns>
        public string GetNumberFormat()
        {
            return GetOfficeAccessor().AccessXlReturn(() =>
            {
                if (_clientCulture == null)
                {
                    _clientCulture = Locale.CurrentThreadCulture;
                }

                // The getter uses the same cached culture as SetNumberFormat, so a format string
                // read back here is written in the culture that SetNumberFormat would use to parse
                // it.
                object result = _rangeType.InvokeMember(
                        nameof(mXlRange.NumberFormat),
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        mXlRange,
                        null,
                        _clientCulture);

                if(result != null)
                {
                    return result.ToString();
                }

                return "";
            });
        }


        /// <summary>
        /// <para>Returns or sets the value of a Range object.</para>
        /// <para>The type is optional, the value defaults to Value, at least that's the way we seem to consume it.</para>
        /// </summary>
        public object Value
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(GetDefaultValue);
            }
        }

        private object GetDefaultValue()
        {
            return mXlRange[XlRangeValueDataType.xlRangeValueDefault];
        }


        /// <summary>
        /// <para>Returns a IWorksheet interface.</para>
        /// <para>Please note that if you only want to get the name of the worksheet to which the work area belongs, you need not resort to this interface.</para>
        /// </summary>
        public IWorksheet Worksheet
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(GetWorksheet);
            }
        }

        private IWorksheet GetWorksheet()
        {
            return new WorksheetWrap(mXlRange.Worksheet);
        }


        /// <summary>
        /// <para>Returns a IWorksheet interface.</para>
        /// <para>Please note that if you only want to get the name of the worksheet to which the work area belongs, you need not resort to this interface.</para>
        /// </summary>
        public IWorksheet Parent
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(GetParentWorksheet);
            }
        }
        
        private IWorksheet GetParentWorksheet()
        {
            return new WorksheetWrap(mXlRange.Worksheet);
        }


        #region DERIVED DEFINED MEMBERS 
        /// <summary>
        /// <para>I have created this read-only property but one which doesn't correspond to an intrinsic property</para>
        /// <para>I include for reasons of ease and clarity.</para>
        /// <para>This method returns the underlying MS XL range</para>
        /// </summary>
        public object XlObj
        {
            get
            {
                return mXlRange;
            }
        }


        /// <summary>
        /// <para>I have created this read-only property but one which doesn't correspond to an intrinsic property</para>
        /// <para>I include for reasons of ease and clarity.</para>
        /// <para>This method reads the underlying property returning null if it can't be read</para>
        /// </summary>
        public bool? Locked
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    bool? result = null;
                    try
                    {
                        if (mXlRange.Locked != null && mXlRange.Locked is bool)
                        {
                            result = (bool)mXlRange.Locked;
                        }
                    }
                    catch (Exception)
                    /* Exception thrown if Locked is not applicable in this context */
                    {
                    }
                    return result;
                });
            }
        }


        /// <summary>
        /// <para>I have created this read-only property but one which doesn't correspond to an intrinsic property</para>
        /// <para>I include for reasons of ease and clarity.</para>
        /// <para>This method reads the underlying MS XL property.</para>
        /// </summary>
        public Range XlRange
        {
            get
            {
                return mXlRange;
            }
        }


        /// <summary>
        /// <para>Autofits the columns in the range.</para>
        /// </summary>
        public void AutoFit()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                try
                {
                    mXlRange.AutoFit();
                }
                catch (Exception ex)
                {
                    CoLogger.Write(ex, CoLogger.Severity.Error);
                }
            });
        }


        /// <summary>
        /// <para>Calculates a range.</para>
        /// </summary>
        public void Calculate()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                mXlRange.Calculate();
            });
        }


        /// <summary>
        /// <para>Clears the range.</para>
        /// </summary>		
        public void Clear()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                try
                {
                    //SET THIS FLAG TO PASS MERGED RANGES WITHOUT READING CELL VALUES
                    EaSession.Instance.IsCurrentlyClearingRangeContent = true;

                    // DBNull means the range is partly merged. It is unmerged first, the same as a
                    // fully merged range.
                    object MergeCells = mXlRange.MergeCells;
                    if (MergeCells == DBNull.Value || (bool)MergeCells)
                    {
                        mXlRange.UnMerge();
                    }

                    mXlRange.Clear();
                }
                finally
                {
                    // The flag is reset even if unmerge or clear throws. The stored exception
                    // check runs only after a clean finish.
                    EaSession.Instance.IsCurrentlyClearingRangeContent = false;
                }

                EaSession.Instance.CheckThrowStoredException();
            });
        }


        /// <summary>
        /// <para>Clears all the values in the range.</para>
        /// </summary>
        public void ClearContents()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                try
                {
                    //SET THIS FLAG TO PASS MERGED RANGES WITHOUT READING CELL VALUES
                    EaSession.Instance.IsCurrentlyClearingRangeContent = true;
                    // ClearContents and ClearFormats always unmerge first, even if nothing in the
                    // range is merged.
                    mXlRange.UnMerge();
                    mXlRange.ClearContents();
                }
                finally
                {
                    EaSession.Instance.IsCurrentlyClearingRangeContent = false;
                }
                EaSession.Instance.CheckThrowStoredException();
            });
        }


        /// <summary>
        /// <para>Clears the formatting for the range.</para>
        /// </summary>
        public void ClearFormats()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                mXlRange.UnMerge();

                mXlRange.ClearFormats();

                EaSession.Instance.CheckThrowStoredException();
            });
        }


        /// <summary>
        /// <para>Adds a comment to the range</para>
        /// <para>SOME EXCEL INTERNAL NUMBER ROUNDING INTRODUCES COMMENT DISPLAY INSTABILITIES IF YOU USE THIS:</para>
        /// </summary>
        /// <param name="iText">The comment text</param>
        public void AddComment(string iText)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                mXlRange.AddComment(iText);
            });
        }


        /// <summary>
        /// <para>Adds a comment to the range.</para>
        /// <para>No rounding. To fix the Excel scaling issue (when showing / hiding comment) autofit has to be used.</para>
        /// </summary>
        /// <param name="iText">The comment text</param>
        /// <param name="iAutofit">Determines whether autofit permitted</param>
        public void AddComment(string iText, bool iAutofit)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                var xlComment = mXlRange.AddComment(iText);
                if (iAutofit && xlComment != null && xlComment.Shape != null && xlComment.Shape.TextFrame != null)
                {
                    xlComment.Shape.TextFrame.AutoSize = true;
                }
            });
        }


        /// <summary>
        /// Adds a comment to the range
        /// </summary>
        /// <param name="iComment">The CrComment object containing the comment details</param>
        public void AddComment(CrComment iComment)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                // Make sure Excel connects the comment to the correct author
                var oldUsername = mXlRange.Application.UserName;
                // Excel takes the comment author from Application.UserName. The name is swapped in
                // only for a non-empty author and put back at the end. If something throws in
                // between, it is not put back.
                if (!string.IsNullOrEmpty(iComment.Author))
                {
                    mXlRange.Application.UserName = iComment.Author;
                }

                // Any existing comment is removed first, so AddComment does not fail on a cell
                // that already has one.
                mXlRange.ClearComments();

                var nativeComment = mXlRange.AddComment(iComment.Text);

                // Update comment shape size, if specified
                if (iComment.ShapeWidth > 0.0f && iComment.ShapeHeight > 0.0f)
                {
                    mXlRange.Comment.Shape.Width = iComment.ShapeWidth;
                    mXlRange.Comment.Shape.Height = iComment.ShapeHeight;
                }

                // Update comment shape relative position, if specified (after comment size has changed)
                if (iComment.ShapeRelativeLeftPosition != 0.0f && iComment.ShapeRelativeTopPosition != 0.0f)
                {
                    try
                    {
                        // Convert from string to float and parse the values
                        float topPos = float.Parse(mXlRange.Top.ToString()) + iComment.ShapeRelativeTopPosition;
                        // Left is measured from the cell's right edge. Example: Left 100 + Width
                        // 50 + offset 10 gives 160.
                        float leftPos = float.Parse(mXlRange.Left.ToString()) + float.Parse(mXlRange.Width.ToString()) + iComment.ShapeRelativeLeftPosition;

                        // Restore the shape top/left based on any potential relative position. ("> 0" instead of "!= 0" guards us against weird negative values)
                        if (leftPos > 0.0f || topPos > 0.0f)
                        {
                            // Order is important here (positions first), changing either property can affect the other one
                            mXlRange.Comment.Shape.Top = topPos;
                            mXlRange.Comment.Shape.Left = leftPos;
                        }
                    }
                    catch
                    {
                        CoLogger.Write("RangeWrap - Couldn't restore relative comment position of cell " + ((IRange)this).Address, CoLogger.Severity.Error);
                    }
                }

                // Make sure comment visibility is accurate after all comment updates are done, in particular after changes to size/position
                mXlRange.Comment.Visible = iComment.Visible;

                // Update formatted text, if specified
                if (!string.IsNullOrEmpty(iComment.FormattedText))
                {
                    // Formatted text is applied last, through a wrapper around the newly added
                    // comment.
                    var newComment = new CommentWrap(nativeComment);
                    newComment.FormattedText = iComment.FormattedText;
                }

                // Restore username
                mXlRange.Application.UserName = oldUsername;

            });
        }


        /// <summary>
        /// Shows comment shape of this cell. If cell has no comment yet, an empty comment is added.
        /// </summary>
        public void ShowCommentShape()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                var xlComment = mXlRange.Comment;

                // This adds an empty comment when there is none. Shift+F2 is then sent to Excel as
                // keystrokes, so it acts on whatever is active in Excel, not necessarily this
                // cell.
                if (xlComment == null)
                    xlComment = mXlRange.AddComment(Missing.Value);

                if (xlComment != null)
                    xlComment.Application.SendKeys("+{F2}", Missing.Value);
            });
        }


        /// <summary>
        /// Toggles comment shape of this cell. Subsequent changes to reference may break this function.
        /// </summary>
        public void ShowHideCommentShape()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                var xlComment = mXlRange.Comment;

                // Nothing happens if the cell has no comment.
                if (xlComment != null)
                    xlComment.Visible = !xlComment.Visible;
            });
        }


        /// <summary>
        /// Specifies whether the cell has a comment
        /// </summary>
        public bool HasComment
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(() =>
                {
                    return mXlRange.Comment != null;
                });
            }
        }


        /// <summary>
        /// Removes all comments from the cell
        /// </summary>
        public void RemoveComments()
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                mXlRange.ClearComments();
            });
        }


        /// <summary>
        /// <para>Returns me the core accessor (the invocation layer</para>
        /// </summary>
        /// <returns></returns>
        private CrOfficeAccessor GetOfficeAccessor()
        {
            return CrSession.Instance.OfficeAccessor;
        }

        /// <summary>
        /// 	<para>Applies the auto filter items to the range.</para>
        /// </summary>
        /// <param name="iList"></param>
        public void SetAutoFilter(EaAutoFilterItems iList)
        {
            GetOfficeAccessor().AccessXlVoid(() =>
            {
                try
                {
                    bool atLeastOnePropertyApplied = false;
                    int indexCount = 0;

                    foreach (var filterItem in iList.FilterItemList)
                    {
                        // The index counts up for every entry, including nulls and skipped
                        // operators. This keeps each filter aligned with its field number in the
                        // range, starting at 1.
                        indexCount++; // must count up index to add an entry ... emulates AutoFilterfunctionality

                        if (filterItem != null)
                        {
                            // Two-criteria operators pass Criteria2. The other branches use
                            // Criteria1 only.
                            if (filterItem.Operator == EaXlAutoFilterOperator.xlFilterAnd || filterItem.Operator == EaXlAutoFilterOperator.xlFilterOr)
                            {
                                mXlRange.AutoFilter(
                                    indexCount,
                                    filterItem.Criteria1,
                                    (XlAutoFilterOperator)filterItem.Operator,
                                    filterItem.Criteria2);
                                atLeastOnePropertyApplied = true;
                            }
                            else
                            {
                                if (filterItem.Operator == EaXlAutoFilterOperator.xlAND ||
                                    filterItem.Operator == EaXlAutoFilterOperator.xlOR ||
                                    filterItem.Operator == EaXlAutoFilterOperator.xlExcept ||
                                    filterItem.Operator == EaXlAutoFilterOperator.xlNotExcept)
                                {
                                    //Not supported by MS Excel

                                }
                                else
                                {
                                    // A missing operator is applied as a plain one-criterion
                                    // filter.
                                    if (!filterItem.Operator.HasValue)
                                    {
                                        mXlRange.AutoFilter(
                                               indexCount,
                                               filterItem.Criteria1,
                                               XlAutoFilterOperator.xlAnd);
                                        atLeastOnePropertyApplied = true;
                                    }
                                    else
                                    {
                                        // Only operator values above zero are passed on. Zero or
                                        // negative values are skipped without any error.
                                        if ((int)filterItem.Operator.Value > 0)
                                        {
                                            mXlRange.AutoFilter(
                                                indexCount,
                                                filterItem.Criteria1,
                                                (XlAutoFilterOperator)filterItem.Operator);
                                            atLeastOnePropertyApplied = true;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // we want to AutoFilter all elements .
                    // This is the way to avoid leftover filters.
                    if (!atLeastOnePropertyApplied)
                    {
                        mXlRange.AutoFilter(
                            1,
                            Missing.Value,
                            XlAutoFilterOperator.xlAnd);
                    }
                }
                catch (Exception ex)
                {
                    // Any failure partway through is only logged, so some fields may already be
                    // filtered.
                    CoLogger.Write(ex, CoLogger.Severity.Error);
                }
            });
        }

        #endregion DERIVED DEFINED MEMBERS 


        #region METHODS

        /// <summary>
        /// Selects the range.
        /// </summary>
        private void SelectRange()
        {
            bool okayToSelect = true;
            // Very hidden sheets are never selected; the attempt is only logged. Plain hidden
            // sheets are made visible first.
            if (mXlRange.Worksheet.Visible == XlSheetVisibility.xlSheetVeryHidden)
            {
                CoLogger.Write("Trying to select a very  hidden range: " + mXlRange.get_Address(Missing.Value, Missing.Value, XlReferenceStyle.xlA1, Missing.Value, Missing.Value), CoLogger.Severity.Warning);
                okayToSelect = false;
            }
            else if (mXlRange.Worksheet.Visible == XlSheetVisibility.xlSheetHidden) //hidden sheets are made visible before selecting the range
            {
                mXlRange.Worksheet.Visible = XlSheetVisibility.xlSheetVisible;
                EaSession.Instance.CheckThrowStoredException();
            }

            if (okayToSelect)
            {
                // The workbook is activated before the sheet, and the sheet before the range.
                // Excel can only select a range on the active sheet.
                if (mXlRange.Application.ActiveWorkbook != mXlRange.Worksheet.Parent)
                {
                    ((Workbook)mXlRange.Worksheet.Parent).Activate();
                    EaSession.Instance.CheckThrowStoredException();
                }



                if (mXlRange.Application.ActiveSheet != mXlRange.Worksheet)
                {
                    mXlRange.Worksheet.Activate();
                    EaSession.Instance.CheckThrowStoredException();
                }

                mXlRange.Select();

                EaSession.Instance.CheckThrowStoredException();
            }

        }


        /// <summary>
        /// Finds specific information in the range.
        /// </summary>
        /// <param name="iWhat"></param>
        /// <param name="iAfter"></param>
        /// <param name="iLookIn"></param>
        /// <param name="iLookAt">XlLookAt.xlPart or Xl.xlWhole</param>
        /// <param name="iSearchOrder">XlSearchOrder.xlByRows or Xl.xlByColumns</param>
        /// <param name="iSearchDirection">XlSearchDirection.xlNext or Xl.xlPrevious which sets the direction</param>
        /// <param name="iMatchCase"></param>
        /// <param name="iMatchByte"></param>
        /// <param name="iSearchFormat"></param>
        /// <returns></returns>
        private IRange FindInRange(
         object iWhat,
         IRange iAfter,
         EaXlFindLookIn iLookIn,
         EaXlFindLookAt iLookAt,
         EaXlSearchOrder iSearchOrder,
         EaXlSearchDirection iSearchDirection,
         object iMatchCase,
         object iMatchByte,
         object iSearchFormat)
        {
            IRange xlResult = null;

            Range nativeFind = mXlRange.Find(
                iWhat,
                iAfter == null ? Missing.Value : ((RangeWrap)iAfter).mXlRange,
                (int)iLookIn,
                (int)iLookAt,
                (int)iSearchOrder,
                (XlSearchDirection)iSearchDirection,
                iMatchCase != null ? iMatchCase : Missing.Value,
                iMatchByte != null ? iMatchByte : Missing.Value,
                iSearchFormat != null ? iSearchFormat : Missing.Value);

            // When Find has no match it returns null, and null is returned here too.
            if (nativeFind != null)
            {
                xlResult = new RangeWrap(nativeFind);
            }

            return xlResult;
        }



        /// <summary>
        /// <para>Returns a Range object that represents all the cells that match the specified type.</para>
        /// </summary>
        /// <param name="iCellType"></param>
        /// <returns></returns>
        private IRange GetSpecialCells(EaXlCellType iCellType)
        {
            return GetSpecialCells(iCellType, Missing.Value);
        }

        /// <summary>
        /// <para>Returns a Range object that represents all the cells that match the specified type and value.</para>
        /// </summary>
        /// <param name="iCellType"></param>
        /// <param name="iValue"></param>
        /// <returns></returns>
        private IRange GetSpecialCells(EaXlCellType iCellType, object iValue)
        {
            IRange xlResult = null;

            Range nativeRange = mXlRange.SpecialCells((XlCellType)iCellType, iValue);
            if (nativeRange != null)
            {
                xlResult = new RangeWrap(nativeRange);
            }

            return xlResult;
        }
        /// <summary>
        ///	Does a range overlap another range?
        /// </summary>
        /// <param name="rangeToCompare"></param>
        /// <returns></returns>
        public bool Overlaps(IRange rangeToCompare)
        {
            // Null never overlaps anything, and neither do ranges on different worksheets. All
            // comparisons use the first area's bounds only.
            if (rangeToCompare == null)
            {
                return false;
            }

            var result = false;

            if (rangeToCompare.Worksheet.Equals(Worksheet))
            {
                //rangeToCompare lineIsOnTopOf this
                //rangeToCompare lineIsAtEndOf this
                //rangeToCompare lineIsLeftOf this
                if (Contains(rangeToCompare.Column, rangeToCompare.Row) ||
                    Contains(rangeToCompare.Column, rangeToCompare.LastRow) ||
                    Contains(rangeToCompare.LastColumn, rangeToCompare.Row) ||
                    Contains(rangeToCompare.LastColumn, rangeToCompare.LastRow) ||
                    //this lineIsOnTopOf rangeToCompare 
                    //this lineIsAtEndOf rangeToCompare  
                    //this lineIsLeftOf rangeToCompare 
                    rangeToCompare.Contains(Column, Row) ||
                    rangeToCompare.Contains(Column, LastRow) ||
                    rangeToCompare.Contains(LastColumn, Row) ||
                    rangeToCompare.Contains(LastColumn, LastRow))
                {
                    result = true;
                }
                else if (IsSlicedBy(rangeToCompare) || rangeToCompare.IsSlicedBy(this))
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        ///	Does a range contain a point (column index, row index)?
        /// </summary>
        /// <param name="col"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool Contains(int col, int row)
        {
            // Bounds are inclusive and 0-based, the same as Column and Row.
            return (Column <= col &&
                      LastColumn >= col &&
                      Row <= row &&
                      LastRow >= row);
        }


        /// <summary>
        /// Is Range sliced in two by another Range, i.e. does the other range cross it
        /// vertically or horizontally without any of its corners lying inside?
        /// </summary>
        public bool IsSlicedBy(IRange rangeToCheck)
        {
            // i.e., normal cross                        
            if (rangeToCheck.Column > Column &&
                rangeToCheck.Column < LastColumn &&
                rangeToCheck.Row < Row &&
                rangeToCheck.LastRow > LastRow)
            {
                return true;
            }

            // i.e. horizontal
            if (rangeToCheck.Row > Row &&
                rangeToCheck.Row < LastRow &&
                rangeToCheck.Column < Column &&
                rangeToCheck.LastColumn > LastColumn)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Merges this IRange across columns. Note! This method takes no arguments.
        /// </summary>
        public void Merge()
        {
            // Merge and UnMerge call Excel directly, not through the office accessor used by the
            // other members.
            mXlRange.Merge();
        }


        /// <summary>
        /// Unmerges this IRange across columns
        /// </summary>
        public void UnMerge()
        {
            mXlRange.UnMerge();
        }


        #endregion


    }
}
