/*
 * Specialises SimpleDateFormat for an enclosing CalendarDayFormatter so that empty dates are shown
 * and read as a zero-filled mask. Formatting a null or epoch-zero date yields the enclosing
 * formatter's mask with its day, month and year letters turned into zeros, and that text is cached
 * on the enclosing object. Parsing text made only of zeros and separators yields null instead of a
 * date. All other input goes to the base class.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.text;
using java.util;
using IKVM.Attributes;

namespace dramevel.ip.bi.@base.service.formatter.impl
{
	[Modifiers(Modifiers.Synchronized)]
	[InnerClass(null, default(Modifiers)), EnclosingMethod("dramevel.ip.bi.base.service.formatter.impl.CalendarDayFormatter", "<init>", "(Ljava.lang.String;Ljava.util.Locale;)V"), SourceFile("CalendarDayFormatter.java")]
	sealed class CalendarDayFormatter_1 : SimpleDateFormat
	{
		[LineNumberTable(37), MethodImpl(MethodImplOptions.NoInlining)]
		internal CalendarDayFormatter_1(CalendarDayFormatter enclosing, string pattern, Locale locale)
			: base(pattern, locale)
		{
			this.m_enclosing = enclosing;
		}

		[LineNumberTable(new byte[]
		{
			159,
			188,
			115,
			112,
			118,
			159,
			18,
			147
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override StringBuffer format(Date date, StringBuffer buffer, FieldPosition position)
		{
			// A time of 0 milliseconds, the epoch, is treated the same as a null date.
			if (date == null || date.getTime() == 0L)
			{
				if (this.m_enclosing.emptyDate == null)
				{
					// The placeholder is built once per enclosing formatter and then reused.
					// Example: the mask "dd.MM.yyyy" becomes "00.00.0000"; letters other than d, M
					// and y stay as they are.
					this.m_enclosing.emptyDate = this.m_enclosing.dateFormatMask;
					this.m_enclosing.emptyDate = java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(this.m_enclosing.emptyDate, 'd', '0'), 'M', '0'), 'y', '0');
				}
				// The caller's buffer and field position are not written to; a fresh buffer
				// holding only the placeholder is returned.
				return new StringBuffer(this.m_enclosing.emptyDate);
			}
			return base.format(date, buffer, position);
		}

		[LineNumberTable(new byte[]
		{
			11,
			102,
			130,
			146,
			98,
			115,
			104,
			127,
			17,
			226,
			61,
			238,
			70,
			102,
			108,
			162,
			108,
			130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override Date parse(string text, ParsePosition position)
		{
			if (text == null)
			{
				return null;
			}
			// Text with nothing left after the current index is consumed and read as no date.
			if (java.lang.String.instancehelper_length(text) - position.getIndex() != 0)
			{
				int onlyZeros = 1;
				int i = position.getIndex();
				int length = java.lang.String.instancehelper_length(text);
				while (i < length && onlyZeros != 0)
				{
					char c = java.lang.String.instancehelper_charAt(text, i);
					// The allowed characters are '0', '-', '.', ':', '/' and the single quote, and
					// the loop stops at the first other character. Example: "00.00.0000" stays all
					// zeros and returns null, while "01.02.2020" fails at '1' and goes to the base
					// parser.
					if (c != 48 && c != 45 && c != 46 && c != 58 && c != 47 && c != 39)
					{
						onlyZeros = 0;
					}
					i++;
				}
				if (onlyZeros != 0)
				{
					// Moving the index to the end marks the whole text as consumed before null is
					// returned.
					position.setIndex(java.lang.String.instancehelper_length(text));
					return null;
				}
			}
			else
			{
				position.setIndex(java.lang.String.instancehelper_length(text));
				return null;
			}
			return base.parse(text, position);
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal CalendarDayFormatter m_enclosing;

		private const long serialVersionUID = -5759520735400003070L;
	}
}
