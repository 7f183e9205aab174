/*
 * A variable whose value is a filter store. Its getValue hides the untyped getValue of
 * IInaVariableWithValue with this narrower return type.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.variable
{
	[IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariableWithValue"})]
	public interface IInaVariableMember : dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariableWithValue {
		 
		new dramevel.ip.bi.bics.poly.ina.req.impl.api.filter.IInaFilterStore getValue();
	}
}
