/*
 * Read-only number formatting details for an input: sign presentation, zero presentation, prefix,
 * postfix and decimal places. The same values appear as get/set pairs on the matching attribute
 * interfaces, so one class can implement both sides.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

using dramevel.ip.bi.@base.application.@base;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.display.attributes.IXlsInput"})]
	public interface IXlsNumberInput : IXlsInput
	{
		SignPresentation getSignPresentation();

		string getZeroPresentation();

		string getPrefix();

		string getPostfix();

		int getDecimalPlaces();
	}
}
