/*
 * Exposes a structure's members as a list, on top of the key-figure check it inherits.
 */
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.selector;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.selector.IStructureWithKeyFigureCheck" })]
	public interface IQvStructureMemberAccessor : IStructureWithKeyFigureCheck
	{
		// Per the wildcard in the Signature attribute, elements are IInfoObjectMember or a
		// subtype.
		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IInfoObjectMember;>;")]
		java.util.List getMembers();
	}
}
