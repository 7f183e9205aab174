/*
 * An expression holding class declarations, static method declarations and static code, which are
 * the parts a script context declares.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpression" })]
	public interface IEcsExpDeclareContext : IEcsExpression
	{
		IEcsExpDeclareClass[] getClassDeclarations();
		IEcsExpDeclareMethod[] getStaticMethodDeclarations();
		IEcsExpression[] getStaticCode();
	}
}
