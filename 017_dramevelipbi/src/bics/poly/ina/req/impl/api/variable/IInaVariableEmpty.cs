/*
 * Empty InA variable; adds no members to IInaVariable.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.api.variable
{
	public interface IInaVariableEmpty :
		dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariable
	{
	}
}
