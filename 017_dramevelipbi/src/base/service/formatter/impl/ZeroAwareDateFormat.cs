/*
 * Formats and parses dates so that an unset date is written as zeros and such zero text parses
 * back to no date. format handles a null Date or one whose time is 0 ms by writing a zero-filled
 * copy of the owner's date mask. It builds that text once and caches it on the owning
 * DateTimeFormatter. parse returns null without calling the base parser when the text from the
 * parse position onward is empty or holds only characters from a fixed set.
 */
using __IKVM_System_Runtime_CompilerServices_MethodImplAttribute = global::System.Runtime.CompilerServices.MethodImplAttribute;
using __IKVM_System_Runtime_CompilerServices_MethodImplOptions = global::System.Runtime.CompilerServices.MethodImplOptions;
using java.lang;
using java.text;
using java.util;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
namespace dramevel.ip.bi.@base.service.formatter.impl
{
	
	[InnerClass(null, 0)]
	[SourceFile("DateTimeFormatter.java")]
	[EnclosingMethod("dramevel.ip.bi.base.service.formatter.impl.DateTimeFormatter", "<init>", "(Ljava.lang.String;Ljava.util.Locale;Ljava.util.TimeZone;)V")]
	[Modifiers(Modifiers.Final)]
	internal sealed class ZeroAwareDateFormat : SimpleDateFormat
	{
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		[LineNumberTable(35)]
		internal ZeroAwareDateFormat(DateTimeFormatter dateTimeFormatter, string pattern, Locale locale) : base(pattern, locale)
		{
			// Keeps the owner so that format can read its mask and store the cached empty text on
			// it.
			this.dateTimeFormatter = dateTimeFormatter;
		}
		
		[LineNumberTable(new byte[]
		{
			12,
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
		})]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		public override Date parse(string dateStr, ParsePosition pos)
		{
			// Null input returns null and leaves the parse position where it was.
			if (dateStr == null)
			{
				return null;
			}
			// Only the text from the current parse position onward is examined. For example, index
			// 3 on a three-character string leaves nothing, so null is returned.
			if (dateStr.Length - pos.getIndex() != 0)
			{
				bool onlyZeros = true;
				int index = pos.getIndex();
				int length = dateStr.Length;
				while (index < length && onlyZeros)
				{
					int code = (int)dateStr[index];
					// One character outside the six accepted codes ends the scan, and the whole
					// text then goes to the base parser.
					if (code != 48 && code != 45 && code != 46 && code != 58 && code != 47 && code != 39)
					{
						onlyZeros = false;
					}
					index++;
				}
				if (onlyZeros)
				{
					// Moving the index to the end marks the filler text as consumed even though no
					// date comes back.
					pos.setIndex(dateStr.Length);
					return null;
				}
			}
			else
			{
				pos.setIndex(dateStr.Length);
				return null;
			}
			return base.parse(dateStr, pos);
		}
		
		[LineNumberTable(new byte[]
		{
			159,
			189,
			115,
			112,
			118,
			159,
			45,
			147
		})]
		[MethodImpl(__IKVM_System_Runtime_CompilerServices_MethodImplOptions.NoInlining)]
		public override StringBuffer format(Date date, StringBuffer toAppendTo, FieldPosition fieldPosition)
		{
			// A Date at 0 ms is treated exactly like null.
			if (date == null || date.getTime() == 0L)
			{
				if (this.dateTimeFormatter.emptyDateTime == null)
				{
					this.dateTimeFormatter.emptyDateTime = this.dateTimeFormatter.dateFormatMask;
					// Each of the listed field letters becomes '0', while separators and unlisted
					// letters stay. For example, the mask dd.MM.yyyy HH:mm gives 00.00.0000 00:00.
					this.dateTimeFormatter.emptyDateTime = java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(java.lang.String.instancehelper_replace(this.dateTimeFormatter.emptyDateTime, 'd', '0'), 'M', '0'), 'y', '0'), 's', '0'), 'm', '0'), 'h', '0'), 'H', '0'), 'S', '0');
				}
				// Returns a new buffer holding only the cached text.
				return new StringBuffer(this.dateTimeFormatter.emptyDateTime);
			}
			return base.format(date, toAppendTo, fieldPosition);
		}
		
		internal DateTimeFormatter dateTimeFormatter;
		
		private const long serialVersionUID = -1010068731206603801L;
	}
}
