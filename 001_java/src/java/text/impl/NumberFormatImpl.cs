/*
 * Formats numbers by appending .NET standard format strings, applied under the locale's
 * CultureInfo, to the caller's StringBuffer. The style fixed at construction picks the format: "c"
 * for currency, "n" for number, "p" for percent and the default conversion for integer style. Both
 * format overloads return the same buffer they were given, so calls can be chained. The
 * FieldPosition argument is not consulted.
 */
using System;
using Java.runtime;

namespace java.text.impl
{
	public class NumberFormatImpl : NumberFormat
	{
		NumberFormat.style mstyle;
		global::java.util.Locale mLocale;
		
		internal NumberFormatImpl (global::java.util.Locale locale, NumberFormat.style style)
		{
			mstyle = style;
			mLocale = locale;
		}
		

		override public java.lang.StringBuffer format (double number, java.lang.StringBuffer toAppendTo, FieldPosition pos)
		{
			switch (mstyle){
			case NumberFormat.style.CURRENCYSTYLE:
				toAppendTo.append (number.ToString("c",mLocale.mCultureInfo)); 
				break;
			case NumberFormat.style.INTEGERSTYLE:
				// Integer style uses the plain conversion, so a double keeps its fraction: 3.75
				// appends "3.75" under en-US.
				toAppendTo.append (number.ToString(mLocale.mCultureInfo)); 
				break;
			case NumberFormat.style.NUMBERSTYLE:
				toAppendTo.append (number.ToString("n",mLocale.mCultureInfo));
				break;
			case NumberFormat.style.PERCENTSTYLE:
				// "p" multiplies by 100 and adds the culture's percent sign: 0.25 becomes "25.00
				// %" or "25.00%", depending on culture.
				toAppendTo.append (number.ToString("p",mLocale.mCultureInfo));
				break;
			case NumberFormat.style.SCIENTIFICSTYLE:
				throw new  MethodPartiallyImplementedException (IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".text.impl.NumberFormatImpl","format(double...), Scientific");
			default:
				throw new  MethodPartiallyImplementedException (IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".text.impl.NumberFormatImpl","format(double...), default");
			}
			return toAppendTo;
		}
		
		
		
		override public java.lang.StringBuffer format (long number, java.lang.StringBuffer toAppendTo, FieldPosition pos)
		{
			switch (mstyle){
			case NumberFormat.style.CURRENCYSTYLE:
				// Currency and percent on a long keep the culture's decimal digits; only number
				// style strips them.
				toAppendTo.append (number.ToString("c",mLocale.mCultureInfo)); 
				break;
			case NumberFormat.style.INTEGERSTYLE:
				toAppendTo.append (number.ToString(mLocale.mCultureInfo)); 
				break;
			case NumberFormat.style.NUMBERSTYLE:
				// We're going to return an integer string, so pass
				// in a new CultureInfo object that does not have any
				// decimal places associated with it
				System.Globalization.CultureInfo noDecLocal=(System.Globalization.CultureInfo)(mLocale.mCultureInfo.Clone());
				// The clone leaves the locale's shared culture untouched while the copy's decimal
				// digits drop to 0; e.g. 1234567 in en-US appends "1,234,567" instead of
				// "1,234,567.00".
				noDecLocal.NumberFormat.NumberDecimalDigits=0;
				toAppendTo.append(number.ToString("n",noDecLocal));
				break;
			case NumberFormat.style.PERCENTSTYLE:
				toAppendTo.append (number.ToString("p",mLocale.mCultureInfo));
				break;
			case NumberFormat.style.SCIENTIFICSTYLE:
				throw new MethodPartiallyImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".text.impl.NumberFormatImpl","format(long...), Scientific");
			default:
				throw new MethodPartiallyImplementedException(IKVM.Internal.StringConstants.NAMESPACEPREFIX + ".text.impl.NumberFormatImpl","format(long...), default");
			}
			return toAppendTo;
		}
		
		override public java.lang.Number parse(string source, ParsePosition parsePosition)
		{
			throw new System.NotImplementedException();
		}
	
		

	}
}
