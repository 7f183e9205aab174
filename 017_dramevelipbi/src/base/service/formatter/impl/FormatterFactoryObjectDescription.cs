/*
 * Holds the formatting settings a formatter factory object is described by: date, date-time and
 * time masks, a locale, a time zone, and the decimal and grouping characters for numbers. The
 * constructor passes the formatter factory's object type to the base description, and every other
 * member stores or returns one setting unchanged. No setting is checked or defaulted. Until a
 * setter runs, the string, locale and time zone values are null and both characters are '\0'.
 */
using System;

namespace dramevel.ip.bi.@base.service.formatter.impl
{
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.base.service.formatter.IFormatterFactoryObjectDescription"})]
	public class FormatterFactoryObjectDescription : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.impl.DefaultObjectDescription, IFormatterFactoryObjectDescription
	{
		// Mask strings are kept exactly as given and are not parsed or checked here.
		private string dateFormatMask;
		private string dateTimeFormatMask;
		private java.util.Locale locale;
		// Read back by getNumberDecimalSymbol; groupingCharacter below is read by
		// getNumberGroupingSymbol.
		private char decimalCharacter;
		private char groupingCharacter;
		private string timeFormatMask;
		private java.util.TimeZone timeZone;

		// Always describes the formatter factory object type, so callers cannot pick another type
		// through this constructor.
		public FormatterFactoryObjectDescription() : base(IFormatterFactory.OBJECT_FACTORY_OBJECT_TYPE)
		{
		}

		public virtual string getDateFormatMask()
		{
			return dateFormatMask;
		}

		public virtual string getDateTimeFormatMask()
		{
			return dateTimeFormatMask;
		}

		public virtual java.util.Locale getLocale()
		{
			return locale;
		}

		public virtual char getNumberDecimalSymbol()
		{
			return decimalCharacter;
		}

		public virtual char getNumberGroupingSymbol()
		{
			return groupingCharacter;
		}

		public virtual string getTimeFormatMask()
		{
			return timeFormatMask;
		}

		public virtual java.util.TimeZone getTimeZone()
		{
			return timeZone;
		}

		public virtual void  setDateFormatMask(string dateFormatMask)
		{
			this.dateFormatMask = dateFormatMask;
		}

		public virtual void  setDateTimeFormatMask(string dateTimeFormatMask)
		{
			this.dateTimeFormatMask = dateTimeFormatMask;
		}

		public virtual void  setLocale(java.util.Locale locale)
		{
			this.locale = locale;
		}

		// Stored as given, so nothing stops the decimal and grouping characters from being the
		// same.
		public virtual void  setNumberDecimalSymbol(char decimalSymbol)
		{
			char jniref = decimalSymbol;
			decimalCharacter = jniref;
		}

		public virtual void  setNumberGroupingSymbol(char groupingSymbol)
		{
			char jniref = groupingSymbol;
			groupingCharacter = jniref;
		}

		public virtual void  setTimeFormatMask(string timeFormatMask)
		{
			this.timeFormatMask = timeFormatMask;
		}

		public virtual void  setTimeZone(java.util.TimeZone timeZone)
		{
			this.timeZone = timeZone;
		}
	}
}
