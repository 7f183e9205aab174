/*
 * Base class for locale-aware number formatters. It holds the digit-count, grouping and
 * integer-only settings, and it routes the convenience format and parse calls into the abstract
 * three-argument format and two-argument parse that subclasses implement. Static factories build a
 * NumberFormatImpl in number, integer, currency or percent style, using the default locale when
 * none is given. Callers get an instance from a factory, adjust the digit limits through the
 * setters, which keep each minimum no greater than its maximum, and then format or parse. Equality
 * and hash codes come from the four int limits and the two flags.
 */
namespace java.text
{
	using System;
	using java.io;
	using java.lang;
	using Math = java.lang.Math;
	using java.text.impl;
	using java.util;
	using IKVM.Attributes;

	[Serializable]
	public abstract class NumberFormat : java.text.Format, java.lang.Cloneable.__Interface, java.io.Serializable
	{

		private bool groupingUsed = true;
		private byte maxIntegerDigits = 40;
		private byte minIntegerDigits = 1;
		private byte maxFractionDigits = 3;
		private byte minFractionDigits = 0;
		private bool parseIntegerOnly = false;
		/// <summary>
		/// These int limits are the ones the getters, setters, Equals and GetHashCode use; the
		/// defaults allow at most 40 integer digits and at least 1, and at most 3 fraction digits
		/// and at least 0.
		/// </summary>
		private int maximumIntegerDigits = 40;
		private int minimumIntegerDigits = 1;
		private int maximumFractionDigits = 3;
		private int minimumFractionDigits = 0;

		/// <summary>
		/// Field identifier constants; the convenience format overloads build their FieldPosition
		/// with 0, the value of INTEGER_FIELD.
		/// </summary>
		public static int INTEGER_FIELD = 0;
		public static int FRACTION_FIELD = 1;

		/// <summary>
		/// Tells NumberFormatImpl which kind of formatter the factory wants.
		/// </summary>
		internal enum style
		{
			NUMBERSTYLE = 0,
			CURRENCYSTYLE = 1,
			PERCENTSTYLE = 2,
			SCIENTIFICSTYLE = 3,
			INTEGERSTYLE = 4
		}

		public NumberFormat()
		{
		}

		[NameSig("clone", "()Ljava.lang.Object;")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public new object Clone()
		{
			return base.Clone();
		}

		[NameSig("equals", "(Ljava.lang.Object;)Z")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public override bool Equals(object obj)
		{
			if (obj == this)
			{
				return true;
			}
			if (!(obj is NumberFormat))
			{
				return false;
			}
			NumberFormat format = (NumberFormat)obj;
			// Only the six settings take part, so two formatters of different concrete types with
			// equal settings compare equal.
			return ((groupingUsed == format.groupingUsed) && (parseIntegerOnly == format.parseIntegerOnly) && (maximumFractionDigits == format.maximumFractionDigits) && (maximumIntegerDigits == format.maximumIntegerDigits) && (minimumFractionDigits == format.minimumFractionDigits) && (minimumIntegerDigits == format.minimumIntegerDigits));
		}

		public virtual string format(double number)
		{
			// Formats into a fresh buffer with a FieldPosition for field 0 and returns only the
			// text.
			return format(number, new StringBuffer(), new FieldPosition(0)).ToString();
		}

		public virtual string format(long number)
		{
			return format(number, new StringBuffer(), new FieldPosition(0)).ToString();
		}

		/// <summary>
		/// A Number whose double and long values match goes to the long overload, e.g. an Integer 5
		/// gives 5.0 == 5; 2.5 gives longValue 2, which differs, so it goes to the double overload.
		/// Any non-Number, including null, throws IllegalArgumentException.
		/// </summary>
		public override StringBuffer format(object number, StringBuffer toAppendTo, FieldPosition pos)
		{
			if (number is Number)
			{
				double doubleValue = ((Number)number).doubleValue();
				long longValue = ((Number)number).longValue();
				if (doubleValue == longValue)
				{
					return format(longValue, toAppendTo, pos);
				}
				return format(doubleValue, toAppendTo, pos);
			}
			throw new IllegalArgumentException();
		}

		public abstract StringBuffer format(double number, StringBuffer toAppendTo, FieldPosition pos);

		public abstract StringBuffer format(long number, StringBuffer toAppendTo, FieldPosition pos);

		public static Locale[] getAvailableLocales()
		{
			return Locale.getAvailableLocales();
		}

		/// <summary>
		/// Currency is not supported at this level and throws; a subclass must override this to
		/// support it.
		/// </summary>
		public virtual Currency getCurrency()
		{
			throw new UnsupportedOperationException();
		}

		public static NumberFormat getCurrencyInstance()
		{
			return getCurrencyInstance(Locale.getDefault());
		}

		public static NumberFormat getCurrencyInstance(Locale inLocale)
		{

			return new NumberFormatImpl(inLocale, style.CURRENCYSTYLE);
		}

		public static NumberFormat getInstance()
		{
			return getNumberInstance();
		}

		public static NumberFormat getInstance(Locale inLocale)
		{
			return getNumberInstance(inLocale);
		}

		public static NumberFormat getIntegerInstance()
		{
			return getIntegerInstance(Locale.getDefault());
		}

		public static NumberFormat getIntegerInstance(Locale inLocale)
		{
			return new java.text.impl.NumberFormatImpl(inLocale, NumberFormat.style.INTEGERSTYLE);
		}

		public virtual int getMaximumFractionDigits()
		{
			return maximumFractionDigits;
		}

		public virtual int getMaximumIntegerDigits()
		{
			return maximumIntegerDigits;
		}

		public virtual int getMinimumFractionDigits()
		{
			return minimumFractionDigits;
		}

		public virtual int getMinimumIntegerDigits()
		{
			return minimumIntegerDigits;
		}

		public static NumberFormat getNumberInstance()
		{
			return getNumberInstance(Locale.getDefault());
		}

		public static NumberFormat getNumberInstance(Locale inLocale)
		{
			return new NumberFormatImpl(inLocale, style.NUMBERSTYLE);
		}

		public static NumberFormat getPercentInstance()
		{
			return getPercentInstance(Locale.getDefault());
		}

		public static NumberFormat getPercentInstance(Locale inLocale)
		{

			return new NumberFormatImpl(inLocale, style.PERCENTSTYLE);
		}

		[NameSig("hashCode", "()I")]
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
		public override int GetHashCode()
		{
			// Each flag adds 1231 when true and 1237 when false; with the defaults (grouping on,
			// integer-only off, limits 3, 40, 0, 1) the hash is 1231 + 1237 + 3 + 40 + 0 + 1 =
			// 2512.
			return (groupingUsed ? 1231 : 1237) + (parseIntegerOnly ? 1231 : 1237) +
			maximumFractionDigits + maximumIntegerDigits + minimumFractionDigits +
			minimumIntegerDigits;
		}

		public virtual bool isGroupingUsed()
		{
			return groupingUsed;
		}

		public virtual bool isParseIntegerOnly()
		{
			return parseIntegerOnly;
		}

		public virtual Number parse(string source)
		{
			ParsePosition parsePosition = new ParsePosition(0);
			Number result = parse(source, parsePosition);
			// An index still at 0 means nothing was consumed, so a ParseException is thrown
			// carrying the error index the parser recorded, or -1 if it recorded none.
			if (parsePosition.getIndex() == 0)
			{
				throw new ParseException("", parsePosition.getErrorIndex());
			}
			return result;
		}

		public abstract Number parse(string source, ParsePosition parsePosition);

		public override object parseObject(string source, ParsePosition pos)
		{
			// A null position is rejected before any parsing starts.
			if (pos == null)
			{
				throw new NullPointerException("");
			}
			// A java.lang.Exception thrown by parse becomes a null result instead of
			// propagating.
			try
			{
				return parse(source, pos);
			}
			catch (java.lang.Exception)
			{
				return null;
			}
		}

		public virtual void setCurrency(Currency currency)
		{
			throw new UnsupportedOperationException();
		}

		public virtual void setGroupingUsed(bool newValue)
		{
			groupingUsed = newValue;
		}

		public virtual void setMaximumFractionDigits(int newValue)
		{
			// Negative values clamp to 0. Lowering the maximum below the current minimum pulls the
			// minimum down, e.g. maximum 1 with minimum 2 leaves both at 1.
			maximumFractionDigits = Math.max(0, newValue);
			if (maximumFractionDigits < minimumFractionDigits)
			{
				minimumFractionDigits = maximumFractionDigits;
			}
		}

		public virtual void setMaximumIntegerDigits(int newValue)
		{
			// Clamps to 0, and a minimum above the new maximum is pulled down to it.
			maximumIntegerDigits = Math.max(0, newValue);
			if (minimumIntegerDigits > maximumIntegerDigits)
			{
				minimumIntegerDigits = maximumIntegerDigits;
			}
		}

		public virtual void setMinimumFractionDigits(int newValue)
		{
			// Clamps to 0. Raising the minimum above the maximum pushes the maximum up, e.g.
			// minimum 5 with maximum 3 leaves both at 5.
			minimumFractionDigits = Math.max(0, newValue);
			if (maximumFractionDigits < minimumFractionDigits)
			{
				maximumFractionDigits = minimumFractionDigits;
			}
		}

		public virtual void setMinimumIntegerDigits(int newValue)
		{
			// Clamps to 0, and a maximum below the new minimum is raised to match it.
			minimumIntegerDigits = Math.max(0, newValue);
			if (minimumIntegerDigits > maximumIntegerDigits)
			{
				maximumIntegerDigits = minimumIntegerDigits;
			}
		}

		public virtual void setParseIntegerOnly(bool value)
		{
			parseIntegerOnly = value;
		}
	}
}
