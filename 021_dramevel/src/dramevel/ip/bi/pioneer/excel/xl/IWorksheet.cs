using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.office;
using Microsoft.Office.Interop.Excel;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Wrapper over a worksheet; the raw interop sheet is also exposed.
    /// </summary>
    public interface IWorksheet
    {
        /// <summary>
        /// Raw interop worksheet, for calls the wrapper does not cover.
        /// </summary>
        Worksheet Worksheet { get; }

        /// <summary>
        /// Gets the application
        /// </summary>
        IXlApplication Application { get; }

        /// <summary>
        /// Get comment objects
        /// </summary>
        IComment[] Comments { get; }

        /// <summary>
        /// Getter for custom properties
        /// </summary>
        ICustomProperties CustomProperties { get; }

        /// <summary>
        /// Determines text direction
        /// </summary>
        Boolean DisplayRightToLeft { get; set; }

        /// <summary>
        /// A collection of ListObject objects. Use the ListObjects
        /// </summary>
        IListObjects ListObjects { get; }

        /// <summary>
        /// Gets the chart objects
        /// </summary>
        IEnumerable ChartObjects { get; }

        /// <summary>
        /// True means enable AutoFilter mode, false means disable AutoFilter mode
        /// </summary>
        Boolean AutoFilterMode { get; set; }

        /// <summary>
        /// Gets the AutoFilter Object for a worksheet
        /// </summary>
        IAutoFilter AutoFilter
        {
            get;

        }

        /// <summary>
        /// Name of the worksheet.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// PioneerSheetId
        /// </summary>
        string PioneerSheetId { get; set; }

        /// <summary>
        /// Remove the PioneerSheetId
        /// </summary>
        void RemovePioneerSheetId();

        /// <summary>
        /// Determines whether a worksheet is protected (locked) so that it cannot be modified.
        /// </summary>
        bool ProtectContents { get; }

        /// <summary>
        /// Sheet visibility
        /// </summary>
        bool Visible { get; set; }

        /// <summary>
        /// Sheet visibility == very hidden
        /// </summary>
        bool VisibilityVeryHidden { get; }

        /// <summary>
        /// Used range.
        /// </summary>
        IRange UsedRange { get; }

        /// <summary>
        /// The parent of the worksheet.
        /// </summary>
        IWorkbook Parent { get; }

        /// <summary>
        /// Returns every cell of the sheet as one range.
        /// </summary>
        IRange GetCells();

        /// <summary>
        /// Get the chart.
        /// </summary>
        IChart GetChart(String iChartObjectName);

        /// <summary>
        /// Get the range from upper left corner to bottom right corner.
        /// </summary>
        IRange GetRange(IRange iTopLeft, IRange iBottomRight);

        /// <summary>
        /// Get the range for the given address.
        /// </summary>
        IRange GetRange(String iAddress);

        /// <summary>
        /// Get the range from upper left corner to bottom right corner.
        /// </summary>
        IRange GetRange(String iTopLeft, String iBottomRight);

        /// <summary>
        /// Add a chart.
        /// </summary>
        IChart AddChart();

        /// <summary>
        /// Activate this worksheet.
        /// </summary>
        void Activate();

        /// <summary>
        /// Add a picture.
        /// </summary>
        IShape AddPicture(String iFilename, CrMsoTriState iLinkToFile, CrMsoTriState iSaveWithDocument, float iLeft, float iTop, float iWidth, float Height);

        /// <summary>
        /// Get shapes.
        /// </summary>
        IShapes Shapes { get; }

        /// <summary>
        /// Removes the sheet from its workbook.
        /// </summary>
        void Delete();

        /// <summary>
        /// Returns the new copy of the sheet, not the original.
        /// </summary>
        IWorksheet Copy();

        /// <summary>
        /// Calculate.
        /// </summary>
        void Calculate();

        /// <summary>
        /// Reads the script text stored under the given name.
        /// </summary>
        string GetScriptText(string iName);

        /// <summary>
        /// Removes the script text stored under the given name.
        /// </summary>
        void RemoveScriptText(string iName);

        /// <summary>
        /// Unprotect the worksheet using password.
        /// </summary>
        void Unprotect(String iPassword);

        /// <summary>
        /// Add a hyperlink.
        /// </summary>
        void AddHyperlink(IRange iHyperlinkRange, String iAddress, String iSubAddress, String iScreenTip, String iTextToDisplay);

    }
}
