/*
 * Describes a parsed return statement and the expression whose value it returns.
 */
namespace dramevel.ip.bi.scriptengine.parser
{
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.scriptengine.parser.IEcsExpression"})]
	public interface IEcsExpReturn : dramevel.ip.bi.scriptengine.parser.IEcsExpression
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpression getReturnExpression();
	}
}
