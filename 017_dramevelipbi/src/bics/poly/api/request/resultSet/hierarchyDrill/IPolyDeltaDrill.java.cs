/*
 * Describes a drill on one member, with a list of context members and an int drill level. The
 * member and the context members are both IPolyDeltaDrillMember.
 */
namespace dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public interface IPolyDeltaDrill
	{
		dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill.IPolyDeltaDrillMember getMember();

		[Signature("()Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/request/resultSet/hierarchyDrill/IPolyDeltaDrillMember;>;")]
		java.util.List getContextMembers();

		int getDrillLevel();
	}

}
