using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using dramevel.ip.bi.pioneer.common.views;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.models.workspaces;
using dramevel.ip.bi.pioneer.excel.commands;
using dramevel.ip.bi.pioneer.excel.controls.workspaces.utils;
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
    /// Cells inserted into a sheet of the spreadsheet program, as the workbook's items follow them,
    /// and a column of a sheet as it is uploaded into a workspace.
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
        /// A sheet with one column of values under its header; it answers for its blocks of cells and
        /// for each cell too, and every cell shows the same number format.
        /// </summary>
        public class Column
        {
            private readonly string _format;

            public Column(string format, params object[] cells)
            {
                _format = format;
                var values = (object[,])Array.CreateInstance(typeof(object), new[] { cells.Length, 1 }, new[] { 1, 1 });
                for (int row = 0; row < cells.Length; row++)
                {
                    values[row + 1, 1] = cells[row];
                }
                Value2 = values;
            }

            public object Value2 { get; }

            public string PioneerSheetId => "S1";

            public IRange GetCells() => InterfaceFake<IRange>.Of(this);

            public IRange GetCell(int column, int row) => InterfaceFake<IRange>.Of(this);

            public IRange GetRange(object topLeft, object bottomRight) => InterfaceFake<IRange>.Of(this);

            public string GetNumberFormat() => _format;
        }

        private static CrColumnInfoConfig UploadedColumn(Column column)
        {
            var app = new EaModelWbApplication(null) { Workbook = new FakeWorkbook().AsWorkbook() };
            var sheet = new EaWorksheet(app, InterfaceFake<IWorksheet>.Of(column));
            var selection = new EaMultiRange();
            selection.AddRange(new EaRange(0, 0, ((object[,])column.Value2).GetLength(0) - 1, 0, sheet));
            var handling = new EaWorkspaceRangeHandling(new EaCommandContext(new List<ICoSelectable>(), selection));
            return Assert.Single(handling.CreateColumnInfoConfigsFromRange());
        }

        /// <summary>Amounts shown in the euro of the German sheets are uploaded as amounts.</summary>
        [Fact]
        public void AColumnInACurrencyOfTheSheetsLanguageIsUploadedAsAmounts()
        {
            SpreadsheetSession.Start();

            CrColumnInfoConfig revenue = UploadedColumn(new Column("#,##0.00 [$\u20ac-407]", "Revenue", 12.5, 30.25));

            Assert.Equal(CreColumnType.KF_DECIMAL, revenue.Type.GenericValue);
        }

        /// <summary>
        /// Of a hundred values, the whole numbers stand above the ones with five decimals; the column
        /// is uploaded as numbers with decimals, not as whole numbers.
        /// </summary>
        [Fact]
        public void TheTypeOfALongColumnIsTakenFromAllItsRows()
        {
            SpreadsheetSession.Start();
            var cells = new object[] { "Share" }.Concat(Enumerable.Range(1, 100).Select(row => row < 50 ? (object)(double)row : 0.12345)).ToArray();

            CrColumnInfoConfig share = UploadedColumn(new Column("General", cells));

            Assert.Equal(CreColumnType.KF_FLOATING_PT, share.Type.GenericValue);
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

        /// <summary>A sheet that is deleted deletes its formulas, which leave the workbook's items.</summary>
        [Fact]
        public void ADeletedSheetDeletesItsFormulas()
        {
            SpreadsheetSession.Start();
            var sheet = new RedisplayTests.Sheet();
            var app = new EaModelWbApplication(InterfaceFake<ICofWorkbook>.Of(new CofBook())) { Workbook = InterfaceFake<IWorkbook>.Of(new Book { ActiveSheet = sheet.AsWorksheet }) };
            app.AssignConnectivityContext(true);
            EaSession session = EaSession.Instance;
            var (program, xll) = (session.XlApplication, session.XllAddin);
            session.XlApplication = sheet.Application;
            session.XllAddin = InterfaceFake<IEaXllAddin>.Of(new RedisplayTests.XllAddin());
            try
            {
                EaWorksheet modelSheet = app.GetActiveSheet();
                EaUdfItem formula = RedisplayTests.PlaceFormula(modelSheet, new EaRange(3, 1, 3, 1, modelSheet), "=1+2");
                modelSheet.ToBeDeleted = true;

                modelSheet.Delete();

                Assert.Null(app.ItemManager.GetItem(formula.Key.StringValue));
            }
            finally
            {
                session.XlApplication = program;
                session.XllAddin = xll;
            }
        }
    }
}
