namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Formats and parses points in time.
	/// </summary>
	public interface IDateTimeFormatter : IFormatter
	{
		string format(java.util.Date date);

		java.util.Date parse(string date);
	}
}
