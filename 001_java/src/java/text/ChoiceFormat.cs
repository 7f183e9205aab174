/*
 * A NumberFormat subclass for choice patterns. The long overload of format does no work of its
 * own: it converts its argument to double and hands it to the double overload, so both kinds of
 * number follow one formatting path.
 */
using Java.runtime;
using java.lang;
using IKVM.Internal;

namespace java.text
{
	public class ChoiceFormat: NumberFormat
	{
		public ChoiceFormat(string newPattern)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.ChoiceFormat", "<init>", "The method or operation is not implemented.");
		}

		public override java.lang.Number parse(string text, ParsePosition status)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.ChoiceFormat", "parse(string,ParsePosition)", "The method or operation is not implemented.");
		}

		public override java.lang.StringBuffer format(double number, java.lang.StringBuffer toAppendTo, FieldPosition status)
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.ChoiceFormat", "format(double,StringBuffer,FieldPosition", "The method or operation is not implemented.");
		}

		public override java.lang.StringBuffer format(long number, java.lang.StringBuffer toAppendTo, FieldPosition status)
		{
			// The cast to double loses exactness past 2^53: 9007199254740993 becomes
			// 9007199254740992 before it is formatted.
			return format((double)number, toAppendTo, status);
		}

		public virtual string toPattern()
		{
			throw new MethodNotImplementedException(StringConstants.NAMESPACEPREFIX + ".text.ChoiceFormat", "toPattern", "The method or operation is not implemented.");
		}
	}
}
