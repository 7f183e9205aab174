using System.Linq;
using Microsoft.Office.Interop.Excel;
using dramevel.ip.bi.pioneer.core.office;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;

namespace dramevel.ip.bi.pioneer.excel.xl
{
    /// <summary>
    /// Wrapper over a workbook; the raw interop workbook is also exposed.
    /// </summary>
    public interface IWorkbook : ICrOfficeDocument
    {
        /// <summary>
        /// Raw interop workbook, for calls the wrapper does not cover.
        /// </summary>
        Workbook Workbook { get; }

        /// <summary>
        /// Worksheets of workbook
        /// </summary>
        IWorksheets Worksheets { get; }

        /// <summary>
        /// Charts of workbook, also worksheets.
        /// </summary>
        IWorksheets Charts { get; }

        /// <summary>
        /// Active sheet of workbook
        /// </summary>
        IWorksheet ActiveSheet { get; }

        /// <summary>
        /// Windows of workbook
        /// </summary>
        IWindows Windows { get; }

        /// <summary>
        /// Styles of workbook
        /// </summary>
        IStyles Styles { get; }

        /// <summary>
        /// Getter for custom xml parts
        /// </summary>
        ICustomXMLParts CustomXMLParts { get; }

        /// <summary>
        /// maxRow
        /// </summary>
        int MaxRow { get; }

        /// <summary>
        /// maxCol
        /// </summary>
        int MaxColumn { get; }

        /// <summary>
        /// names
        /// </summary>
        INames Names { get; }

        /// <summary>
        /// count
        /// </summary>
        int NamesCount { get; }

        /// <summary>
        /// code name of workbook
        /// </summary>
        string CodeName { get; }

        /// <summary>
        /// Protection of structure at workbook level
        /// </summary>
        bool ProtectStructure { get; }

        /// <summary>
        ///  check if the file is open in read-only mode
        /// </summary>
        bool ReadOnly { get; }

        /// <summary>
        /// Get Pioneer Hidden sheet
        /// </summary>
        IWorksheet GetPioneerHiddenSheet();

        /// <summary>
        /// Create Pioneer Hidden sheet
        /// </summary>
        IWorksheet CreatePioneerHiddenSheet();

        /// <summary>
        /// Get the sheet with the given name and if it does not exist create it (and cache it)
        /// </summary>
        IWorksheet GetHiddenSheet(string iName);

        /// <summary>
        /// Creates a new sheet with given name. If existant then return it.
        /// </summary>
        IWorksheet CreateHiddenSheet(string iName);

        /// <summary>
        /// removes sheet with given name
        /// </summary>
        void RemoveHiddenSheet(string iName);

        /// <summary>
        /// Write PioneerXml to workbook
        /// </summary>
        void WritePioneerXml(string iString);

        /// <summary>
        /// Read PioneerXml from workbook
        /// </summary>
        string ReadPioneerXml();

        /// <summary>
        /// Makes this the application's active workbook.
        /// </summary>
        void Activate();

        /// <summary>
        /// Object that holds the workbook when it is embedded in another document.
        /// </summary>
        object Container { get; }

        /// <summary>
        /// Select a fragment of the document that the reader should be aware of  
        /// </summary>
        /// <param name="iRange">The object that is target of the selection; if null then no fragment will be highlighted</param>
        void HighlightRegion(IRange iRange);

        /// <summary>
        /// Get a worksheet by name
        /// </summary>
        IWorksheet Sheets(string iName);
    }
}
