/*
 * Adds an untyped value to a variable; the member and numeric variables narrow its type.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.variable
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariable"})]
	public interface IInaVariableWithValue : dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariable {
		 
		object getValue();
	}
}
