/*
 * Base of the variable kinds here, identified by a string id.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.variable
{
	public interface IInaVariable {
		 
		string getId();
	}
}
