/*
 * Maps a tuple position and a dimension position to a member index, and reports the axis size.
 */
namespace dramevel.ip.bi.bics.poly.conn.api.response.resultSet {
	public interface IConnTupleAxis {

		int getMemberIndexOfTuple(int tuplePosition, int dimensionPosition);
		
		int size();
	}
}
