/*
 * Default IShortText in which getText and getId return null for any input. Subclasses such as
 * InaText override them to supply real values.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using java.lang;
using java.util;

namespace dramevel.ip.bi.@base.application.message
{
	[Implements(new string[] { "dramevel.ip.bi.base.application.message.IShortText" })]
	public abstract class AbstractShortText : Object, IShortText
	{
		[LineNumberTable(12)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AbstractShortText()
		{
		}

		public virtual string getText(Locale locale)
		{
			return null;
		}

		public virtual string getId()
		{
			return null;
		}
	}
}
