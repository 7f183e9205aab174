/*
 * Identifies a measure by string id; restrictions and formulas extend it.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	public interface IInaMeasure {
		 
		string getId();
	}
}
