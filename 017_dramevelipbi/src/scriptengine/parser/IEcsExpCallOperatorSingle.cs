/*
 * Call operator exposing an integer mode, with PREFIX and POSTFIX as its named values.
 */
using java;

namespace dramevel.ip.bi.scriptengine.parser
{
	public interface IEcsExpCallOperatorSingle : IEcsExpCallOperator
	{

		public const int PREFIX = 0;
		public const int POSTFIX = 1;

		int getMode();
	}
}
