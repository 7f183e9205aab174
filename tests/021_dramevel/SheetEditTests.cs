using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.Interfaces.Excel;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// Cells inserted into a sheet of the spreadsheet program, as the workbook's items follow them.
    /// </summary>
    public class SheetEditTests
    {
        static SheetEditTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>A workbook of the spreadsheet program with its names; each name stands at a block of cells.</summary>
        public class Book
        {
            public readonly Dictionary<string, BookName> Defined = new Dictionary<string, BookName>();

            public string Name { get; set; } = "Book1.xlsx";

            public IWorksheet ActiveSheet { get; set; }

            public int NamesCount => Defined.Count;

            public INames Names => InterfaceFake<INames>.Of(new NameList(this));
        }

        /// <summary>Core's workbook, whose sheets are of the neutral type until they hold an item.</summary>
        public class CofBook
        {
            public Microsoft.Office.Interop.Excel.Workbook Workbook => null;

            public ICofWorksheetType WorksheetType { get; set; } = CofWorksheetTypeGlobals.NeutralWorksheetType;

            public ICofWorksheet GetSheet(object worksheet) => InterfaceFake<ICofWorksheet>.Of(this);
        }

        public class NameList
        {
            private readonly Book _book;

            public NameList(Book book)
            {
                _book = book;
            }

            public int Count => _book.Defined.Count;

            public IName GetItem(string name) => _book.Defined.TryGetValue(name, out BookName found) ? found.AsName : null;

            public IName Add(string name, IRange refersTo)
            {
                _book.Defined[name] = new BookName(_book, name) { Range = refersTo };
                return _book.Defined[name].AsName;
            }

            public IEnumerator GetEnumerator() => _book.Defined.Values.Select(n => n.AsName).GetEnumerator();
        }

        public class BookName
        {
            private readonly Book _book;

            public BookName(Book book, string name)
            {
                _book = book;
                Name = name;
                AsName = InterfaceFake<IName>.Of(this);
            }

            public IName AsName { get; }

            public string Name { get; }

            public IRange Range { get; set; }

            public void Delete() => _book.Defined.Remove(Name);
        }

        private static EaItemGrid PlaceCrosstab(EaWorksheet sheet, string key, EaRange range)
        {
            var grid = new EaItemGrid(sheet.ModelWbApplication, key) { EaRangeRequested = range };
            sheet.AddItem(grid);
            return grid;
        }

        /// <summary>
        /// Two rows inserted above the crosstabs move the name of the first down; the name of the
        /// second is gone, so it is to be deleted with the data provider that it leaves alone.
        /// </summary>
        [Fact]
        public void AfterAnInsertOfCellsAnItemFollowsItsNameAndOneWhoseNameIsGoneIsToBeDeleted()
        {
            SpreadsheetSession.Start();
            var sheet = new RedisplayTests.Sheet();
            var book = new Book { ActiveSheet = sheet.AsWorksheet };
            var app = new EaModelWbApplication(InterfaceFake<ICofWorkbook>.Of(new CofBook())) { Workbook = InterfaceFake<IWorkbook>.Of(book) };
            app.AssignConnectivityContext(true);
            EaSession session = EaSession.Instance;
            var (program, xll) = (session.XlApplication, session.XllAddin);
            session.XlApplication = sheet.Application;
            session.XllAddin = InterfaceFake<IEaXllAddin>.Of(new RedisplayTests.XllAddin());
            try
            {
                EaWorksheet modelSheet = app.GetActiveSheet();
                EaItemGrid moved = PlaceCrosstab(modelSheet, "Grid1", new EaRange(3, 1, 6, 4, modelSheet));
                EaItemGrid gone = PlaceCrosstab(modelSheet, "Grid2", new EaRange(3, 7, 6, 9, modelSheet));
                ICrDataProvider dataProvider = app.DataProviderManager.CreateDataProvider("DS_2");
                gone.AssignDataProvider(dataProvider);
                book.Defined["SAPGrid1"].Range = sheet.Cells(5, 1, 8, 4);
                book.Defined.Remove("SAPGrid2");
                app.Names.ResetListOfNames();
                var inserted = new EaMultiRange();
                inserted.AddRange(new EaRange(1, 0, 2, 16383, modelSheet));
                var toBeDeleted = new List<ICrModel>();

                Assert.True(app.AdaptRangesFromExcel(sheet.Cells(1, 0, 2, 16383), inserted, toBeDeleted));

                Assert.True(moved.EaRange.IsEqual(new EaRange(5, 1, 8, 4, modelSheet)));
                Assert.Contains(moved, modelSheet.ItemList);
                Assert.Equal(new ICrModel[] { gone, dataProvider }, toBeDeleted);
            }
            finally
            {
                session.XlApplication = program;
                session.XllAddin = xll;
            }
        }
    }
}
