/*
 * Applies an EcsOperatorType to the array using an int array argument, either with or without an
 * extra operand object.
 */
using IKVM.Attributes;

using dramevel.ip.bi.scriptengine.parser;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	public interface IEcsArray
	{

		object runOperator(EcsOperatorType eot, int[] iarr, object o);
		object runOperator(EcsOperatorType eot, int[] iarr);
	}
}
