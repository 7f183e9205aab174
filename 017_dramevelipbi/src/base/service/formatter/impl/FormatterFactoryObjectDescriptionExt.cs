/*
 * Adds a time span format mask to the formatter settings of the base class; like the other masks
 * it is kept unchanged and stays null until it is set.
 */
namespace dramevel.ip.bi.@base.service.formatter.impl
{
	[IKVM.Attributes.ImplementsAttribute(new string[]{"dramevel.ip.bi.base.service.formatter.IFormatterFactoryObjectDescriptionExt"})]
	public class FormatterFactoryObjectDescriptionExt : FormatterFactoryObjectDescription, IFormatterFactoryObjectDescriptionExt
	{
		private string timeSpanFormatMask;

		public FormatterFactoryObjectDescriptionExt()
		{
		}

		public virtual void  setTimeSpanFormatMask(string timeSpanFormatMask)
		{
			this.timeSpanFormatMask = timeSpanFormatMask;
		}

		public virtual string getTimeSpanFormatMask()
		{
			return timeSpanFormatMask;
		}
	}
}
