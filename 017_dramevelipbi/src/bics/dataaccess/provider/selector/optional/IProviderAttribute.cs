/*
 * An info object that is also an attribute, adding only an untyped list of segment
 * characteristics. IProviderAttributeContainer returns this type by string, and
 * IProviderAttributeContainerMember takes it to find an IProviderAttributeMember.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject", "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttribute" })]
	public interface IProviderAttribute : global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject, global::dramevel.ip.bi.@base.application.@base.IObject, global::dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.IProviderMdAttribute, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
	{
		global::java.util.List getSegmentCharacteristics();
	}
}
