/*
 * A member that returns, for a given IProviderAttribute, an IProviderAttributeMember. This ties
 * container members to per-attribute members through the attribute type declared alongside.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember" })]
	public interface IProviderAttributeContainerMember : global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase
	{
		global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttributeMember getAttributeMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute ipa);
	}
}
