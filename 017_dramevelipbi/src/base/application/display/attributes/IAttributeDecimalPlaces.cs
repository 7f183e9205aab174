/*
 * An integer number of decimal places; the setter reports a bool result.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeDecimalPlaces
	{
		int getDecimalPlaces();

		bool setDecimalPlaces(int i);
	}
}
