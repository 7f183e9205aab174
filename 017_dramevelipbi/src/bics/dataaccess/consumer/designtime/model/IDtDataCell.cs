/*
 * Declares the design-time properties of a data cell: emphasis, data entry, currency and unit
 * awareness, sign reversal, aggregation mode, default decimals and scaling, cumulation, detail
 * calculation, and links to structure members and a key figure.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.base.application.base.IObject"
     })]
    public interface IDtDataCell : dramevel.ip.bi.@base.application.@base.IObject {
        bool isEmphasized();
        bool isDataEntryEnabled();
        bool isBaseValueCurrencyAware();
        bool isBaseValueUnitAware();
        bool hasSignReversal();
        dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.AggregationMode getAggregationMode();
        int getDefaultDecimalPlaces();
        int getDefaultScalingFactor();
        dramevel.ip.bi.@base.application.@base.ValueType getBaseValueType();
        bool isCumulated();
        bool isDetailCalculationAppliedToResults();
        dramevel.ip.bi.bics.dataaccess.@base.constants.DataCell.DetailCalculation getDetailCalculation();
        // There are two overloads, one keyed by int and one by IDtStructure. hasKeyFigure and
        // getKeyFigure below share their names with IDtStructureMember but are not inherited from
        // it.
        IDtStructureMember getStructureMember(int i);
        IDtStructureMember getStructureMember(IDtStructure ids);
        bool hasKeyFigure();
        IDtKeyFigure getKeyFigure();
    }
}
