/*
 * Describes a kind of hierarchy node as an info object with its own attributes and members.
 * getHierarchy links it back to its hierarchy, and isTechnicalNodeType reports whether it is a
 * technical node type.
 */
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectAttributeContainer"})]
	public interface IProviderDtNodeType : dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectAttributeContainer, IProviderDtAttributeContainer, IProviderDtInfoObject, dramevel.ip.bi.@base.application.@base.IObject, IProviderDtInfoObjectMemberAccessor
	{
		IProviderDtHierarchy getHierarchy();

		bool isTechnicalNodeType();
	}

}
