/*
 * Formats and parses calendar dates with one SimpleDateFormat built from a required mask and
 * locale. The constructor pins that formatter to a calendar in FormatterFactory's shared time zone
 * and turns on lenient parsing, so format and parse both work in that zone. The object-typed
 * formatObject and parseObject only forward to the Date-typed format and parse.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using java.text;
using java.util;
using IKVM.Attributes;

using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.formatter.impl;

namespace dramevel.ip.bi.@base.service.formatter.impl
{
	
	[Implements(new string[]
	{
		"dramevel.ip.bi.base.service.formatter.ICalendarDayFormatter"
	})]
	[Modifiers(Modifiers.Super)]
	sealed class CalendarDayFormatter : java.lang.Object, ICalendarDayFormatter, IFormatter
	{
		
		// Stored as given; format and parse use the formatter built from it, not this string.
		[Modifiers(Modifiers.Final)]
		internal string dateFormatMask;
		
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private SimpleDateFormat formatter;
		
		
		internal string emptyDate;
		
		[LineNumberTable(94)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string format(Date date)
		{
			return formatter.format(date);
		}
		
		[LineNumberTable(new byte[]
		{
			53, 127, 21, 97
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		
		[Throws(new string[]
		{
			"dramevel.ip.bi.base.service.formatter.ParseException"
		})]
		public Date parse(string @string)
		{
			Date ret;
			try
			{
				ret = formatter.parse(@string);
			}
			catch (java.text.ParseException)
			{
				// The java.text exception becomes the formatter package's own ParseException, the
				// only exception type this method declares.
				throw new ParseException();
			}
			return ret;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 173, 104, 102, 171, 103, 238, 111, 117, 140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalendarDayFormatter(string dateFormatMask, Locale locale)
		{
			if (dateFormatMask == null)
			{
				throw new IllegalArgumentException();
			}
			this.dateFormatMask = dateFormatMask;
			formatter = new CalendarDayFormatter_1(this, dateFormatMask, locale);
			formatter.setCalendar(Calendar.getInstance(FormatterFactory.gmtTimeZone));
			// Lenient parsing lets out-of-range fields roll over instead of failing, e.g. month 13
			// of a year parses as January of the next year.
			formatter.setLenient(true);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(114)]
		public string formatObject(object obj)
		{
			// A non-Date argument fails at this cast, before the formatter is reached.
			return format((Date)obj);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(122)]
		
		[Throws(new string[]
		{
			"dramevel.ip.bi.base.service.formatter.ParseException"
		})]
		public object parseObject(string source)
		{
			return parse(source);
		}
	}
}
