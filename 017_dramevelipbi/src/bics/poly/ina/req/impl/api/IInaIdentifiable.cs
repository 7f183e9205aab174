/*
 * Gives an object a string id through a single getter.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api
{
	public interface IInaIdentifiable {
		 
		string getId();
	}
}
