/*
 * A named variable declaration with an initialization expression and an array dimension count. It
 * also has an atomic flag with its token type, and a class name.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.scriptengine.parser
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.parser.IEcsExpName" })]
	public interface IEcsExpDeclareVariable : IEcsExpName, IEcsExpression
	{
		IEcsExpression getInitialization();
		int getArrayDimensions();
		bool isAtomic();
		impl.EcsTokenType getVariableAtomicType();
		string getVariableClassName();
	}
}
