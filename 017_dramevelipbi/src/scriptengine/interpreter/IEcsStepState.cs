/*
 * A stack of HashMap frames with push, pop and an emptiness test.
 */
using IKVM.Attributes;

using java.util;

namespace dramevel.ip.bi.scriptengine.interpreter
{
	public interface IEcsStepState
	{

		void push(HashMap hm);
		HashMap pop();
		bool empty();
	}
}
