/*
 * A structure is a characteristic whose members are structure members. containsKeyFigures reports
 * whether it holds key figures, and each member links to its key figure through
 * IProviderDtStructureMember.getKeyFigure.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristic"})]
	public interface IProviderDtStructure : IProviderDtCharacteristic, dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectAttributeContainer, IProviderDtAttributeContainer, IProviderDtInfoObject, dramevel.ip.bi.@base.application.@base.IObject, IProviderDtInfoObjectMemberAccessor, IProviderCapability
	{
		bool containsKeyFigures();

        // This parameterless overload lists all members typed as IProviderDtStructureMember. It
        // sits beside the inherited getMembers overloads that take arguments.
        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtStructureMember;>;")]
		List getMembers();
	}

}
