/*
 * Lets a characteristic of a blended query view list its blending sources and give the name it has
 * in each of them.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
	/// <summary>
	/// A characteristic of a blended query view.
	/// </summary>
	public interface IProviderBlendedQvCharacteristic : dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic
	{
		/// <summary>
		/// The Signature attribute records the element type of the list, IProviderQvBlendingSource,
		/// the same type that getSourceName takes.
		/// </summary>
		[IKVM.Attributes.Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/blending/IProviderQvBlendingSource;>;")]
		java.util.List getSources();

		string getSourceName(IProviderQvBlendingSource source);
	}
}
