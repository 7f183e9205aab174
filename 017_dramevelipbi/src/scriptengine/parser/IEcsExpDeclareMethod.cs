/*
 * A method declaration: a block of body expressions with a name and declared parameters.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpBlock" })]
	public interface IEcsExpDeclareMethod : IEcsExpBlock, IEcsExpression
	{
		string getName();
		IEcsExpDeclareVariable[] getParameters();
	}
}
