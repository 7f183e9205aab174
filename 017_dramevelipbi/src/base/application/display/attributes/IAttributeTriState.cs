/*
 * A checked state held as a three-valued TriStateBool; the setter returns a bool.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.util;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeTriState
	{
		TriStateBool getTriStateChecked();

		bool setTriStateChecked(TriStateBool tsb);
	}
}
