using System;
using DrameVel.Cof.Interfaces.Excel;
using DrameVel.Cof.Interfaces.Office;

namespace DrameVel.Cof.Interfaces.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Framework wrapper around an interop workbook; the Workbook setter allows the wrapped object
    /// to be replaced.
    /// </summary>
    public interface ICofWorkbook : ICofDocument
    {

        /// <summary>
        /// Returns workbook object of the current cof workbook
        /// </summary>
        Excel.Workbook Workbook { get; set; }

        /// <summary>
        /// Returns CofWorksheet by worksheet name object from worksheet name
        /// </summary>
        ICofWorksheet GetSheetByName(string iWorksheetName);

        /// <summary>
        /// Returns CofWorksheet by worksheet object from worksheet
        /// </summary>
        ICofWorksheet GetSheet(Object worksheet);


        /// <summary>
        /// Serializes CofWorkbook  object and writes base64 data to
        /// dramevel.productivity.workbook.configuration workbook  custom property.
        /// </summary>
        void SerializeCofWorkbookAndWriteItToWorkbook();

        /// <summary>
        /// The parameter keeps its constant-style name; it gives the name of the hidden sheet to
        /// create.
        /// </summary>
        ICofWorksheet CreateHiddenSheet(string HIDDEN_SHEET_NAME);

        /// <summary>
        /// Returns currently active worksheet
        /// </summary>
        ICofWorksheet ActiveSheet { get; }

        ICofDocumentProperties DocumentProperties { get; }

        /// <summary>
        /// Holds the workbook-level protection configuration; call SaveConfiguration to persist
        /// changes made to it.
        /// </summary>
        ICofWorkbookConfiguration Configuration { get; }

        void SaveConfiguration();

        string Id { get; }

        /// <summary>
        /// Settable, so the host can mark a wrapper as closed while the object is still referenced.
        /// </summary>
        bool IsClosed { get; set; }

        /// <summary>
        /// Window handle associated with this workbook; it is settable, so it may be assigned after
        /// the wrapper is created.
        /// </summary>
        System.IntPtr Excel7Hwnd { get; set; }
    }
}
