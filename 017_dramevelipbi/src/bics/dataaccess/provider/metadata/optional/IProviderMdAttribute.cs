/*
 * Attribute metadata that is also a provider capability and an info object. No Signature attribute
 * gives an element type for getSegmentMdCharacteristics, so its list is untyped.
 */
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability", "dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject"})]
	public interface IProviderMdAttribute : IProviderCapability, dramevel.ip.bi.@base.application.@base.IObject, IProviderMdInfoObject
	{
		List getSegmentMdCharacteristics();
	}
}
