/*
 * Builds the list-calculation values used for aggregation results, and every value it creates
 * carries a null ListCalculator reference. The undefined and null placeholders pass true as the
 * third constructor argument. The createValue overloads instead forward the caller's
 * measureIsNegative flag, together with a data cell, a raw value or a value exception.
 */
using System;
using java;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation;
using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.aggregation
{
    [ImplementsAttribute(new string[]
    {
        "dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.calculation.listcalculation.IListCalculationValueFactory"})]
    internal sealed class AggregationResultCalculatorValueFactory : java.lang.Object, IListCalculationValueFactory
    {
        internal AggregationResultCalculatorValueFactory()
        {
        }

        public ListCalculationValue getUndefinedValue()
        {
            // The third argument is fixed to true here, so this differs from
            // createValue(ValueException.UNDEFINED, false), which carries false.
            return new ListCalculationValue((ListCalculator)null, dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.UNDEFINED, true);
        }

        public ListCalculationValue getNullValue()
        {
            return new ListCalculationValue((ListCalculator)null, dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException.NULL, true);
        }

        // Each overload only picks the matching ListCalculationValue constructor and keeps the
        // calculator slot null.
        public ListCalculationValue createValue(IRsDataCellBase dataCell, bool measureIsNegative)
        {
            return new ListCalculationValue((ListCalculator)null, dataCell, measureIsNegative);
        }

        public ListCalculationValue createValue(dramevel.ip.bi.@base.application.@base.ValueType value, bool measureIsNegative)
        {
            return new ListCalculationValue((ListCalculator)null, value, measureIsNegative);
        }

        public ListCalculationValue createValue(dramevel.ip.bi.bics.dataaccess.@base.constants.ResultSet.ValueException exception, bool measureIsNegative)
        {
            return new ListCalculationValue((ListCalculator)null, exception, measureIsNegative);
        }
    }
}
