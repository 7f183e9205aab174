namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Formats and parses time spans given in milliseconds.
	/// </summary>
	public interface ITimeSpanFormatter : IFormatter
	{
		string format(long time);

		long parse(string timespanString);
	}
}
