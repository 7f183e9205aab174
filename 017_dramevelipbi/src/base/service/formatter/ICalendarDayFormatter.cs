namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Formats and parses calendar days.
	/// </summary>
	public interface ICalendarDayFormatter : IFormatter
	{
		string format(pritatix.util.Date date);

		pritatix.util.Date parse(string date);
	}
}
