/*
 * A numeric variable whose getValue narrows the untyped value to a boxed Double, which can be
 * null.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.variable
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariableWithValue"})]
	public interface IInaVariableSimpleNumeric : dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariableWithValue {
		 
		new java.lang.Double getValue();
	}
}
