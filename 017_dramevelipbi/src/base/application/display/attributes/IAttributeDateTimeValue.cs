/*
 * A java.util.Date value whose setter returns a bool, unlike a plain setter.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java;

namespace dramevel.ip.bi.@base.application.display.attributes
{
	public interface IAttributeDateTimeValue
	{
		global::java.util.Date getDateTimeValue();

		bool setDateTimeValue(global::java.util.Date d);
	}
}
