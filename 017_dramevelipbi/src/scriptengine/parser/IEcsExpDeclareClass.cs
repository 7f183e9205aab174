/*
 * A named class declaration giving the name of the class it extends, its methods and variables. As
 * a declare context, it also holds classes, static methods and static code.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpName", "dramevel.ip.bi.scriptengine.parser.IEcsExpDeclareContext" })]
	public interface IEcsExpDeclareClass : IEcsExpName, IEcsExpression, IEcsExpDeclareContext
	{
		string getExtendsClassName();
		IEcsExpDeclareMethod[] getDeclaredMethods();
		IEcsExpDeclareVariable[] getDeclaredVariables();
	}
}
