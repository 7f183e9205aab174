/*
 * Builds a workbook of the older analyzer's layout from the in-memory fakes, converts it with
 * GetBExXmlFrom3x and reads the resulting XML page back through XPath. Item, WorkbookProperties
 * and Texts turn the page's nodes into dictionaries or string arrays for the asserts. Each test
 * starts from a fresh OlderWorkbook and changes only what it checks. The conversion also acts on
 * the workbook itself, by unprotecting a sheet, rewriting a macro line and deleting shapes, and
 * some tests assert those changes on the fakes after converting.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.conversion_utils;
using Xunit;

namespace Program.Tests.ConversionUtils
{
    public class WorkbookConversionTests
    {
        /// <summary>
        /// One query in repository row 4 (its dimensions, variable and properties in their tables, a dimension
        /// of another query in row 5), its result area on the sheet Report, a text element, a navigation
        /// block and an exception area whose row on the filter sheet gives its type.
        /// </summary>
        private static Workbook OlderWorkbook(bool withFilterSheet = true)
        {
            // Rows are keyed by the repository row: the 4 in columns 31, 181 and 231 ties those
            // table rows to the query in row 4, while the 5 in row 5 ties the 0MATERIAL dimension
            // to another query, which the request must leave out.
            var workbook = new Workbook("Sales.xls");
            var report = workbook.Add("Report");
            var queries = workbook.Add("SAPBEXqueries")
                .Set(4, 3, "3XQUERYUID1").Set(4, 4, "0D_DECU").Set(4, 5, "Demo Cube").Set(4, 6, "SAPBEXq0001")
                .Set(4, 12, "True").Set(4, 14, 0).Set(4, 16, "TRUE").Set(4, 17, 1).Set(4, 21, "TRUE")
                .Set(4, 31, 4).Set(4, 32, "0CALDAY").Set(4, 33, "Calendar Day").Set(4, 34, "ROWS").Set(4, 35, 1)
                .Set(5, 31, 5).Set(5, 32, "0MATERIAL")
                .Set(4, 181, 4).Set(4, 182, "ZVAR_YEAR").Set(4, 183, "I").Set(4, 184, "EQ").Set(4, 185, "2024")
                .Set(4, 231, 4).Set(4, 232, "0000009001").Set(4, 233, "Sales Overview");
            // The text after the query's own name (column 6) picks the item kind: nothing gives
            // the grid, "t" a text element, "f" a navigation block and "c" an exception area, and
            // each name's range supplies that item's RANGE.
            queries.Names.Add(new Name("SAPBEXqueries!SAPBEXq0001", report.Range("$B$5", "$D$8")));
            queries.Names.Add(new Name("SAPBEXqueries!SAPBEXq0001tREPTXTLG", report.Range("$B$2", "$B$2")));
            queries.Names.Add(new Name("SAPBEXqueries!SAPBEXq0001f0CALDAY", report.Range("$F$5", "$F$5")));
            queries.Names.Add(new Name("SAPBEXqueries!SAPBEXq0001cEXC1", report.Range("$B$10", "$C$11")));
            if (withFilterSheet)
            {
                // Column 156 holds the query's row (4), column 157 the element and column 160 the
                // type that becomes CONTYPE. EXC1 is the element the exception area name refers
                // to.
                workbook.Add("SAPBEXfilters")
                    .Set(4, 156, 4).Set(4, 157, "EXC1").Set(4, 158, "Top sales").Set(4, 159, "X").Set(4, 160, "2")
                    .Set(5, 156, 4).Set(5, 157, "FORMULA1").Set(5, 158, "Sales > 1000").Set(5, 160, "4");
            }
            return workbook;
        }

        private static XmlDocument Convert(Workbook workbook)
        {
            var page = new XmlDocument();
            // LoadXml throws if the converter's output is not well-formed, so every test also
            // checks that.
            page.LoadXml(new BEx35ConversionHelper().GetBExXmlFrom3x(workbook));
            return page;
        }

        private static Dictionary<string, string> Item(XmlDocument page, string itemName)
        {
            // Single fails the test when the item is missing or appears twice. GroupBy keeps the
            // first value of a repeated property name, so duplicate properties don't make
            // ToDictionary throw.
            var item = page.SelectNodes("/PAGE/T_ITEMS/RSR_SX_ITEM").Cast<XmlNode>().Single(i => i["NAME"].InnerText == itemName);
            return item.SelectNodes("T_ITEM_PROPERTIES/ITEM_PROPERTY").Cast<XmlNode>()
                .GroupBy(p => p["Name"].InnerText).ToDictionary(g => g.Key, g => g.First()["Value"].InnerText);
        }

        /// <summary>
        /// Unlike Item, a repeated property ID throws here.
        /// </summary>
        private static Dictionary<string, string> WorkbookProperties(XmlDocument page) =>
            page.SelectNodes("/PAGE/T_PROPERTIES/RRX_PROPERTIES").Cast<XmlNode>().ToDictionary(p => p["ID"].InnerText, p => p["VALUE"].InnerText);

        private static string[] Texts(XmlNode node, string path) =>
            node.SelectNodes(path).Cast<XmlNode>().Select(n => n.InnerText).ToArray();

        [Fact]
        public void AQueryOfTheRepositoryBecomesADataProviderWithItsGrid()
        {
            var page = Convert(OlderWorkbook());

            var provider = page.SelectSingleNode("/PAGE/T_DATAPROVIDER/RSR_SX_DATAPROVIDER");
            // Both the provider's name and its four-digit handle come from repository row 4:
            // "DP_4" and "0004".
            Assert.Equal("DP_4", provider["NAME"].InnerText);
            Assert.Equal("3XQUERYUID1", provider["GENUNIID"].InnerText);
            Assert.Equal("0D_DECU", provider["INFOCUBE"].InnerText);
            Assert.Equal("0004", provider["REQUEST"]["HANDLE"].InnerText);
            var grid = Item(page, "ITEM_GRID_SAPBEXq0001");
            Assert.Equal("dramevel.bi.et.analyzer.addin.BExItemGrid", grid["RENDER_CLASS"]);
            Assert.Equal("DP_4", grid["DATA_PROVIDER"]);
            Assert.Equal("Report", grid["SHEET"]);
            // The name's range $B$5 to $D$8 comes out through Range.address as a single
            // "first:last" text.
            Assert.Equal("$B$5:$D$8", grid["RANGE"]);
            Assert.Equal("X", grid["FORMAT"]);
            Assert.Equal("X", grid["AUTOFIT"]);
        }

        [Fact]
        public void TheRequestHoldsOnlyTheTableRowsOfItsOwnQuery()
        {
            var request = Convert(OlderWorkbook()).SelectSingleNode("/PAGE/T_DATAPROVIDER/RSR_SX_DATAPROVIDER/REQUEST");

            // Only 0CALDAY appears: the row 5 dimension carries 5, not 4, in column 31.
            Assert.Equal(new[] { "0CALDAY" }, Texts(request, "DIM/RRX_XLS_DIM/IOBJNM"));
            Assert.Equal(new[] { "ZVAR_YEAR" }, Texts(request, "VAR/RRX_VAR/VNAM"));
            Assert.Equal(new[] { "2024" }, Texts(request, "VAR/RRX_VAR/LOW"));
            Assert.Equal(new[] { "Sales Overview" }, Texts(request, "PRPTIES/RRX_PROPERTIES[ID='0000009001']/VALUE"));
            // Both filter rows of query 4 become conditions, in sheet order, with types 2 and 4.
            Assert.Equal(new[] { "2", "4" }, Texts(request, "CON/RRX_CON/CONTYPE"));
            Assert.Equal(new[] { "Sales > 1000" }, Texts(request, "CON/RRX_CON[CONTYPE='4']/DESCRIPTION"));
        }

        [Fact]
        public void TextElementNavigationBlockAndExceptionAreaBecomeItemsOfTheirKind()
        {
            var page = Convert(OlderWorkbook());

            var text = Item(page, "ITEM_TEXTELEMENT_SAPBEXq0001_REPTXTLG");
            Assert.Equal("$B$2", text["RANGE"]);
            Assert.Contains("<ID>REPTXTLG</ID>", text["DISPLAY_TEXT_ELEMENTS"]);
            Assert.Contains("<Type>Constant</Type>", text["DISPLAY_TEXT_ELEMENTS"]);
            // The caption is present but empty; Item would throw a KeyNotFoundException if it were
            // missing.
            Assert.Equal("", text["DISPLAY_CAPTION"]);
            var navigation = Item(page, "ITEM_NAVBLOCK_SAPBEXq0001_0CALDAY");
            Assert.Equal("0CALDAY", navigation["DISPLAY_DIMENSIONS"]);
            Assert.Equal("$F$5", navigation["RANGE"]);
            var exceptions = Item(page, "ITEM_EXCPLIST_SAPBEXq0001");
            Assert.Equal("dramevel.bi.et.analyzer.addin.BExItemExceptionList", exceptions["RENDER_CLASS"]);
            Assert.Equal("$B$10:$C$11", exceptions["RANGE"]);
        }

        [Fact]
        public void ExceptionAreasOfSeveralNamesAreJoinedFromTheFirstToTheLastRow()
        {
            var workbook = OlderWorkbook();
            var report = workbook.Worksheets["Report"];
            var queries = workbook.Worksheets["SAPBEXqueries"];
            // EXC9 has no row on the filter sheet, so it is left out. Otherwise its $E$2 would
            // pull the joined area up to row 2.
            queries.Names.Add(new Name("SAPBEXqueries!SAPBEXq0001cEXC9", report.Range("$E$2", "$E$2")));
            queries.Names.Add(new Name("SAPBEXqueries!SAPBEXq0001cEXC2", report.Range("$B$9", "$C$9")));
            // With EXC2 in filter row 6, the area runs from EXC2's row 9 to EXC1's row 11 over
            // columns B to C, giving $B$9:$C$11.
            workbook.Worksheets["SAPBEXfilters"].Set(6, 156, 4).Set(6, 157, "EXC2").Set(6, 160, "2");

            Assert.Equal("$B$9:$C$11", Item(Convert(workbook), "ITEM_EXCPLIST_SAPBEXq0001")["RANGE"]);
        }

        [Fact]
        public void WorkbookPropertiesCarryRefreshVariablesAndTheRemovedProtection()
        {
            var workbook = OlderWorkbook();
            // A workbook-level constant name on the Report sheet; the converter strips the leading
            // equals sign, the quotes and the hash from its value to get the password.
            workbook.Names.Add(new Name("'Report'!SAPBEXprtctPW", null, "=\"#secret\""));

            var properties = WorkbookProperties(Convert(workbook));

            Assert.Equal("1", properties["STYLE_UPDATE_MODE"]);
            Assert.Equal("X", properties["REFRESH_WB_ON_OPEN"]);
            Assert.Equal("X", properties["SAVENREUSE-DP_4"]);
            Assert.Equal("X", properties["PROCESS_VARIABLE"]);
            Assert.Equal("X", properties["PROTECT_WORKBOOK"]);
            Assert.Equal("secret", properties["WORKBOOK_PASSWORD"]);
            // The conversion passes the same password to Worksheet.Unprotect, which records it.
            Assert.Equal("secret", workbook.Worksheets["Report"].UnprotectedWith);
            // Without a module that holds the refresh exit, no REFRESH_EXIT_MACRO property is
            // written.
            Assert.False(properties.ContainsKey("REFRESH_EXIT_MACRO"));
        }

        [Fact]
        public void ARefreshExitInAModuleThatAlsoCallsTheOlderAddInIsKept()
        {
            var workbook = OlderWorkbook();
            // The module's second line calls the older add-in. The conversion keeps the exit's sub
            // name and rewrites that call's add-in file in place through ReplaceLine.
            var module = new CodeModule("Sub SAPBEXonRefresh(queryID As String, resultArea As Range)", "    Run \"sapbex.xla!SAPBEXrefresh\", True", "End Sub");
            workbook.VBProject.VBComponents.Add(new VBComponent(module));

            var properties = WorkbookProperties(Convert(workbook));

            Assert.Equal("SAPBEXonRefresh", properties["REFRESH_EXIT_MACRO"]);
            Assert.Equal("    Run \"BExAnalyzer.xla!SAPBEXrefresh\", True", module.Code[1]);
        }

        [Fact]
        public void WithoutTheFilterSheetTheQueryIsConvertedWithoutConditionsAndExceptionArea()
        {
            var page = Convert(OlderWorkbook(withFilterSheet: false));

            var request = page.SelectSingleNode("/PAGE/T_DATAPROVIDER/RSR_SX_DATAPROVIDER/REQUEST");
            // Without the filter sheet, no conditions are made, and the exception area name is
            // dropped even though it still exists; the grid and the dimensions still come through.
            Assert.Empty(Texts(request, "CON/RRX_CON"));
            Assert.Equal(new[] { "0CALDAY" }, Texts(request, "DIM/RRX_XLS_DIM/IOBJNM"));
            Assert.DoesNotContain("ITEM_EXCPLIST_SAPBEXq0001", Texts(page, "/PAGE/T_ITEMS/RSR_SX_ITEM/NAME"));
            Assert.Contains("ITEM_GRID_SAPBEXq0001", Texts(page, "/PAGE/T_ITEMS/RSR_SX_ITEM/NAME"));
        }

        [Fact]
        public void TheQuerysChartIsFoundAndTheHierarchyAndDocumentIconsAreDeleted()
        {
            var workbook = OlderWorkbook();
            var report = workbook.Worksheets["Report"];
            // Column 14 of the query row goes from 0 to 1 in this test only; with it, the grid
            // gets the query's chart.
            workbook.Worksheets["SAPBEXqueries"].Set(4, 14, 1);
            report.ChartObjects.Add(new Chart(report, "SAPBEXchart1"));
            // The hierarchy and document shapes are removed through Shape.Delete; the chart's own
            // shape has to stay.
            report.Shapes.AddRange(new[] { new Shape(report, "SAPBEXhier1"), new Shape(report, "SAPBEXdoc1"), new Shape(report, "SAPBEXchart1") });

            var grid = Item(Convert(workbook), "ITEM_GRID_SAPBEXq0001");

            Assert.Equal("SAPBEXchart1", grid["CHART"]);
            Assert.Equal("Report", grid["CHART_SHEET"]);
            Assert.Equal(new[] { "SAPBEXchart1" }, report.Shapes.Select(s => s.Name));
        }

        [Fact]
        public void CompressedWorkbookContentIsDecompressed()
        {
            // A compress-then-decompress round trip must give back the same text.
            Assert.Equal("<PAGE><T_ITEMS /></PAGE>", new BEx35ConversionHelper().DeCompress(CoCompressorUtil.Compress("<PAGE><T_ITEMS /></PAGE>")));
        }
    }
}
