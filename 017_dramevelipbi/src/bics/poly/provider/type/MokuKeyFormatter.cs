/*
 * Converts packed integer keys into time values. intToDate reads decimal digits laid out as year,
 * month and day (yyyymmdd) into a Date at midnight GMT. intToTimeSpan reads hhmmss into
 * milliseconds. The GMT zone is looked up once and shared by every call.
 */
using System.Runtime.CompilerServices;
using java.lang;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.provider.type
{
	public abstract class MokuKeyFormatter : Object
	{
		private static TimeZone gmtTimeZone;

		[LineNumberTable(11)]
		static MokuKeyFormatter()
		{
			string timeZoneId = "GMT";
			MokuKeyFormatter.gmtTimeZone = TimeZone.getTimeZone(timeZoneId);
		}

		[LineNumberTable(9)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MokuKeyFormatter()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			162,
			102,
			130,
			110,
			118,
			111,
			107,
			110,
			105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Date intToDate(int intValue)
		{
			// Zero stands for no date and yields null.
			if (intValue == 0)
			{
				return null;
			}
			int day = intValue % 100;
			int month = (intValue % 10000 - day) / 100;
			int year = (intValue - 100 * month - day) / 10000;
			Calendar instance = Calendar.getInstance(MokuKeyFormatter.gmtTimeZone);
			// Calendar months are zero-based, hence month - 1.
			instance.set(year, month - 1, day, 0, 0, 0);
			// The set call above leaves milliseconds untouched, so they are cleared here to land
			// exactly on midnight.
			instance.set(Calendar.MILLISECOND, 0);
			return instance.getTime();
		}

		[LineNumberTable(new byte[] { 159, 181, 104, 109, 110 })]
		public static long intToTimeSpan(int intValue)
		{
			int hours = intValue / 10000;
			int minutes = (intValue - hours * 10000) / 100;
			int seconds = intValue % 100;
			// For example, 13045 gives 1 h, 30 min and 45 s, which is 5445 s or 5445000 ms. The
			// 1000L turns the product into a long.
			return ((hours * 60 + minutes) * 60 + seconds) * 1000L;
		}
	}
}
