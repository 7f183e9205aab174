namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Describes a formatter factory: the locale, time zone, masks and number symbols it formats with.
	/// </summary>
	public interface IFormatterFactoryObjectDescription : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription
	{
		string getDateFormatMask();

		string getDateTimeFormatMask();

		java.util.Locale getLocale();

		char getNumberDecimalSymbol();

		char getNumberGroupingSymbol();

		string getTimeFormatMask();

		java.util.TimeZone getTimeZone();

		void setDateFormatMask(string dateFormatMask);

		void setDateTimeFormatMask(string dateTimeFormatMask);

		void setLocale(java.util.Locale locale);

		void setNumberDecimalSymbol(char decimalSymbol);

		void setNumberGroupingSymbol(char groupingSymbol);

		void setTimeFormatMask(string timeFormatMask);

		void setTimeZone(java.util.TimeZone timeZone);
	}
}
