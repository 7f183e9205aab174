/*
 * Describes a mixed currency or a mixed unit, picked by one boolean fixed at construction. With
 * true the object has a currency and is mixed currency; with false it has a unit and is mixed
 * unit; in both cases isEmpty is false. Both element arrays hold one shared mixed element, created
 * once in the static constructor, and the getters hand out clones of the arrays.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset
{
	[ModifiersAttribute(Modifiers.Super), Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit" })]
	internal sealed class RelRsCurrencyUnitMixed : java.lang.Object, 
        dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit
	{
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static RelRsMixedCurrencyUnitElement mixedElement;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static RelRsMixedCurrencyUnitElement[] UNIT_ELEMENTS;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static RelRsMixedCurrencyUnitElement[] CURRENCY_ELEMENTS;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Final)]
		private bool isCurrency;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void dpg()
		{
		}

		[LineNumberTable(new byte[] { 159, 157, 138, 147 })]
		static RelRsCurrencyUnitMixed()
		{
			// One element instance fills both arrays, so getUnits()[0] and getCurrencies()[0] are
			// the same object.
			RelRsCurrencyUnitMixed.mixedElement = new RelRsMixedCurrencyUnitElement();
			RelRsCurrencyUnitMixed.UNIT_ELEMENTS = new RelRsMixedCurrencyUnitElement[]
			{
				RelRsCurrencyUnitMixed.mixedElement
			};
			RelRsCurrencyUnitMixed.CURRENCY_ELEMENTS = new RelRsMixedCurrencyUnitElement[]
			{
				RelRsCurrencyUnitMixed.mixedElement
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 159, 137, 99, 104, 103 })]
		internal RelRsCurrencyUnitMixed(bool a)
		{
			this.isCurrency = a;
		}

        public bool isEmpty()
		{
			return false;
		}

		public bool hasCurrency()
		{
			return this.isCurrency;
		}

		// The negation of isCurrency: new RelRsCurrencyUnitMixed(false) gives hasUnit true and
		// hasCurrency false, and true gives the reverse.
		public bool hasUnit()
		{
			int isUnit;
			if (this.isCurrency)
			{
				isUnit = 0;
			}
			else
			{
				isUnit = 1;
			}
			return isUnit != 0;
		}

		public bool isMixedCurrency()
		{
			return this.isCurrency;
		}

		// Also the negation of isCurrency, so isMixedUnit always equals hasUnit.
		public bool isMixedUnit()
		{
			int mixed;
			if (this.isCurrency)
			{
				mixed = 0;
			}
			else
			{
				mixed = 1;
			}
			return mixed != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(70)]
		public dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement[] getUnits()
		{
			// Clones the one-element array, so a caller writing into the result leaves
			// UNIT_ELEMENTS intact; the element inside is the same shared object.
			return (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement[])java.lang.Object.instancehelper_clone(RelRsCurrencyUnitMixed.UNIT_ELEMENTS);
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(78)]
		public dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[] getCurrencies()
		{
			return (dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[])java.lang.Object.instancehelper_clone(RelRsCurrencyUnitMixed.CURRENCY_ELEMENTS);
		}
	}
}
