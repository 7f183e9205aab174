/*
 * Extends the business-object context with an untyped selection list, the only member added here.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext" })]
	public interface IProviderBOReceiverContext : global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdBusinessObjectContext
	{
		global::java.util.List getSelection();
	}
}
