/*
 * Represents a currency unit built from a single string, which serves as both its name and its
 * display text. It reports a power of zero and is always placed after the number rather than
 * before it.
 */
using System;
using System.Runtime.CompilerServices;
using java;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using IKVM.Attributes;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyElement" })]
	public class RsCurrencyElementBasedOnString : java.lang.Object, IRsCurrencyElement, IRsUnitElement
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string value;

		[LineNumberTable(new byte[] { 159, 160, 104, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RsCurrencyElementBasedOnString(string value)
		{
			// The string is stored as given, so a null passes straight through to getName and
			// getText.
			this.value = value;
		}

		public virtual bool displayBeforeNumber()
		{
			return false;
		}

		public virtual string getName()
		{
			return value;
		}

		public virtual string getText()
		{
			return value;
		}

		public virtual int getPower()
		{
			return 0;
		}
    }
}
