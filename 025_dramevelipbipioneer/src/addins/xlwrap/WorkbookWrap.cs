/*
 * Specialises WorkbookWrapBase for Excel workbooks by supplying the file format code and the file
 * extension. It reads the interop workbook held by the base class as mXlWorkbook, and each read
 * runs inside the session's office accessor.
 */
namespace dramevel.ip.bi.pioneer.addins.xlwrap
{
    using System;
    using IO = System.IO;
    using Microsoft.Office.Interop.Excel;

    public class WorkbookWrap : WorkbookWrapBase
    {
        public WorkbookWrap(Microsoft.Office.Interop.Excel.Workbook iWorkbook)
            : base(iWorkbook)
        {
        }

        public override int FileFormat
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(
                    delegate
                        {
                            XlFileFormat lFileFormat;
                            // A workbook with a VB project is reported as
                            // xlOpenXMLWorkbookMacroEnabled, unless its format is in the legacy
                            // list or is xlExcel12. For example, an xlOpenXMLWorkbook that carries
                            // macros reports the macro-enabled code. An xlExcel8 workbook with
                            // macros keeps xlExcel8, and a workbook without a VB project keeps its
                            // own format.
                            if (!(Array.IndexOf(new[]
                                                  {
                                                      XlFileFormat.xlExcel2, XlFileFormat.xlExcel3,
                                                      XlFileFormat.xlExcel5, XlFileFormat.xlExcel5,
                                                      XlFileFormat.xlExcel9795, XlFileFormat.xlExcel8
                                                  },mXlWorkbook.FileFormat) > -1) && 
                                mXlWorkbook.FileFormat != XlFileFormat.xlExcel12 && 
                                mXlWorkbook.HasVBProject)
                            {
                                lFileFormat = XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
                            }
                            else
                            {
                                lFileFormat = mXlWorkbook.FileFormat;
                            }
                            return (int)lFileFormat;
                        }
                );
            }
        }

        /// <summary>
        /// Returns the base class's GetFileFormatString result, computed inside the accessor.
        /// </summary>
        public override string Extension
        {
            get
            {
                return GetOfficeAccessor().AccessXlReturn(
                    delegate
                    {
                        return GetFileFormatString();
                    }
                );
            }
        }
    }
}
