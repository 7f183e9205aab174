/*
 * A script object: a variable set with its script class and a native superobject.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.interpreter
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.interpreter.IEcsVariableSet" })]
	public interface IEcsObject : IEcsVariableSet
	{

		IEcsClass getScriptClass();
		object getNativeSuperobject();
	}
}
