/*
 * Describes a design-time data cell: default decimal places and scaling factor, sign reversal,
 * aggregation and detail-calculation modes, emphasis, data entry and cumulation. It also gives its
 * base value type, whether that value is currency or unit aware, and its key figure.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;

namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
    public interface IProviderDtDataCell
    {
        int getDefaultDecimalPlaces();

        int getDefaultScalingFactor();

        bool hasSignReversal();

        /// <summary>
        /// Returns the IProviderDtStructureMember the cell has for the structure passed in.
        /// </summary>
        IProviderDtStructureMember getStructureMember(IProviderDtStructure ipds);

        DataCell.AggregationMode getAggregationMode();

        bool isEmphasized();

        bool isDataEntryEnabled();

        bool isBaseValueCurrencyAware();

        bool isBaseValueUnitAware();

        ValueType getBaseValueType();

        DataCell.DetailCalculation getDetailCalculation();

        bool applyDetailCalculationToResults();

        bool isCumulated();

        IProviderDtKeyFigure getKeyFigure();
    }
}
