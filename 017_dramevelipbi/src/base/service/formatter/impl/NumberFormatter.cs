/*
 * Formats long and double values as text and parses text back into numbers, using one
 * java.text.DecimalFormat whose decimal and grouping separators are fixed at construction.
 * formatObject unwraps boxed Java numbers into the two format overloads. parseObject picks integer
 * or double parsing from the value type given to the constructor. Parse failures are rethrown as
 * the formatter package's own ParseException. The getters and setters reach straight into the
 * shared formatter, so any change applies to every later format and parse call on the same
 * instance.
 */
using System;


namespace dramevel.ip.bi.@base.service.formatter.impl
{

	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;


	using DecimalFormat = java.text.DecimalFormat;

	/// <summary>
	/// Number Formatter
	/// </summary>
	internal sealed partial class NumberFormatter : java.lang.Object, INumberFormatterBase
	{
		/// <summary>
		/// Kept apart from the formatter so parseDouble can reject text that contains this
		/// separator more than once.
		/// </summary>
		private char decimalSymbol;
		private DecimalFormat decimalFormatter;
		/// <summary>
		/// Chooses the result type in parseObject: INTEGER yields a Long, and every other value
		/// type gives a Double.
		/// </summary>
		private ValueType valueType;

		public NumberFormatter(ValueType valueType, char decimalSeparator, char groupingSeparator)
		{
			decimalSymbol = decimalSeparator;
			decimalFormatter = new StrictNumberFormatter();
			// Format and parse both read these symbols, so text to be parsed must use the same
			// separators that formatting produces.
			decimalFormatter.setDecimalFormatSymbols(getDecimalFormatSymbols(decimalSeparator, groupingSeparator));
			this.valueType = valueType;
		}

		// /////////////////////////////////////////////////////////////////////
		// Helper methods
		// /////////////////////////////////////////////////////////////////////

		/// <summary>
		/// Gets DecimalFormatSymbols </summary>
		/// <param name="decimalSeparator"> </param>
		/// <param name="groupingSeparator">
		/// @return </param>
		private java.text.DecimalFormatSymbols getDecimalFormatSymbols(char decimalSeparator, char groupingSeparator)
		{
			// Starts from the default locale's symbols, so every symbol other than the two
			// separators, such as the minus sign, still comes from that locale.
			java.text.DecimalFormatSymbols symbols = new java.text.DecimalFormatSymbols();
			symbols.setDecimalSeparator(decimalSeparator);
			symbols.setGroupingSeparator(groupingSeparator);
			return symbols;
		}

		// ////////////////////////////////////////////////////////////////////
		// Public methods
		// ////////////////////////////////////////////////////////////////////

		public string format(long number)
		{
			return decimalFormatter.format(number);
		}

		public string format(double number)
		{
			return decimalFormatter.format(number);
		}

		/// <summary>
		/// Converts the string representation of an integer value into its equivalent  
		/// integer value.
		/// </summary>
		/// <param name="number"> </param>
		/// <returns> the formatted integer value </returns>
		/// <exception cref="ParseException"> if a format error occurs when parsing
		///         the number </exception>
		public long parseInteger(string number)
		{
			try
			{
				// longValue drops any fraction of the parsed Number, so a parsed 1.5 becomes 1;
				// the caught java.text.ParseException is not carried into the rethrown exception.
				return decimalFormatter.parse(number).longValue();
			}
			catch (java.text.ParseException)
			{
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.service.formatter.ParseException());
			}
		}

		/// <summary>
		/// Converts the string representation of an floating point number into its
		/// equivalent floating point value.
		/// </summary>
		/// <param name="number"> </param>
		/// <returns> the formatted double value </returns>
		/// <exception cref="ParseException"> if a format error occurs when parsing
		///         the number </exception>
		public double parseDouble(string number)
		{
			// force Exception for 1.023.235 because that is no valid double
			if (java.lang.String.instancehelper_indexOf(number, (int) decimalSymbol) >= 0 && java.lang.String.instancehelper_indexOf(number, (int) decimalSymbol, java.lang.String.instancehelper_indexOf(number, (int) decimalSymbol) + 1) > java.lang.String.instancehelper_indexOf(number, (int) decimalSymbol))
			{
				// The check finds the first separator and then searches again from one past it:
				// with '.' as separator, "1.023.235" has it at index 1 and again at index 5, so
				// parsing stops here; with a single separator the second search returns -1, which
				// is never greater than the first index.
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.service.formatter.ParseException());
			}

			try
			{
				// Reached only when the text holds at most one decimal separator; grouping
				// separators are left to the formatter.
				return decimalFormatter.parse(number).doubleValue();
			}
			catch (java.text.ParseException)
			{
				throw java.lang.Throwable.__unmap(new dramevel.ip.bi.@base.service.formatter.ParseException());
			}
		}

		public string formatObject(object value)
		{
			if (value == null)
			{
				// Null yields an empty string, while an unsupported type falls through to null, so
				// callers can tell the two cases apart.
				return "";
			}

			if (value is java.lang.Integer)
			{
				return format(((java.lang.Integer) value).longValue());
			}

			if (value is java.lang.Long)
			{
				return format(((java.lang.Long) value).longValue());
			}

			if (value is java.lang.Double)
			{
				return format(((java.lang.Double) value).doubleValue());
			}

			if (value is java.lang.Float)
			{
				// A Float is widened to double and goes through the double overload.
				return format(((java.lang.Float) value).floatValue());
			}

			// Any other type, including other Number subclasses such as Short, is not formatted.
			return null;
		}

		public object parseObject(string toParse)
		{
			// Errors from either branch surface as the formatter ParseException, not as the
			// java.text one.
			if (valueType == ValueType.INTEGER)
			{
				return new java.lang.Long(parseInteger(toParse));
			}
			return new java.lang.Double(parseDouble(toParse));
		}

		// ////////////////////////////////////////////////////////////////////
		// Getter and Setter methods
		// ////////////////////////////////////////////////////////////////////

		public int getGroupingSize()
		{

			return decimalFormatter.getGroupingSize();
		}

		public int getMaximumFractionDigits()
		{

			return decimalFormatter.getMaximumFractionDigits();
		}

		public int getMinimumFractionDigits()
		{

			return decimalFormatter.getMinimumFractionDigits();
		}

		public string getNegativePrefix()
		{

			return decimalFormatter.getNegativePrefix();
		}

		public string getNegativeSuffix()
		{

			return decimalFormatter.getNegativeSuffix();
		}

		public string getPositivePrefix()
		{

			return decimalFormatter.getPositivePrefix();
		}

		public string getPositiveSuffix()
		{

			return decimalFormatter.getPositiveSuffix();
		}

		public bool isGroupingUsed()
		{

			return decimalFormatter.isGroupingUsed();
		}

		public void setGroupingSize(int newValue)
		{

			// Like every setter here, this changes the shared formatter itself, so the new value
			// holds for all later format and parse calls.
			decimalFormatter.setGroupingSize(newValue);
		}

		public void setGroupingUsed(bool newValue)
		{

			decimalFormatter.setGroupingUsed(newValue);
		}

		public void setMaximumFractionDigits(int i)
		{

			decimalFormatter.setMaximumFractionDigits(i);
		}

		public void setMinimumFractionDigits(int i)
		{

			decimalFormatter.setMinimumFractionDigits(i);
		}

		public void setNegativePrefix(string toSet)
		{

			decimalFormatter.setNegativePrefix(toSet);
		}

		public void setNegativeSuffix(string toSet)
		{

			decimalFormatter.setNegativeSuffix(toSet);
		}

		public void setPositivePrefix(string toSet)
		{

			decimalFormatter.setPositivePrefix(toSet);
		}

		public void setPositiveSuffix(string toSet)
		{

			decimalFormatter.setPositiveSuffix(toSet);
		}
	}
}
