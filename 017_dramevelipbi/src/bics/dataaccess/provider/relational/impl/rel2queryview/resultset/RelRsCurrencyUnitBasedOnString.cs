/*
 * Represents a result-set currency or unit that is described by one plain string and acts as its
 * own single element. The constructor flag decides which role the object plays: getCurrencies
 * returns the object itself when it is a currency, getUnits returns it when it is a unit, and the
 * other getter returns an empty array. Emptiness means a null or zero-length string, and
 * hasCurrency and hasUnit combine the role flag with that test.
 */
using System.Runtime.CompilerServices;
using java.lang;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit", "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement" })]
	[Modifiers(Modifiers.Super)]
	internal sealed class RelRsCurrencyUnitBasedOnString : Object, IProviderRsCurrencyUnit, IProviderRsCurrencyElement, IProviderRsUnitElement
	{
		// Shared zero-length arrays, returned as clones for the role this instance does not play.
		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static IProviderRsCurrencyElement[] EMPTY_CURRENCIES;

		[Modifiers(Modifiers.Static | Modifiers.Private | Modifiers.Final)]
		private static IProviderRsUnitElement[] EMPTY_UNITS;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private string currencyUnitString;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool isCurrency;

		// A one-element array holding this object, built in the constructor and cloned by getUnits
		// or getCurrencies so callers never receive the stored array.
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private IProviderRsCurrencyElement[] elements;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void dix()
		{
		}

		[LineNumberTable(new byte[] { 159, 137, 163, 104, 103, 103, 108, 105 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RelRsCurrencyUnitBasedOnString(string currencyUnit, bool isCurrency)
		{
			currencyUnitString = currencyUnit;
			this.isCurrency = isCurrency;
			elements = new IProviderRsCurrencyElement[1] { this };
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(35)]
		public bool isEmpty()
		{
			// Example: null or "" gives true, and any string of length one or more gives false.
			if (currencyUnitString != null && String.instancehelper_length(currencyUnitString) != 0)
			{
				return false;
			}
			return true;
		}

		[LineNumberTable(new byte[] { 159, 161, 139 })]
		static RelRsCurrencyUnitBasedOnString()
		{
			EMPTY_CURRENCIES = new IProviderRsCurrencyElement[0];
			EMPTY_UNITS = new IProviderRsUnitElement[0];
		}

		[LineNumberTable(43)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool hasCurrency()
		{
			// True only for a currency with a non-empty string; a unit, or a currency built from
			// null or "", gives false.
			if (isCurrency && !isEmpty())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(51)]
		public bool hasUnit()
		{
			if (!isCurrency && !isEmpty())
			{
				return true;
			}
			return false;
		}

		// A single string holds only one currency or unit, so both mixed checks return false.
		public bool isMixedCurrency()
		{
			return false;
		}

		public bool isMixedUnit()
		{
			return false;
		}

		[LineNumberTable(new byte[] { 25, 107, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IProviderRsUnitElement[] getUnits()
		{
			// The role is chosen by the flag alone, not by isEmpty, so a currency built from ""
			// still returns an empty unit array and a one-element currency array.
			if (isCurrency)
			{
				return (IProviderRsUnitElement[])Object.instancehelper_clone(EMPTY_UNITS);
			}
			return (IProviderRsUnitElement[])Object.instancehelper_clone(elements);
		}

		[LineNumberTable(new byte[] { 36, 107, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IProviderRsCurrencyElement[] getCurrencies()
		{
			if (!isCurrency)
			{
				return (IProviderRsCurrencyElement[])Object.instancehelper_clone(EMPTY_CURRENCIES);
			}
			return (IProviderRsCurrencyElement[])Object.instancehelper_clone(elements);
		}

		public bool displayBeforeNumber()
		{
			return false;
		}

		public string getName()
		{
			// Name and text are the same raw string, which may be null.
			return currencyUnitString;
		}

		public string getText()
		{
			return currencyUnitString;
		}

		// The element is always reported with power 1.
		public int getPower()
		{
			return 1;
		}
	}
}
