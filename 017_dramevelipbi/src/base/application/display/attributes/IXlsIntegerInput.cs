/*
 * A number input that also gives an int; it lists IXlsInput again, which IXlsNumberInput already
 * extends.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.display.attributes.IXlsNumberInput"})]
	public interface IXlsIntegerInput : IXlsNumberInput, IXlsInput
	{
		int getIntValue();
	}
}
