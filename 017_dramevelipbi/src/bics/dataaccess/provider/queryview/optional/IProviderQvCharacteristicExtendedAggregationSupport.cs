/*
 * Extended result aggregation: the aggregation modes and a flag for native support.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvCharacteristicExtendedAggregationSupport
	{
		/// <summary>
		/// Per the Signature attribute, elements are QvCharacteristicResultAggregationType in a
		/// restricted modifiable list.
		/// </summary>
		[IKVM.Attributes.Signature("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/QvCharacteristicResultAggregationType;>;")]
		dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getAggregationModes();
		
		bool supportsNativeExtendedResultAggregations();
	}
}
