/*
 * A variable set that also gives its this object and tells whether it is static.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.interpreter.IEcsVariableSet" })]
	public interface IEcsContext : IEcsVariableSet
	{

		IEcsObject getThisObject();
		bool isStaticContext();
	}
}
