/*
 * A hierarchy node, which is a characteristic member that knows its position. It gives its node
 * type and its level, an upward link through hasParent and getParent, and a downward link through
 * getChildrenCount and getChildren. getChildren takes an int argument, and its result is typed by
 * the Java signature as characteristic members.
 */
using java.util;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.hierarchy
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtCharacteristicMember"})]
	public interface IProviderDtNode : IProviderDtCharacteristicMember, IProviderDtInfoObjectMember, dramevel.ip.bi.@base.application.@base.IObject
	{
		IProviderDtNodeType getNodeType();

		int getChildrenCount();

        [Signature("(I)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtCharacteristicMember;>;")]
		List getChildren(int i);

		IProviderDtNode getParent();

		IProviderDtLevel getLevel();

		bool hasParent();
	}

}
