namespace dramevel.ip.bi.@base.service.formatter
{
	/// <summary>
	/// A formatter factory description that also holds the time span mask.
	/// </summary>
	public interface IFormatterFactoryObjectDescriptionExt : IFormatterFactoryObjectDescription
	{
		void setTimeSpanFormatMask(string timeSpanFormatMask);

		string getTimeSpanFormatMask();
	}
}
