// Stand-in office host: the spreadsheet program, with its workbooks held in memory.
namespace OfficeHost.Excel
{
    public class Application : OfficeApplication
    {
        public Application() : base(typeof(Microsoft.Office.Interop.Excel.Application), "Microsoft Excel", "Microsoft.Excel.Workbook")
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public Workbook ActiveWorkbook { get; internal set; }

        public Worksheet ActiveSheet => ActiveWorkbook?.ActiveSheet;

        /// <summary>Started by a user, not embedded in another program.</summary>
        public bool UserControl { get; set; } = true;

        public bool Ready => true;

        public Microsoft.Office.Interop.Excel.XlMousePointer Cursor { get; set; } = Microsoft.Office.Interop.Excel.XlMousePointer.xlDefault;

        /// <summary>The host shows no window.</summary>
        public int Hwnd => 0;
    }
}
