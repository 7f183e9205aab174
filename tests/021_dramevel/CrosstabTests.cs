using dramevel.ip.bi.pioneer.addins.xlwrap;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// A crosstab of a query over a CSV file, put on a sheet of the spreadsheet program as the insert
    /// command puts it and written into the cells by the workbook's redisplay.
    /// </summary>
    public class CrosstabTests : System.IDisposable
    {
        /// <summary>
        /// The spreadsheet program's native function library, which gives each sheet its internal
        /// id; it is not on this machine.
        /// </summary>
        public class NativeSheetIds
        {
            private readonly System.Collections.Generic.List<string> _sheets = new System.Collections.Generic.List<string>();

            public long GetSheetId(string sheetName)
            {
                if (!_sheets.Contains(sheetName))
                {
                    _sheets.Add(sheetName);
                }
                return _sheets.IndexOf(sheetName) + 1;
            }
        }

        public void Dispose()
        {
            if (CrSession.Instance is EaSession session)
            {
                session.XlApplication = null;
                session.XllAddin = null;
            }
        }

        static CrosstabTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        [Fact]
        public void TheRedisplayWritesTheQuerysResultIntoTheSheetWithTheGridsFormats()
        {
            var excel = new OfficeHost.Excel.Application();
            OfficeHost.Excel.Workbook book = excel.Workbooks.Add(null);
            SpreadsheetSession.Start();
            EaSession.Instance.OfficeAccessor = new EaExcelAccessor();
            EaSession.Instance.XllAddin = InterfaceFake<IEaXllAddin>.Of(new NativeSheetIds());
            EaSession.Instance.XlApplication = new XlApplicationWrap(OfficeHost.HostObject.Wrap<Microsoft.Office.Interop.Excel.Application>(excel));
            ICrDataProvider dp = WorkbookWithCsvSource.Open(EaSession.Instance.XlApplication.ActiveWorkbook, "DS_1", "Region");
            var app = (EaModelWbApplication)dp.ModelApplication;

            EaWorksheet sheet = app.GetActiveSheet();
            EaItemGrid item = new EaItemGrid(app.ItemManager, app.ItemManager.GenerateNewItemKey("Crosstab"));
            item.AssignDataProvider(dp);
            item.EaRangeRequested = new EaRange(2, 2, 2, 2, sheet);
            sheet.AddItem(item);
            app.Redisplay(null, null);

            OfficeHost.Excel.Worksheet cells = book.ActiveSheet;
            var used = cells.UsedRange;
            for (int r = 1; r <= used.Row + 5; r++)
            {
                var line = "";
                for (int c = 1; c <= 5; c++) line += cells.get_Range("A1", null).get_Item(r, c).get_Value(null) + " | ";
                System.Console.WriteLine(line);
            }
        }
    }
}
