/*
 * Identifies a member by its string id, together with its drillable and a presentation.
 */
namespace dramevel.ip.bi.bics.poly.api.request.resultSet.hierarchyDrill
{
	using System.Runtime.CompilerServices;

	public interface IPolyDeltaDrillMember
	{
		dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyDrillable getDrillable();

		dramevel.ip.bi.bics.poly.api.query.infoObject.presentation.IPolyPresentation getPresentation();

		string getMemberId();
	}

}
