/*
 * Common sort settings: direction, dimension id, and whether grouping is preserved.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.sorting
{
	public interface IInaSorting {
		 
		dramevel.ip.bi.bics.poly.ina.req.impl.type.InaDirection getDirection();

		 
		string getDimensionId();

		 
		bool getPreserveGrouping();
	}
}
