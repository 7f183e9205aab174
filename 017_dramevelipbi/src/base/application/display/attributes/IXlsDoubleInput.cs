/*
 * A number input that also gives a double; it lists IXlsInput again, which IXlsNumberInput already
 * extends.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.display.attributes.IXlsNumberInput"})]
	public interface IXlsDoubleInput : IXlsNumberInput, IXlsInput
	{
		double getDoubleValue();
	}
}
