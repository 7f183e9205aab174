using dramevel.ip.bi.@base.service.formatter;
using dramevel.ip.bi.@base.service.localization;

namespace dramevel.ip.bi.@base.service.session
{
	/// <summary>
	/// The locale settings of a session: its locales, texts, time zone and the formatters built
	/// for them.
	/// </summary>
	public interface ISessionLocale
	{
		java.util.Locale getLocale();

		java.util.Locale getDataLocale();

		java.util.Locale getUiLocale();

		ILocalization getLocalizationService();

		ILocalization getDataLocalizationService();

		ILocalization getUiLocalizationService();

		java.util.TimeZone getTimeZone();

		char getNumberDecimalChar();

		char getNumberGroupingChar();

		IFormatterFactory getFormatterFactory();

		IBooleanFormatter getBooleanFormatter();

		ICalendarDayFormatter getCalendarDayFormatter();

		IDateTimeFormatter getDateTimeFormatter();

		ITimeSpanFormatter getTimeSpanFormatter();

		INumberFormatter getNumberFormatter();

		INumberFormatter getIntegerFormatter();

		INumberFormatter getLongFormatter();
	}
}
