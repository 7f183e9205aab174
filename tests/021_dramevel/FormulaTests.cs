/*
 * Tests of the spreadsheet functions the add-in evaluates in cells: each test builds a formula
 * object from its arguments, calls GetValue, and checks either the value or the error code that
 * comes back. Most tests first set up an active workbook holding a data provider. That provider is
 * either opened over a CSV source by WorkbookWithCsvSource or registered by
 * ActiveWorkbookWithSource with only a data source description. Error results are unwrapped
 * through ErrorOf and compared as integers against EaXlOprErrValueEnum. The last two tests cover
 * other formula helpers: the range-reference extractor and the Danish date-time format converter.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BiExcelBase.formulas;
using BiExcelBase.views.grid;
using dramevel.ip.bi.formulas;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.main;
using dramevel.ip.bi.pioneer.core.models;
using dramevel.ip.bi.pioneer.core.utils;
using dramevel.ip.bi.pioneer.excel.models;
using dramevel.ip.bi.pioneer.excel.utils;
using dramevel.ip.bi.pioneer.excel.utils.DateTimeFormatConverter;
using DrameVel.Cof.Core.Main;
using DrameVel.Cof.FrameworkExt.XLFormulaParser;
using Xunit;

namespace Program.Tests.BiExcelBase
{
    /// <summary>
    /// The spreadsheet function SAPGetData on the data sources of the active workbook: the value
    /// of a measure for members of a query over a CSV file, and the error values it gives when
    /// the source it names cannot deliver one.
    /// </summary>
    public class FormulaTests
    {
        /// <summary>
        /// Runs once, before the first test of the class, so logging, configuration and
        /// localisation are in place for every test.
        /// </summary>
        static FormulaTests()
        {
            new LoggingInitialization().SetupLogging("BiExcelBaseTests");
            new ConfigurationInitialisation().SetupConfiguration();
            new LocalisationInitialisation().SetupLocalisation();
        }

        /// <summary>
        /// Registers a data provider under dpKey whose source is sales.csv in a temp folder, with
        /// the given type. Nothing here opens the source, so the provider has a description but no
        /// result.
        /// </summary>
        private static EaModelWbApplication ActiveWorkbookWithSource(string dpKey, string type)
        {
            SpreadsheetSession.Start();
            string folder = Path.Combine(Path.GetTempPath(), "BiExcelBaseTests");
            // CreateDirectory leaves an existing folder as it is, so repeated runs reuse the same
            // folder.
            Directory.CreateDirectory(folder);
            var app = new EaModelWbApplication(null) { Workbook = new FakeWorkbook().AsWorkbook() };
            app.AssignConnectivityContext(true);
            // The formulas in the tests are built from a source key alone, so making this app the
            // active one is what gives them a workbook to look the key up in.
            CrSession.Instance.ActiveApplication = app;
            ICrDataProvider dp = app.DataProviderManager.CreateDataProvider(dpKey);
            dp.SetDataSourceInfo(new CoDataSourceInfo("sales.csv") { SystemInfo = new CoFileCsvSystemInfo(folder), Type = type });
            return app;
        }

        /// <summary>
        /// Fails the test unless the value is an EaExcelErrValue, and returns its numeric code for
        /// comparison with the enum cast to int.
        /// </summary>
        private static int ErrorOf(object value) => Assert.IsType<EaExcelErrValue>(value).Value();

        [Fact]
        public void GetDataReturnsTheMeasureOfTheGivenMemberFromTheDataSource()
        {
            WorkbookWithCsvSource.Open(new FakeWorkbook(), "DS_1", "Region");

            var formula = new EaUdfGetData("DS_1", "Revenue", new[] { "Region", "South" });

            // Converting with the invariant culture keeps the check from depending on the
            // machine's number format.
            Assert.Equal(20.0, System.Convert.ToDouble(formula.GetValue(), System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void GetDataGivesValueErrorForAMemberTheResultDoesNotHold()
        {
            WorkbookWithCsvSource.Open(new FakeWorkbook(), "DS_1", "Region");

            // West is not among the members of the result, so #VALUE! comes back instead of a
            // number.
            var formula = new EaUdfGetData("DS_1", "Revenue", new[] { "Region", "West" });

            Assert.Equal((int)EaXlOprErrValueEnum.ErrValue, ErrorOf(formula.GetValue()));
        }

        [Fact]
        public void GetDataGivesValueErrorForASourceTheWorkbookDoesNotHold()
        {
            ActiveWorkbookWithSource("DS_1", "Cube");

            // Only DS_1 was created, so DS_9 names no provider of the workbook.
            var formula = new EaUdfGetData("DS_9", "Revenue", new[] { "Region", "South" });

            Assert.Equal((int)EaXlOprErrValueEnum.ErrValue, ErrorOf(formula.GetValue()));
        }

        [Fact]
        public void GetDataGivesNotAvailableForASourceWithoutResult()
        {
            ActiveWorkbookWithSource("DS_1", "Cube");

            var formula = new EaUdfGetData("DS_1", "Revenue", new[] { "Region", "South" });

            // DS_1 exists but holds no result, which gives #N/A rather than the #VALUE! of an
            // unknown key.
            Assert.Equal((int)EaXlOprErrValueEnum.ErrNA, ErrorOf(formula.GetValue()));
        }

        [Fact]
        public void GetDataRefusesAFilterSource()
        {
            ActiveWorkbookWithSource("FILTER_1", "Filter");

            var formula = new EaUdfGetData("FILTER_1", "Revenue", new[] { "Region", "South" });

            // The provider's type is Filter rather than Cube, and that alone turns an otherwise
            // valid call into #VALUE!.
            Assert.Equal((int)EaXlOprErrValueEnum.ErrValue, ErrorOf(formula.GetValue()));
        }

        [Fact]
        public void GetDimensionInfoGivesValueErrorWhenTheSourceIsLeftOut()
        {
            ActiveWorkbookWithSource("DS_1", "Cube");

            // The first argument, the source, is null.
            var formula = new EaUdfGetDimensionInfo(null, "Region", "Name", null);

            Assert.Equal((int)EaXlOprErrValueEnum.ErrValue, ErrorOf(formula.GetValue()));
        }

        [Fact]
        public void ListOfDesignRulesGivesValueErrorForARuleTypeItDoesNotKnow()
        {
            WorkbookWithCsvSource.Open(new FakeWorkbook(), "DS_1", "Region");

            var formula = new EaUdfListOfDesignRules("DS_1", "Colour");

            Assert.Equal((int)EaXlOprErrValueEnum.ErrValue, ErrorOf(formula.GetValue()));
        }

        [Fact]
        public void ListOfMembersSearchesByKeyWhenSearchInIsLeftOut()
        {
            WorkbookWithCsvSource.Open(new FakeWorkbook(), "DS_1", "Region");

            // The fifth argument, where to search, is null; the member is still found by its key.
            var formula = new EaUdfListOfMembers("DS_1", "FILTER", "Region", "South", null, null);

            var members = Assert.IsType<string[,]>(formula.GetValue());
            // The result has a single column, and South stands in row index 2 of it.
            Assert.Equal(1, members.GetLength(1));
            Assert.Equal("South", members[2, 0]);
        }

        [Fact]
        public void RetrieveDataUpdatedWithOtherMembersReadsThoseMembers()
        {
            WorkbookWithCsvSource.Open(new FakeWorkbook(), "DS_1", "Region");
            var formula = new EaUdfRetrieveData("DS_1", "Revenue", new[] { "Region", "South" });
            Assert.NotNull(formula.DataPoint);

            // Update replaces the members of the existing object rather than building a new
            // formula.
            formula.Update("DS_1", "Revenue", new[] { "Region", "North" });

            // Equality with a freshly built North formula shows that Update replaced the members.
            Assert.Equal(new EaUdfRetrieveData("DS_1", "Revenue", new[] { "Region", "North" }), formula);
        }

        [Fact]
        public void IsValidMemberFormulasOfOtherMembersDiffer()
        {
            var south = new EaUdfIsValidMember("DS_1", "Region", "South", null);

            // Two separate instances with the same arguments compare equal, so Equals compares
            // arguments, not references.
            Assert.Equal(new EaUdfIsValidMember("DS_1", "Region", "South", null), south);
            // These differ only in the member, so the member takes part in equality.
            Assert.NotEqual(new EaUdfIsValidMember("DS_1", "Region", "West", null), south);
        }

        [Fact]
        public void GetInfoLabelGivesItsLabelAsAString()
        {
            var formula = new EaUdfGetInfoLabel("DataSourceName");

            // The value type is read only after the formula has been evaluated.
            formula.GetValue();

            Assert.Equal(CreValueType.String, formula.GetValueType());
        }

        /// <summary>A crosstab as far as a formula of its table design asks it for its cell's range.</summary>
        public class FormulaGrid
        {
            /// <summary>
            /// Returns null for every coordinate; the fake grid at the setup wraps this class.
            /// </summary>
            public EaRange GetRangeFromCoordinates(int row, int column) => null;
        }

        [Fact]
        public void RangeReferencesOfAFormulaKeepOtherWorkbooksWhenAskedAfterTheyWereLeftOut()
        {
            SpreadsheetSession.Start();
            var model = new EaModelWbApplication(null);
            var grid = InterfaceFake<IEaItemGrid>.Of(new FormulaGrid());
            // The formula holds two references: A1, and B2 on sheet Data of the other workbook
            // Book.xlsx.
            var formulas = new Dictionary<ICrModel, IEnumerable<GridFormula>>
            {
                { model, new[] { new GridFormula("TD_1", 0, 0, grid, "=A1+'[Book.xlsx]Data'!B2") } }
            };
            var extractor = new FormulasRangeReferencesExtractor(new AdvancedExcelFormulaParser());

            // By default only A1 is returned; the reference into Book.xlsx is left out.
            Assert.Single(extractor.ExtractRanges(formulas).Single().Value);
            // Passing false on the same extractor, after the first call, returns both references.
            Assert.Equal(2, extractor.ExtractRanges(formulas, false).Single().Value.Count);
        }

        /// <summary>
        /// The Danish letter for hours is the one the invariant format uses twice for AM/PM; the hours
        /// of a time format stay hours.
        /// </summary>
        [Fact]
        public void ADanishTimeFormatKeepsItsHours()
        {
            var converter = EaDateTimeFormatConverterFactory.Create(new System.Globalization.CultureInfo("da-DK"));

            // Each H becomes t, so HH gives tt, while the minutes mm pass through unchanged.
            Assert.Equal("tt:mm", converter.Convert("HH:mm"));
        }
    }
}
