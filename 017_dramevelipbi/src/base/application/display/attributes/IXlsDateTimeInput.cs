using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.application.display.attributes.IXlsInput"})]
	public interface IXlsDateTimeInput : IXlsInput
	{
		global::pritatix.util.Date getDateTimeValue();
	}
}
