// Stand-in office host: the window that shows a workbook of the spreadsheet program. It shows nothing; it
// holds the zoom and caption that the program reads and sets.
namespace OfficeHost.Excel
{
    public class Window : HostItem
    {
        internal Window(Workbook workbook) : base(typeof(Microsoft.Office.Interop.Excel.Window))
        {
            Caption = workbook.Name;
        }

        /// <summary>A workbook's window, the kind the program wraps.</summary>
        public Microsoft.Office.Interop.Excel.XlWindowType Type => Microsoft.Office.Interop.Excel.XlWindowType.xlWorkbook;

        /// <summary>The zoom in percent.</summary>
        public object Zoom { get; set; } = 100d;

        public object Caption { get; set; }
    }
}
