/*
 * Holds attributes through an untyped attribute list, a single IProviderAttribute looked up by
 * string, and a separate untyped list of member-access attributes.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttributeContainer" })]
	public interface IProviderAttributeContainer : global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttributeContainer, global::dramevel.ip.bi.@base.application.@base.IObject
	{
		global::java.util.List getAttributes();

		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute getAttribute(string s);

		global::java.util.List getMemberAccessAttributes();
	}
}
