/*
 * Defines a checked exception for parse failures, created either without detail or with a message
 * passed to the base exception.
 */
namespace dramevel.ip.bi.@base.service.formatter
{
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;

	public class ParseException : java.lang.Exception
	{
		private const long serialVersionUID = -5038290226872121007L;

		[LineNumberTableAttribute(new byte[] { 159, 158, 102 })]
		public ParseException()
		{

		}

		[LineNumberTableAttribute(new byte[] { 159, 166, 103 })]
		public ParseException(string message) : base(message)
		{

		}
	}

}
