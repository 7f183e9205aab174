/*
 * Member lookup shared by info objects, characteristics, hierarchies and node types. It finds one
 * member by string, or lists members from an int, from a list of strings, or from a selection
 * component with or without an int. The Java generic signature gives every result the accessor's
 * member type parameter. For example, IProviderDtHierarchy binds that parameter to
 * IProviderDtCharacteristicMember, so a hierarchy yields characteristic members.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.selection;
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject"})]
	[Signature("<T::Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObjectMember;>Ljava/lang/Object;Lcom/sap/ip/bi/base/application/base/IObject;")]
	public interface IProviderDtInfoObjectMemberAccessor : dramevel.ip.bi.@base.application.@base.IObject
	{
		// Returns the selection capabilities for member access. IProviderDtSelectionCapabilities
		// lists the literal presentations those capabilities support.
		IProviderDtSelectionCapabilities getMemberAccessSelectionCapabilities();

        [Signature("(I)Ljava/util/List<+TT;>;")]
		List getMembers(int i);

        [Signature("(Ljava/lang/String;)TT;")]
		IProviderDtInfoObjectMember getMember(string s);

        [Signature("(Ljava/util/List<Ljava/lang/String;>;)Ljava/util/List<+TT;>;")]
		List getMembers(List l);

        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;)Ljava/util/List<+TT;>;")]
		List getMembers(IProviderDtComponent ipdc);

        [Signature("(Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/selection/IProviderDtComponent;I)Ljava/util/List<+TT;>;")]
		List getMembers(IProviderDtComponent ipdc, int i);
	}

}
