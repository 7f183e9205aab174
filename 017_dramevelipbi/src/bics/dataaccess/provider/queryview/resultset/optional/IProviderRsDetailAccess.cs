/*
 * Holds per-Axis requests: a list of characteristic contexts for a given Axis, plus a per-Axis
 * boolean with getter applySorting and setter setApplySorting.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsDetailAccess
	{
		/// <summary>
		/// The Signature attribute types the list elements as
		/// IProviderRsDetailAccessCharacteristicContext, the type that
		/// IProviderRsDrillOperationSupport.createCharacteristicContext returns.
		/// </summary>
		[global::IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/Axis;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/resultset/optional/IProviderRsDetailAccessCharacteristicContext;>;")]
		global::java.util.List getAxisDetails(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);

		bool applySorting(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a);

		void setApplySorting(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Axis a, bool b);
	}
}
