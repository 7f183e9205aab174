/*
 * Message text that stores its string minus a single trailing newline. getText ignores the locale,
 * getId returns null, and ToString returns the same text.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.message;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.bics.service.model.impl.response.messages
{
	public class InaText : AbstractShortLongText
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string text;

		/// <summary>
		/// Removes only one newline: "Error\n" becomes "Error" and "a\n\n" becomes "a\n". A null
		/// text throws NullReferenceException at EndsWith.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 157, 104, 112, 145, 103 })]
		public InaText(string text)
		{
			if ((text.EndsWith("\n", System.StringComparison.Ordinal))) {
				text = text.Substring(0, text.Length - 1);
			}
			this.text = text;
		}

		public override string getId()
		{
			return null;
		}

		public override string getText(Locale locale)
		{
			return this.text;
		}

		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			return this.text;
		}
	}
}
