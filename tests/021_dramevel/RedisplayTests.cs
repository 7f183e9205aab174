using System.Collections.Generic;
using dramevel.ip.bi.pioneer.excel.main;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.xl;
using DrameVel.Cof.Core.Main;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The roundtrip that writes a workbook's items into its sheets, for a formula item placed on a
    /// sheet of the spreadsheet program.
    /// </summary>
    public class RedisplayTests
    {
        static RedisplayTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>The spreadsheet program, with its active window.</summary>
        public class SpreadsheetProgram
        {
            public IRange ActiveCell => null;

            public IRange SelectionAsRange { get; set; }

            public bool ScreenUpdating { get; set; } = true;

            public IWindow ActiveWindow => InterfaceFake<IWindow>.Of(this);

            public object Zoom { get; set; } = 100d;
        }

        /// <summary>
        /// A sheet whose cells keep the formulas written into them; its rows and columns count from 0,
        /// as the program's wraps give them.
        /// </summary>
        public class Sheet
        {
            public readonly Dictionary<string, object> Formulas = new Dictionary<string, object>();

            public readonly SpreadsheetProgram Program = new SpreadsheetProgram();

            /// <summary>A formula that the sheet's locked cells refuse.</summary>
            public string Refused;

            public IWorksheet AsWorksheet { get; }

            public Sheet()
            {
                AsWorksheet = InterfaceFake<IWorksheet>.Of(this);
            }

            /// <summary>The program keeps its sheets by the sheet's object, which hands its calls on to this one.</summary>
            public override bool Equals(object other) => ReferenceEquals(other, AsWorksheet) || ReferenceEquals(other, this);

            public override int GetHashCode() => Name.GetHashCode();

            public string PioneerSheetId { get; set; } = "S1";

            public Microsoft.Office.Interop.Excel.Worksheet Worksheet => null;

            public string Name { get; set; } = "Sheet1";

            public bool ProtectContents => false;

            public bool DisplayRightToLeft { get; set; }

            public bool Visible { get; set; } = true;

            public bool AutoFilterMode { get; set; }

            public IAutoFilter AutoFilter => null;

            public IXlApplication Application => InterfaceFake<IXlApplication>.Of(Program);

            public IListObjects ListObjects => InterfaceFake<IListObjects>.Of(new List<object>());

            public void Activate()
            {
            }

            public IRange UsedRange => Cells(0, 0, 0, 0);

            public IRange GetCells() => Cells(0, 0, 1048575, 16383);

            public IRange GetRange(object topLeft, object bottomRight) =>
                Cells(((IRange)topLeft).Row, ((IRange)topLeft).Column, ((IRange)bottomRight).LastRow, ((IRange)bottomRight).LastColumn);

            public IRange GetRange(string address) => Cells(0, 0, 0, 0);

            public IRange Cells(int row, int column, int lastRow, int lastColumn) =>
                InterfaceFake<IRange>.Of(new Cells(this, row, column, lastRow, lastColumn));
        }

        /// <summary>A block of the sheet's cells.</summary>
        public class Cells
        {
            private readonly Sheet _sheet;

            public Cells(Sheet sheet, int row, int column, int lastRow, int lastColumn)
            {
                _sheet = sheet;
                Row = row;
                Column = column;
                LastRow = lastRow;
                LastColumn = lastColumn;
            }

            public int Row { get; }

            public int Column { get; }

            public int LastRow { get; }

            public int LastColumn { get; }

            public IWorksheet Worksheet => _sheet.AsWorksheet;

            public bool HasArray => false;

            public bool? Locked => false;

            public bool ContainsMergedCells() => false;

            public object FormulaArray
            {
                get => Formula;
                set => Formula = value;
            }

            public object Formula
            {
                get => _sheet.Formulas.TryGetValue(Row + ":" + Column, out object formula) ? formula : null;
                set => _sheet.Formulas[Row + ":" + Column] = Equals(value, _sheet.Refused)
                    ? throw new System.Runtime.InteropServices.COMException("The cell is protected.")
                    : value;
            }

            /// <summary>The first cell as the last one used; no other special cells are looked up here.</summary>
            public IRange SpecialCells(EaXlCellType type) => type == EaXlCellType.xlCellTypeLastCell
                ? _sheet.Cells(0, 0, 0, 0)
                : throw new System.Runtime.InteropServices.COMException("No cells were found.");

            public IRange GetCell(int column, int row) => _sheet.Cells(Row + row, Column + column, Row + row, Column + column);

            public void ClearContents() => _sheet.Formulas.Remove(Row + ":" + Column);

            public void Select()
            {
            }
        }

        /// <summary>The spreadsheet functions' add-in, as far as the sheets ask it for their ids.</summary>
        public class XllAddin
        {
            public long GetSheetId(string name) => 1;
        }

        /// <summary>A formula item as the formula manager places it where the formula stands.</summary>
        internal static EaUdfItem PlaceFormula(EaWorksheet sheet, EaRange range, string formula)
        {
            var item = new EaUdfItem(sheet.ModelWbApplication, EaUdfItem.CreateUDFKey(range))
            {
                EaRangeRequested = range,
                EaRangeRequired = range,
                EaRange = range,
                FormulaString = formula
            };
            item.SetUpdateNecessary(true);
            sheet.AddItem(item);
            return item;
        }

        /// <summary>
        /// The formula over four rows reaches into the cell of the other formula, so it is granted the
        /// rows above that cell.
        /// </summary>
        [Fact]
        public void ARedisplayStoresTheSheetsStateAndWritesEachItemIntoTheRangeItIsGranted()
        {
            SpreadsheetSession.Start();
            var sheet = new Sheet();
            var book = new FakeWorkbook { ActiveSheet = sheet.AsWorksheet };
            var app = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            app.AssignConnectivityContext(true);
            EaSession session = EaSession.Instance;
            var (program, xll) = (session.XlApplication, session.XllAddin);
            session.XlApplication = sheet.Application;
            session.XllAddin = InterfaceFake<IEaXllAddin>.Of(new XllAddin());
            try
            {
                EaWorksheet modelSheet = app.GetActiveSheet();
                EaUdfItem column = PlaceFormula(modelSheet, new EaRange(2, 2, 5, 2, modelSheet), "=ROW()");
                EaUdfItem cell = PlaceFormula(modelSheet, new EaRange(4, 2, 4, 2, modelSheet), "=1+2");
                app.IsForceDocumentRedisplay = true;

                app.Redisplay(null, null);

                Assert.False(modelSheet.Protected);
                Assert.True(column.EaRange.IsEqual(new EaRange(2, 2, 3, 2, modelSheet)));
                Assert.True(cell.EaRange.IsEqual(new EaRange(4, 2, 4, 2, modelSheet)));
                Assert.Equal("=ROW()", sheet.Formulas["2:2"]);
                Assert.Equal("=1+2", sheet.Formulas["4:2"]);
                Assert.False(app.IsForceDocumentRedisplay);
            }
            finally
            {
                session.XlApplication = program;
                session.XllAddin = xll;
            }
        }

        /// <summary>
        /// Of two formulas in the row below two others, the left one reaches into the right one; it is
        /// the one cut back to the columns before it.
        /// </summary>
        [Fact]
        public void TheItemCutBackForAnotherIsTheOneReportedAsCut()
        {
            SpreadsheetSession.Start();
            var sheet = new Sheet();
            var app = new EaModelWbApplication(null) { Workbook = new FakeWorkbook { ActiveSheet = sheet.AsWorksheet }.AsWorkbook() };
            app.AssignConnectivityContext(true);
            EaSession session = EaSession.Instance;
            IEaXllAddin xll = session.XllAddin;
            session.XllAddin = InterfaceFake<IEaXllAddin>.Of(new XllAddin());
            try
            {
                EaWorksheet modelSheet = app.GetActiveSheet();
                PlaceFormula(modelSheet, new EaRange(2, 2, 2, 2, modelSheet), "=1");
                PlaceFormula(modelSheet, new EaRange(2, 5, 2, 5, modelSheet), "=2");
                PlaceFormula(modelSheet, new EaRange(4, 2, 4, 3, modelSheet), "=3");
                PlaceFormula(modelSheet, new EaRange(4, 3, 4, 3, modelSheet), "=4");
                modelSheet.SortItems();

                List<EaRange> ranges = modelSheet.RangeCalcForDisplay(null, out List<EaItemCuttingEnum> cuts);

                Assert.Equal(new[] { EaItemCuttingEnum.NoConflictWithAOItem, EaItemCuttingEnum.NoConflictWithAOItem, EaItemCuttingEnum.ColumnsCut, EaItemCuttingEnum.NoConflictWithAOItem }, cuts.ToArray());
                Assert.True(ranges[2].IsEqual(new EaRange(4, 2, 4, 2, modelSheet)));
            }
            finally
            {
                session.XllAddin = xll;
            }
        }

        /// <summary>
        /// A formula that the sheet refuses ends the redisplay; the sheet shown right to left is
        /// shown so again.
        /// </summary>
        [Fact]
        public void ARedisplayThatFailsPutsTheSheetsBack()
        {
            SpreadsheetSession.Start();
            var sheet = new Sheet { DisplayRightToLeft = true, Refused = "=1+2" };
            var book = new FakeWorkbook { ActiveSheet = sheet.AsWorksheet };
            var app = new EaModelWbApplication(null) { Workbook = book.AsWorkbook() };
            app.AssignConnectivityContext(true);
            EaSession session = EaSession.Instance;
            var (program, xll) = (session.XlApplication, session.XllAddin);
            session.XlApplication = sheet.Application;
            session.XllAddin = InterfaceFake<IEaXllAddin>.Of(new XllAddin());
            try
            {
                EaWorksheet modelSheet = app.GetActiveSheet();
                PlaceFormula(modelSheet, new EaRange(4, 2, 4, 2, modelSheet), "=1+2");
                app.IsForceDocumentRedisplay = true;

                Assert.ThrowsAny<System.Exception>(() => app.Redisplay(null, null));

                Assert.True(sheet.DisplayRightToLeft);
            }
            finally
            {
                session.XlApplication = program;
                session.XllAddin = xll;
            }
        }
    }
}
