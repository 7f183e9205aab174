/*
 * A for loop: a while-style condition loop with an init expression and a turnaround expression.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpWhile" })]
	public interface IEcsExpFor : IEcsExpWhile, IEcsExpCondition, IEcsExpression
	{
		IEcsExpression getInitExpression();
		IEcsExpression getTurnaroundExpression();
	}
}
