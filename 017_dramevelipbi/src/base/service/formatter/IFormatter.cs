namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// Formats a value to a string and parses it back.
	/// </summary>
	public interface IFormatter
	{
		string formatObject(object value);

		object parseObject(string text);
	}
}
