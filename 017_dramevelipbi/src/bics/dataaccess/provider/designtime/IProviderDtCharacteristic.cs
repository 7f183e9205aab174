/*
 * Models a characteristic at design time by joining the attribute-container, info-object,
 * member-accessor and capability contracts. It adds a link to its dimension, reports whether it is
 * a structure, and returns its selection state and selection space as component lists. Hierarchy
 * access is split by type. getHierarchy returns an IProviderDtHierarchyBase, which may be a fixed
 * or a variable hierarchy, while getHierarchies lists IProviderDtHierarchy objects. Flags report
 * whether a hierarchy is assigned and whether an active one is mandatory. A due date is also
 * given.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.cube;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtInfoObjectAttributeContainer", 
		"dramevel.ip.bi.bics.dataaccess.provider.base.IProviderCapability"
	})]
	public interface IProviderDtCharacteristic : IProviderDtInfoObjectAttributeContainer, IProviderDtAttributeContainer, IProviderDtInfoObject, dramevel.ip.bi.@base.application.@base.IObject, IProviderDtInfoObjectMemberAccessor, IProviderCapability
	{
		IProviderDtDimension getDimension();

		bool isStructure();

		IProviderDtHierarchyBase getHierarchy();

        [Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/hierarchy/IProviderDtHierarchy;>;")]
		List getHierarchies();

		bool supportsSelectionState();

		IProviderDtSelectionCapabilities getSelectionStateCapabilities();

        // This overload takes a list of strings. It narrows the element type of the inherited
        // member lookup to IProviderDtCharacteristicMember.
        [Signature("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;")]
		List getMembers(List l);

		bool isActiveHierarchyMandatory();

		bool isHierarchyAssigned();

		Date getHierarchyDueDate();

		IProviderDtComponentList getSelectionState();

		IProviderDtComponentList getSelectionSpace();
	}
}
