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

        /// <summary>The active workbook's window; none without a workbook.</summary>
        public Window ActiveWindow => ActiveWorkbook?.ActiveWindow;

        /// <summary>The cells selected on the active sheet, and the first of them; none without a workbook.</summary>
        public object Selection => ActiveSheet?.Selection;

        public Range ActiveCell => ActiveSheet?.ActiveCell;

        /// <summary>Started by a user, not embedded in another program.</summary>
        public bool UserControl { get; set; } = true;

        public bool Ready => true;

        public Microsoft.Office.Interop.Excel.XlMousePointer Cursor { get; set; } = Microsoft.Office.Interop.Excel.XlMousePointer.xlDefault;

        /// <summary>The host shows no window.</summary>
        public int Hwnd => 0;

        public bool Visible { get; set; } = true;

        public bool DisplayAlerts { get; set; } = true;

        public bool ScreenUpdating { get; set; } = true;

        public bool Interactive { get; set; } = true;

        /// <summary>The status bar's text, or false while the program shows its own.</summary>
        public object StatusBar { get; set; } = false;

        public object Caption { get; set; } = "Excel";

        public string UserName { get; set; } = System.Environment.UserName;

        public string DecimalSeparator { get; set; } = ".";

        public string ThousandsSeparator { get; set; } = ",";

        public bool UseSystemSeparators { get; set; } = true;

        public string StandardFont { get; set; } = "Calibri";

        public double StandardFontSize { get; set; } = 11;

        /// <summary>The cells of the active sheet, from the first.</summary>
        public Range Columns => ActiveSheet?.Cells;

        public Range Rows => ActiveSheet?.Cells;

        /// <summary>Closes the open workbooks.</summary>
        public void Quit()
        {
            foreach (var workbook in System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<Workbook>(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<object>(Workbooks), HostObject.Unwrap))))
            {
                workbook.Close();
            }
        }
    }
}
