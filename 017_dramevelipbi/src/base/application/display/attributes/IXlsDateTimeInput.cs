/*
 * An IXlsInput that also gives its value as a java.util.Date, alongside the string value from
 * IXlsInput.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.display.attributes.IXlsInput"})]
	public interface IXlsDateTimeInput : IXlsInput
	{
		global::java.util.Date getDateTimeValue();
	}
}
