using dramevel.ip.bi.pioneer.core.office;
using Microsoft.Office.Core;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.addins.xlwrap;
using dramevel.ip.bi.pioneer.controls;

namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    /// <summary>
    /// Wrapper class on the excel Application object. Should be used to wrap the excel application instance always.
    /// </summary>
    public class XlApplicationWrap : XlAppWrapBase
    {
        #region constructor
        /// <summary>
        /// Creates a XlApplicationWrap object from the given excel Application.
        /// </summary>
        /// <param name="iApp">Excel application instance.</param>
        public XlApplicationWrap(Microsoft.Office.Interop.Excel.Application iApp): base(iApp)
        {
            // This registry path is fixed for every instance and is set after the base constructor
            // has run.
            mRegKey = "SOFTWARE\\Microsoft\\Office\\Excel\\AddIns\\ExcelAddin";
        }
        #endregion

        #region public properties / methods
        /// <summary>
        /// Returns/Sets Cursor property on the Excel object.
        /// </summary>
        public override CrMsoMousePointerEnum Cursor
        {
            get
            {
                return (CrMsoMousePointerEnum)mXlApplication.Cursor;
            }

            set
            {
                // The value goes straight to the host, so it stays in effect until something sets
                // the cursor again.
                mXlApplication.Cursor = (Microsoft.Office.Interop.Excel.XlMousePointer)value;
            }
        }

        /// <summary>
        /// Returns the Excel file filters with xltx, xltm and xlt
        /// </summary>
        /// <returns></returns>
        public override string GetTemplateFileFilters()
        {
            System.Text.StringBuilder aFilters = new System.Text.StringBuilder();
            // Each filter is a "description,pattern" pair and pairs are joined by commas, so every
            // pair except the last needs a trailing comma or two entries run together.
            aFilters.Append("Excel Template (*.xltx),*.xltx,");
            aFilters.Append("Excel Macro-Enabled Template (*.xltm),*.xltm,");
            aFilters.Append("Excel 97-2003 Template (*.xlt),*.xlt");
            return aFilters.ToString();
        }

        /// <summary>
        /// Returns the file filters
        /// </summary>
        /// <returns>Returns the Excel file filters with xlsx, xlsm, xlsb and xls</returns>
        public override string GetDocumentFilters()
        {
            System.Text.StringBuilder aFilters = new System.Text.StringBuilder();
            // The order of these pairs is the order GetDocumentFilterIndex relies on: xlsx is 1,
            // xlsm 2, xlsb 3, xls 4.
            aFilters.Append("Excel Workbook (*.xlsx),*.xlsx,");
            aFilters.Append("Excel Macro-Enabled Workbook (*.xlsm),*.xlsm,");
            aFilters.Append("Excel Binary Workbook (*.xlsb),*.xlsb,");
            aFilters.Append("Excel 97-2003 Workbook (*.xls),*.xls");
            return aFilters.ToString();
        }

        /// <summary>
        /// returns the file filter index for the file format.
        /// </summary>
        /// <param name="iFileFormat">Xl document format.</param>
        /// <returns>Document filter index.</returns>
        public override int GetDocumentFilterIndex(int iFileFormat)
        {
            // Indexes are 1-based and follow the order of the pairs in GetDocumentFilters, so
            // reordering those filters means renumbering these cases. Any format not listed, such
            // as a template format, falls back to 1, the xlsx filter.
            int aResult = 1;
            switch (iFileFormat)
            {
                case (int)XlFileFormat.xlOpenXMLWorkbook:
                    aResult = 1;
                    break;
                case (int)XlFileFormat.xlOpenXMLWorkbookMacroEnabled:
                    aResult = 2;
                    break;
                case (int)XlFileFormat.xlExcel12:
                    aResult = 3;
                    break;
                case (int)XlFileFormat.xlExcel8:
                    aResult = 4;
                    break;

            }
            return aResult;
        }

        /// <summary>
        /// Returns the Command Bar Wrap for Excel
        /// </summary>
        public override ICrCommandBars CommandBars
        {
            get
            {
                // The host object is read through the office accessor rather than directly.
                return GetOfficeAccessor().AccessXlReturn<ICrCommandBars>( () =>
                {
                    // When the host exposes no command bars, callers get null instead of a
                    // wrapper, so they must check for null.
                    if (mXlApplication.CommandBars != null)
                        return new CommandBarsWrap2007(mXlApplication.CommandBars);
                    else
                        return null;
                });
            }
        }
        #endregion
    }
}
