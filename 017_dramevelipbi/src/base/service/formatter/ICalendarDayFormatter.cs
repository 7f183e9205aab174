namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Formats and parses calendar days.
	/// </summary>
	public interface ICalendarDayFormatter : IFormatter
	{
		string format(java.util.Date date);

		java.util.Date parse(string date);
	}
}
