/*
 * Wraps a fixed log message as localizable text whose output is the same string for every locale.
 * Identity comes from the text alone: equals compares texts, and getId returns the decimal form of
 * the text-based hash code, so equal texts share an id.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using IKVM.Internal;

namespace dramevel.ip.bi.bics.poly.provider.qv
{
	[Implements(new string[] {
		"dramevel.ip.bi.base.service.localization.ILocalizableText"
	}), Modifiers(Modifiers.Final)]
	internal sealed class MokuLogText : java.lang.Object, dramevel.ip.bi.@base.service.localization.ILocalizableText
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		[LineNumberTable(new byte[] { 159, 153, 104, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public MokuLogText(string text)
		{
			MokuLogText _ = this;
			this.text = text;
		}

		[LineNumberTable(new byte[] {
			159, 170, 98, 127,
			3
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hashCode()
		{
			int hash = 1;
			// Seeded as 31 times 1 plus the text's hash; a null text gives 31, so its id is "31".
			hash = 31 * hash + ((text != null) ? text.GetHashCode() : 0);
			return hash;
		}

		[Throws(new string[] {
			"dramevel.ip.bi.base.service.localization.LocalizationException"
		})]
		public string format(java.util.Locale locale)
		{
			// The locale is ignored, and a null text is returned as null.
			return text;
		}

		[LineNumberTable(22), MethodImpl(MethodImplOptions.NoInlining)]
		public string getId()
		{
			return java.lang.String.valueOf(hashCode());
		}

		[LineNumberTable(new byte[] {
			159, 177, 103, 130,
			102, 130, 107, 130,
			103, 107, 107, 130,
			118, 130
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is dramevel.ip.bi.bics.poly.provider.qv.MokuLogText))
			{
				return false;
			}
			dramevel.ip.bi.bics.poly.provider.qv.MokuLogText mokuLogText = (dramevel.ip.bi.bics.poly.provider.qv.MokuLogText)obj;
			// Two null texts count as equal; otherwise the texts must be equal strings.
			if (text == null)
			{
				if (mokuLogText.text != null)
				{
					return false;
				}
			}
			else if (!java.lang.String.instancehelper_equals(text, mokuLogText.text))
			{
				return false;
			}
			return true;
		}
	}
}
