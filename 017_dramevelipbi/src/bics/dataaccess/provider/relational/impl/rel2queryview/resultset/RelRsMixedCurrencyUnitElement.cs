/*
 * Supplies one fixed, stateless element that serves as both unit and currency in a relational
 * result set. It has the name "MIXED_CURR_UNIT" and the display text "*". It never shows before
 * the number and has power 1. No method reads any state, so every instance behaves the same.
 */
using System.Runtime.CompilerServices;
using System.Security;
using java;
using java.lang;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	[Implements(new string[]
	{
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement",
		"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement"
	})]
	[Modifiers(Modifiers.Synchronized)]
	internal sealed class RelRsMixedCurrencyUnitElement : Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(6)]
		internal RelRsMixedCurrencyUnitElement()
		{
		}

		// A false answer means the "*" text goes after the value, not in front of it.
		public bool displayBeforeNumber()
		{
			return false;
		}

		public string getName()
		{
			return "MIXED_CURR_UNIT";
		}

		public string getText()
		{
			return "*";
		}

		// Power 1 means the value carries no scaling exponent.
		public int getPower()
		{
			return 1;
		}
	}
}
