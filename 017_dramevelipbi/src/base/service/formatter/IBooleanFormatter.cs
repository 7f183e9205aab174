namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Formats and parses truth values.
	/// </summary>
	public interface IBooleanFormatter : IFormatter
	{
		string format(bool value);
	}
}
