/*
 * Builds formatter objects for calendar days, date-times, numbers, booleans and time spans, each
 * configured from the object description passed to initialization. initialization must run before
 * any create method, because every one of them reads symbols, masks, locale or time zone from that
 * description, which is null until then. Each call builds a new formatter from the description's
 * current values rather than reusing an earlier one. isApplicable accepts any description, and a
 * GMT time zone is created once by the static constructor and exposed through gmtTimeZone.
 */
using System;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using java;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.formatter.impl
{
	[ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.formatter.IFormatterFactory" })]
	public class FormatterFactory : global::java.lang.Object, dramevel.ip.bi.@base.service.formatter.IFormatterFactory, dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport
	{
		// Set once in the static constructor and read through the gmtTimeZone property.
		internal static global::java.util.TimeZone gmtTimeZoneValue;

		// Null until initialization runs; every create method dereferences it.
		private dramevel.ip.bi.@base.service.formatter.IFormatterFactoryObjectDescriptionExt description;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ensureInitialized()
		{
		}

		public static global::java.util.TimeZone gmtTimeZone
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return gmtTimeZoneValue;
			}
		}

		// The integer and double formatters receive the same decimal and grouping symbols from the
		// description and differ only in the ValueType they pass.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(63)]
		public virtual global::dramevel.ip.bi.@base.service.formatter.INumberFormatterBase createIntegerFormatter()
		{
			return new global::dramevel.ip.bi.@base.service.formatter.impl.NumberFormatter(dramevel.ip.bi.@base.application.@base.ValueType.INTEGER, description.getNumberDecimalSymbol(), description.getNumberGroupingSymbol());
		}

		[LineNumberTable(22)]
		static FormatterFactory()
		{
			global::dramevel.ip.bi.@base.service.formatter.impl.FormatterFactory.gmtTimeZoneValue = global::java.util.TimeZone.getTimeZone("GMT");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(19)]
		public FormatterFactory()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(31)]
		public virtual global::dramevel.ip.bi.@base.service.formatter.ICalendarDayFormatter createCalendarDayFormatter()
		{
			// The day formatter gets the date mask and locale, while the date-time formatter below
			// also receives the description's time zone.
			return new global::dramevel.ip.bi.@base.service.formatter.impl.CalendarDayFormatter(this.description.getDateFormatMask(), this.description.getLocale());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(39)]
		public virtual global::dramevel.ip.bi.@base.service.formatter.IDateTimeFormatter createDateTimeFormatter()
		{
			return new global::dramevel.ip.bi.@base.service.formatter.impl.DateTimeFormatter(description.getDateTimeFormatMask(), description.getLocale(), description.getTimeZone());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(47)]
		public virtual global::dramevel.ip.bi.@base.service.formatter.INumberFormatterBase createDoubleFormatter()
		{
			return new global::dramevel.ip.bi.@base.service.formatter.impl.NumberFormatter(dramevel.ip.bi.@base.application.@base.ValueType.DOUBLE, description.getNumberDecimalSymbol(), description.getNumberGroupingSymbol());
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(55)]
		public virtual global::dramevel.ip.bi.@base.service.formatter.IBooleanFormatter createBooleanFormatter()
		{
			return new global::dramevel.ip.bi.@base.service.formatter.impl.BooleanFormatter(description.getLocale());
		}

		// Uses the description's time-span mask when it has one and falls back to the general time
		// mask when that is null. Either way TimespanFormatter.euz is called first, and a fresh
		// integer formatter from createIntegerFormatter is passed in, carrying the same decimal
		// and grouping symbols.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			22,
			112,
			159,
			10
		})]
		public virtual global::dramevel.ip.bi.@base.service.formatter.ITimeSpanFormatter createTimeSpanFormatter()
		{
			if (description.getTimeSpanFormatMask() == null)
			{
				TimespanFormatter.euz();
				return new global::dramevel.ip.bi.@base.service.formatter.impl.TimespanFormatter(description.getTimeFormatMask(), description.getLocale(), createIntegerFormatter());
			}
			TimespanFormatter.euz();
			return new global::dramevel.ip.bi.@base.service.formatter.impl.TimespanFormatter(description.getTimeSpanFormatMask(), description.getLocale(), createIntegerFormatter());
		}

		public virtual global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription getObjectDescription()
		{
			return description;
		}

		[LineNumberTable(new byte[]
		{
			42,
			108
		})]
		public virtual void initialization(global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription objectDescription)
		{
			// The cast means a description that is not an IFormatterFactoryObjectDescriptionExt
			// fails here with an InvalidCastException instead of being stored.
			description = (global::dramevel.ip.bi.@base.service.formatter.IFormatterFactoryObjectDescriptionExt)objectDescription;
		}

		public virtual bool isApplicable(global::dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription objectDescription)
		{
			// Returns true for every description, null included.
			return true;
		}
	}
}
