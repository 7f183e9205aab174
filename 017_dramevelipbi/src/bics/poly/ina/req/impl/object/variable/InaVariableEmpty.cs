/*
 * A variable that adds nothing beyond its id, which the constructor hands to AbstractInaVariable.
 */
namespace dramevel.ip.bi.bics.poly.ina.req.impl.@object.variable
{
	using System.Runtime.CompilerServices;
	using global::dramevel.ip.bi.bics.poly.ina.req.impl.api.variable;
	using global::IKVM.Attributes;

	[Implements(new string[] { "dramevel.ip.bi.bics.poly.ina.req.impl.api.variable.IInaVariableEmpty" })]
	public class InaVariableEmpty : AbstractInaVariable, IInaVariableEmpty, IInaVariable
	{
		// Adds no state or behaviour of its own; everything comes from the base class.
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			159, 150, 103
		})]
		public InaVariableEmpty(string id)
			: base(id)
		{
		}
	}
}
