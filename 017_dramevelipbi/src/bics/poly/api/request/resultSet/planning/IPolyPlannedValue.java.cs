/*
 * An untyped value at integer coordinates X and Y, with a lock flag.
 */
namespace dramevel.ip.bi.bics.poly.api.request.resultSet.planning
{
	using System.Runtime.CompilerServices;

	public interface IPolyPlannedValue
	{
		int getX();

		int getY();

		object getValue();

		bool isValueLocked();
	}

}
