/*
 * Represents a planning data cell whose value is a whole number held as a Long. The constructor
 * boxes the primitive long and hands it, with its measure, to the base class. The cell reports
 * LONG as its value type, and the currency unit interface method returns whatever
 * getProviderCurrencyUnit gives.
 */
using java;
using java.lang;
using dramevel.ip.bi;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using dramevel.ip.bi.bics.poly.api.resultSet;
using dramevel.ip.bi.bics.poly.provider.obj.measure;

namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{
	[IKVM.Attributes.Implements(new string[]
	{
		"dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning"
	})]
	[IKVM.Attributes.Signature("Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/AbstractMokuRsDataCellNumer" +
		"icPlanningWholeNumber<Ljava/lang/Long;>;Lcom/sap/ip/bi/bics/poly/provider/rs/data" +
		"Cell/planning/IMokuRsDataCellPlanning<Ljava/lang/Long;>;")]
	public class MokuRsDataCellLongPlanning : AbstractMokuRsDataCellNumericPlanningWholeNumber, IMokuRsDataCellPlanning, IProviderRsDataCellCurrencyUnitSupport
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			159, 152, 109
		})]
		public MokuRsDataCellLongPlanning(long value, IMokuMeasure measure)
			: base(java.lang.Long.valueOf(value), measure)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(15)]
		public override ValueType getValueType()
		{
			// Fixed regardless of the stored value or the measure.
			return ValueType.LONG;
		}

		[IKVM.Attributes.HideFromJava]
		IProviderRsCurrencyUnit IProviderRsDataCellCurrencyUnitSupport.getCurrencyUnit()
		{
			// Explicit implementation, reachable only through an
			// IProviderRsDataCellCurrencyUnitSupport reference.
			return getProviderCurrencyUnit();
		}
	}
}
