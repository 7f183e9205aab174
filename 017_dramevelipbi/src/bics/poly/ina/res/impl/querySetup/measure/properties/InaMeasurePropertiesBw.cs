/*
 * Describes a measure by its cell value type: the constructor passes the type's name() along with
 * scaling, decimal places, dimension type and internal id to the base class and also keeps the
 * type, from which the value-type, currency and percent queries are answered.
 */
namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.measure.properties
{
    using dramevel.ip.bi.bics.poly.api.types;
    using dramevel.ip.bi.bics.poly.ina.res.api;
    using dramevel.ip.bi.bics.poly.ina.res.impl.type;
    using System.Runtime.CompilerServices;

    public class InaMeasurePropertiesBw : AbstractInaMeasureProperties
    {
        /// <summary>
        /// Kept as the object itself so the overrides below can compare it by reference with PRICE
        /// and PERCENT.
        /// </summary>
        private readonly InaQueryDataCellValueType valueType;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InaMeasurePropertiesBw(InaQueryDataCellValueType valueType, int scalingFactor, int decimalPlaces, InaDimensionType dimensionType, string internalId)
            : base(valueType.name(), scalingFactor, decimalPlaces, dimensionType, internalId)
        {
            this.valueType = valueType;
        }

        public override PolyValueType getValueType()
        {
            return valueType.getPolyValueType();
        }

        public override bool isCurrency()
        {
            // Only PRICE counts as currency; PERCENT and every other type return false.
            return valueType == InaQueryDataCellValueType.PRICE;
        }

        public override bool isPercent()
        {
            return valueType == InaQueryDataCellValueType.PERCENT;
        }
    }
}
