using dramevel.ip.bi.@base.application.rri;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

using dramevel.ip.bi.bics.dataaccess.@base.constants;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	/// <summary>
	/// Represents characteristic members in the query view.
	/// </summary>
	public interface IQvCharacteristicMemberResult : IQvCharacteristicMember
	{
		/// <summary>
		/// Reports how this result member aggregates its values, such as a total or a subtotal.
		/// </summary>
		dramevel.ip.bi.bics.dataaccess.@base.constants.QvCharacteristicResultAggregationType getAggregationType();
	}
}
