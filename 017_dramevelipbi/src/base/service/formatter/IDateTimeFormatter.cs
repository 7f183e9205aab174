namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Formats and parses points in time.
	/// </summary>
	public interface IDateTimeFormatter : IFormatter
	{
		string format(pritatix.util.Date date);

		pritatix.util.Date parse(string date);
	}
}
