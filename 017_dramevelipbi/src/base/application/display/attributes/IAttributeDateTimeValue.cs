using System.Runtime.CompilerServices;

using IKVM.Attributes;

using pritatix;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeDateTimeValue
	{
		global::pritatix.util.Date getDateTimeValue();

		bool setDateTimeValue(global::pritatix.util.Date d);
	}
}
