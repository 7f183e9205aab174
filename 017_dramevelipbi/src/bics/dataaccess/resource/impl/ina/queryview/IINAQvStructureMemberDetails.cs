/*
 * Exposes read-only getters for how a structure member's values are aggregated, typed and scaled,
 * including its currency or unit information.
 */
using System;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview
{
    public interface IINAQvStructureMemberDetails
    {
        DataCell.AggregationMode getAggregationMode();
        int getFracDigits();
        int getScalingFactor();
        String getSemanticType();
        /// <summary>
        /// ValueType is fully qualified because the bare name would clash with System.ValueType,
        /// which the using System directive also brings in.
        /// </summary>
        dramevel.ip.bi.@base.application.@base.ValueType getValueType();
        INACurrencyUnitInfo getCurrencyUnitInformation();
    }
}
