using dramevel.ip.bi.@base.service.formatter;

namespace dramevel.ip.bi.@base.service.session
{
	/// <summary>
	/// The changeable side of the session locale settings.
	/// </summary>
	public interface ISessionLocaleBase : ISessionLocale
	{
		void setLocale(java.util.Locale locale);

		void setTimeZone(java.util.TimeZone timeZone);

		void setDateTimeFormatter(IDateTimeFormatter formatter);
	}
}
