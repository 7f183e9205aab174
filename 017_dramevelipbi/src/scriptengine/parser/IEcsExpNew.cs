/*
 * Describes a parsed object-creation expression that is also a name, with its argument expressions
 * and an array-allocation flag.
 */
namespace dramevel.ip.bi.scriptengine.parser
{
	[global::IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.scriptengine.parser.IEcsExpName"})]
	public interface IEcsExpNew : dramevel.ip.bi.scriptengine.parser.IEcsExpName, dramevel.ip.bi.scriptengine.parser.IEcsExpression
	{
		dramevel.ip.bi.scriptengine.parser.IEcsExpression[] getParameters();
		
		// Tells an array allocation apart from an ordinary construction.
		bool isArrayAllocation();
	}
}
