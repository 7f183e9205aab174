using dramevel.ip.bi.pioneer.core.chart;
using Xunit;

namespace Program.Tests.BiCore
{
    /// <summary>
    /// The parts of a chart series formula: name, categories, values and plot order.
    /// </summary>
    public class ChartFormulaTests
    {
        [Fact]
        public void SeriesFormulaKeepsQuotedSheetNamesWithCommasWhole()
        {
            var parser = new CrChartFormulaParser(
                "=SERIES('Sales, 2024'!$B$1,'Sales, 2024'!$A$2:$A$4,'Sales, 2024'!$B$2:$B$4,2)");

            Assert.Equal("'Sales, 2024'", parser.SeriesName.SheetName);
            Assert.Equal("$A$2:$A$4", parser.CategoryRange.CellReference);
            Assert.Equal("$B$2:$B$4", parser.SeriesValues.CellReference);
            Assert.Equal(2, parser.SeriesPlotOrder);
        }
    }
}
