/*
 * A tuple reads a drillable member by an int argument, reports through containsResult whether it
 * has a result, and returns a result member.
 */
namespace dramevel.ip.bi.bics.poly.api.resultSet
{
	using System.Runtime.CompilerServices;

	public interface IPolyTuple
	{
		dramevel.ip.bi.bics.poly.api.query.member.drillable.IPolyDrillableMember getMember(int i);

		bool containsResult();

		dramevel.ip.bi.bics.poly.api.query.member.drillable.dimension.IPolyDimensionMemberResult getResultMember();
	}

}
