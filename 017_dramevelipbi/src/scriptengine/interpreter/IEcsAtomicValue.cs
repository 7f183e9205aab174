using IKVM.Attributes;

using dramevel.ip.bi.scriptengine.parser;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	public interface IEcsAtomicValue
	{

		EcsAtomicType getType();
		/// <summary>
		/// Returns an IEcsAtomicValue; IEcsAtomicValueStore adds a void overload that takes no
		/// operand.
		/// </summary>
		IEcsAtomicValue runOperator(EcsOperatorType eot, object o);
		IEcsAtomicValue cloneValue();
		bool getBooleanValue();
		int getIntValue();
		long getLongValue();
		float getFloatValue();
		double getDoubleValue();
		/// <summary>
		/// The convertTo methods return java.lang box objects, next to the primitive getters above.
		/// </summary>
		java.lang.Integer convertToIntegerObject();
		java.lang.Long convertToLongObject();
		java.lang.Float convertToFloatObject();
		java.lang.Double convertToDoubleObject();
		java.lang.Boolean convertToBooleanObject();
	}
}
