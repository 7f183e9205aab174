/*
 * Declares one getter that returns a collection, typed by its Signature attribute as subtypes of
 * IProviderMdDimension.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	public interface IProviderDimensionSupport
	{
		[global::IKVM.Attributes.Signature("()Ljava/util/Collection<+Lcom/sap/ip/bi/bics/dataaccess/provider/metadata/optional/IProviderMdDimension;>;")]
		global::java.util.Collection getMdDimensions();
	}
}
