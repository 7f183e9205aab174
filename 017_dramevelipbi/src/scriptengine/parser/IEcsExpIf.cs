/*
 * A conditional expression with one branch for a true condition and one for a false condition.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpCondition" })]
	public interface IEcsExpIf : IEcsExpCondition, IEcsExpression
	{
		IEcsExpression getTrueConditionsExpression();
		IEcsExpression getFalseConditionsExpression();
	}
}
