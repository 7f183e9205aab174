/*
 * DecimalFormat subclass with no behaviour of its own; each constructor forwards to the matching
 * DecimalFormat constructor.
 */
using System;using java.lang.annotation;using IKVM.Attributes;namespace dramevel.ip.bi.@base.service.formatter.@impl{



using DecimalFormat = java.text.DecimalFormat;
using DecimalFormatSymbols = java.text.DecimalFormatSymbols;


internal sealed class StrictNumberFormatter : java.text.DecimalFormat
{
			/// <summary>
			/// Fixed Java serialization id, so serialized instances stay readable while the class
			/// is unchanged.
			/// </summary>
			private const long serialVersionUID = 7294905696394889684L;

	[LineNumberTable(new byte[]{159, 172, 102})]
	public StrictNumberFormatter()
	{
	}

	[LineNumberTable(new byte[]{159, 188, 103})]
	public StrictNumberFormatter(string pattern) : base(pattern)
	{
	}

	[LineNumberTable(new byte[]{14, 104})]
	public StrictNumberFormatter(string pattern, DecimalFormatSymbols symbols) : base(pattern, symbols)
	{
	}
}
}
