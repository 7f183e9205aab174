/*
 * Supplies the name a value takes in JSON, through getJsonName.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.factory.convention
{
	public interface IInaConvention {
		 
		string getJsonName();
	}
}
