/*
 * Supplies format strings for date, time and time span, plus a host helper that converts a
 * DateTime to a host value and checks which dates and time spans the host accepts.
 */
using System;
using dramevel.ip.bi.pioneer.common;

namespace dramevel.ip.bi.pioneer.core.utils
{
	public interface ICrHostApplicationDateTimeUtils
	{
		Object Convert(DateTime dateTime);

		bool IsDateTimeSupported(DateTime dateTime);

		bool IsTimeSpanSupported(long timeSpan);
	}

	public interface ICrBicsResultSetFormatConfiguration
	{
		String DateTimeFormatString { get; }

		String DateFormatString { get; }

		String TimeFormatString { get; }

		String TimeSpanFormatString { get; }

		ICrHostApplicationDateTimeUtils HostApplicationDateTimeUtils { get; }
	}
}
