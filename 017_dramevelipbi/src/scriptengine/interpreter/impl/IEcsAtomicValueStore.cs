/*
 * A mutable atomic value that can copy another value and be set from each primitive type. Its
 * runOperator takes no operand and returns nothing, unlike the inherited runOperator, which
 * returns a new IEcsAtomicValue.
 */
using IKVM.Attributes;

using dramevel.ip.bi.scriptengine.interpreter;
using dramevel.ip.bi.scriptengine.parser;

namespace dramevel.ip.bi.scriptengine.interpreter.impl
{

	[Implements(new[] { "dramevel.ip.bi.scriptengine.interpreter.IEcsAtomicValue" })]
	public interface IEcsAtomicValueStore : IEcsAtomicValue
	{

		void copy(IEcsAtomicValue ieav);
		void setBooleanValue(bool b);
		void setIntValue(int i);
		void setLongValue(long l);
		void setFloatValue(float f);
		void setDoubleValue(double d);
		void runOperator(EcsOperatorType eot);
	}
}
