/*
 * A planning data cell whose double value is reported as a percentage. It inherits storage and
 * planning behavior from the double planning cell and changes only the reported value type. The
 * currency unit accessor of the currency interface is routed explicitly to the inherited
 * implementation.
 */
namespace dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.value
{
	using System.Runtime.CompilerServices;

	using dramevel.ip.bi.@base.application.@base;

	using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset;
	using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
	using dramevel.ip.bi.bics.poly.api.resultSet;
	using dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning;

	using HideFromJavaAttribute = IKVM.Attributes.HideFromJavaAttribute;
	using ImplementsAttribute = IKVM.Attributes.ImplementsAttribute;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using Signature = IKVM.Attributes.SignatureAttribute;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.provider.rs.dataCell.planning.IMokuRsDataCellPlanning" })]
	[Signature("Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/value/MokuRsDataCellDoublePlanning;Lcom/sap/ip/bi/bics/poly/provider/rs/dataCell/planning/IMokuRsDataCellPlanning<Ljava/lang/Double;>;")]
	public class MokuRsDataCellPercentPlanning : MokuRsDataCellDoublePlanning, IMokuRsDataCellPlanning, IMokuRsDataCell, IProviderRsDataCell, IProviderRsDataCellCurrencyUnitSupport, IPolyDataCell, IProviderRsDataCellDataEntrySupport, IProviderRsDataEntrySupport
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuRsDataCellPercentPlanning(double value, dramevel.ip.bi.bics.poly.provider.obj.measure.IMokuMeasure measure) : base(value, measure)
		{
		}

		// The stored double is not changed; only the reported type differs from the base class.
		[LineNumberTable(15), MethodImpl(MethodImplOptions.NoInlining)]
		public override ValueType getValueType()
		{
			return ValueType.PERCENT;
		}

		// Explicit interface implementation that returns the inherited currency unit, so calls
		// made through this interface reach the base method.
		[HideFromJava]
		IProviderRsCurrencyUnit IProviderRsDataCellCurrencyUnitSupport.getCurrencyUnit()
		{
			return base.getCurrencyUnit();
		}
	}
}
