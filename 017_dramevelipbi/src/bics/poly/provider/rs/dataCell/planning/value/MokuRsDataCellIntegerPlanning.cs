/*
 * Represents a planning data cell for a given measure that holds a whole-number value typed as
 * integer. The int is boxed and stored through the whole-number planning base class, and this
 * class adds only the value type.
 */
using dramevel.ip.bi.bics.poly.provider.obj.measure;
using Integer = java.lang.Integer;
using IProviderRsCurrencyUnit = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit;
using IProviderRsDataCellCurrencyUnitSupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellCurrencyUnitSupport;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
using IPolyDataCell = dramevel.ip.bi.bics.poly.api.resultSet.IPolyDataCell;
using IProviderRsDataCellDataEntrySupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataCellDataEntrySupport;
using IProviderRsDataEntrySupport = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{

    public class MokuRsDataCellIntegerPlanning : dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value.AbstractMokuRsDataCellNumericPlanningWholeNumber, IMokuRsDataCellPlanning
    {

        /// <summary>
        /// The primitive int is boxed with Integer.valueOf before it reaches the base constructor
        /// together with the measure.
        /// </summary>
        public MokuRsDataCellIntegerPlanning(int value, IMokuMeasure measure) : base(Integer.valueOf(value), measure)
        {
        }

        /// <summary>
        /// Reports INTEGER for every cell of this class, whatever value it holds.
        /// </summary>
        public override dramevel.ip.bi.@base.application.@base.ValueType getValueType()
        {
            return dramevel.ip.bi.@base.application.@base.ValueType.INTEGER;
        }
    }

}
