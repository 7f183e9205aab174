/*
 * An attribute member that returns an untyped list of values for a given Presentation, unlike
 * IRelationalMember.getValue, which returns a single string.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember" })]
	public interface IProviderAttributeMember : global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMember, global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObjectMemberBase
	{
		global::java.util.List getValues(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation p);
	}
}
