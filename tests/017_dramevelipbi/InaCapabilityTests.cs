using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.constants;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview;
using Xunit;

namespace Program.Tests.Dramevelipbi017
{
    /// <summary>
    /// What the INA provider says it supports: the server capabilities it recognizes by the names
    /// the server info lists, and the list calculation directions it offers.
    /// </summary>
    public class InaCapabilityTests
    {
        [Fact]
        public void TheRoundedValuesCapabilityIsFoundByTheNameTheServerReports()
        {
            Assert.Same(INAServerCapability.CAPABILITY_VALUES_ROUNDED, INAServerCapability.get(INAServiceType.ANALYTICS, "ValuesRounded"));
        }

        [Fact]
        public void ListCalculationOffersTheRowAndColumnDirectionsFromTheFirstQuestion()
        {
            var directions = new INAQvDataCellListCalculationSupport().getSupportedDetailCalculationDirections();

            Assert.True(directions.contains(DataCell.CalculationDirection.ROWS_AXIS));
            Assert.True(directions.contains(DataCell.CalculationDirection.COLUMNS_AXIS));
        }
    }
}
