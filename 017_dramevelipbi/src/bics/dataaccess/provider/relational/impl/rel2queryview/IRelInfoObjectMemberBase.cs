/*
 * Adds an object key and an IRelationalMember getter to IProviderInfoObjectMember, linking the
 * selector member contract to the relational member type in memberaccess.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember" })]
	public interface IRelInfoObjectMemberBase : global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase
	{
		object getProviderObjectKey();

		global::dramevel.ip.bi.bics.dataaccess.provider.relational.optional.memberaccess.IRelationalMember getProviderMember();
	}
}
