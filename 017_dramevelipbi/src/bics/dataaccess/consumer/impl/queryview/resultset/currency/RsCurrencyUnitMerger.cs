/*
 * Combines two currency-and-unit descriptions of result set values into one, either by returning
 * one of the inputs or by wrapping both in a merger object. The static merge method decides, by
 * comparing whether each side has a currency or unit, whether it is mixed, and whether the element
 * arrays are equal, whether an input can stand for the pair. A merger answers its queries lazily
 * from its two parts, caching each boolean answer with a set flag. When currency or unit is mixed,
 * it reports a single synthetic element whose name is the mixed symbol taken from its first
 * non-null part.
 */
using System;
using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset;
using dramevel.ip.bi.@base.application.@base.impl;
using IKVM.Attributes;

#pragma warning disable 1591

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit", "dramevel.ip.bi.base.application.base.impl.IDestructible" })]
	public class RsCurrencyUnitMerger : RsCurrencyUnitBase, IRsCurrencyUnit, IDestructible
	{
		// Shared zero-length arrays; getters return clones of them, so callers never receive these
		// shared instances.
		private static IRsCurrencyElement[] NO_CURRENCIES;

		private static IRsUnitElement[] NO_UNITS;

		// The two combined parts; either may be null, and destroy clears both.
		private RsCurrencyUnitBase first;

		private RsCurrencyUnitBase second;

		// Each value field below is meaningful only after its paired set flag is true; the flag is
		// raised once the value is first computed and never reset.
		private bool isEmptySet;

		private bool isEmptyValue;

		private bool hasCurrencySet;

		private bool hasCurrencyValue;

		private bool hasUnitSet;

		private bool hasUnitValue;

		private bool isMixedCurrencySet;

		private bool isMixedCurrencyValue;

		private bool isMixedUnitSet;

		private bool isMixedUnitValue;

		// Built on first request and then reused; getters hand out clones so the cached single
		// element array is never replaced by callers.
		private IRsUnitElement[] mixedUnit;

		private IRsCurrencyElement[] mixedCurrency;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			9, 103, 162, 140, 130, 145, 107, 150, 98, 112,
			98, 112, 98, 133, 150, 234, 70, 118, 98, 123,
			98, 133, 234, 69, 130, 145, 107, 150, 98, 112,
			98, 112, 98, 133, 150, 234, 70, 118, 98, 123,
			98, 133, 202, 103, 102, 162, 130, 108, 162, 108,
			226, 69, 202, 102, 118, 150, 170, 150, 170, 162,
			130, 118, 150, 170, 150, 170, 194
		})]
		public static IRsCurrencyUnit merge(IRsCurrencyUnit first, IRsCurrencyUnit second)
		{
			// Identical references, including both null, need no merging.
			if (first == second)
			{
				return first;
			}
			if (first == null)
			{
				// A null side paired with a side lacking both currency and unit yields null.
				if (!second.hasCurrency() && !second.hasUnit())
				{
					return first;
				}
				// Wrapping a non-mixed side with null makes the result mixed: the merger sees one
				// null part and falls to the final else in isMixedCurrency or isMixedUnit. E.g.
				// merge(null, X) with X holding one non-mixed currency gives a merger whose
				// getCurrencies returns one MixedCurrency named by X.getMixedSymbol().
				bool needsMergerForCurrency = second.hasCurrency() && !second.isMixedCurrency();
				bool needsMergerForUnit = second.hasUnit() && !second.isMixedUnit();
				if (needsMergerForCurrency || needsMergerForUnit)
				{
					return new RsCurrencyUnitMerger(null, second);
				}
				return second;
			}
			if (second == null)
			{
				if (!first.hasCurrency() && !first.hasUnit())
				{
					return second;
				}
				bool needsMergerForCurrency = first.hasCurrency() && !first.isMixedCurrency();
				bool needsMergerForUnit = first.hasUnit() && !first.isMixedUnit();
				if (needsMergerForCurrency || needsMergerForUnit)
				{
					return new RsCurrencyUnitMerger(first, second);
				}
				return first;
			}

			// Picks which input, if any, already describes the merged currency; null means either
			// input does. Both non-mixed with differing arrays, or only one side having a
			// non-mixed currency, needs a merger at once.
			IRsCurrencyUnit currencyOwner = null;
			bool firstHasCurrency = first.hasCurrency();
			bool secondHasCurrency = second.hasCurrency();
			if (firstHasCurrency == secondHasCurrency)
			{
				if (firstHasCurrency)
				{
					bool firstMixed = first.isMixedCurrency();
					bool secondMixed = second.isMixedCurrency();
					if (firstMixed && !secondMixed)
					{
						currencyOwner = first;
					}
					else if (!firstMixed && secondMixed)
					{
						currencyOwner = second;
					}
					else if (!firstMixed && !java.util.Arrays.Equals(first.getCurrencies(), second.getCurrencies()))
					{
						// Both sides have a currency, neither is mixed, and the arrays differ, so
						// neither side alone describes the pair.
						return new RsCurrencyUnitMerger(first, second);
					}
				}
			}
			else if (firstHasCurrency && first.isMixedCurrency())
			{
				currencyOwner = first;
			}
			else if (secondHasCurrency && second.isMixedCurrency())
			{
				currencyOwner = second;
			}
			else
			{
				return new RsCurrencyUnitMerger(first, second);
			}

			// Same decision as for currency, applied to units.
			IRsCurrencyUnit unitOwner = null;
			bool firstHasUnit = first.hasUnit();
			bool secondHasUnit = second.hasUnit();
			if (firstHasUnit == secondHasUnit)
			{
				if (firstHasUnit)
				{
					bool firstMixed = first.isMixedUnit();
					bool secondMixed = second.isMixedUnit();
					if (firstMixed && !secondMixed)
					{
						unitOwner = first;
					}
					else if (!firstMixed && secondMixed)
					{
						unitOwner = second;
					}
					else if (!firstMixed && !java.util.Arrays.Equals(first.getUnits(), second.getUnits()))
					{
						return new RsCurrencyUnitMerger(first, second);
					}
				}
			}
			else if (firstHasUnit && first.isMixedUnit())
			{
				unitOwner = first;
			}
			else if (secondHasUnit && second.isMixedUnit())
			{
				unitOwner = second;
			}
			else
			{
				return new RsCurrencyUnitMerger(first, second);
			}

			// Equal owners, including both null, mean one input covers both aspects; with both
			// null, first is returned. If only one aspect has an owner, that owner is returned;
			// different owners need a merger.
			if (currencyOwner == unitOwner)
			{
				return currencyOwner ?? first;
			}
			if (currencyOwner == null)
			{
				return unitOwner;
			}
			if (unitOwner == null)
			{
				return currencyOwner;
			}
			return new RsCurrencyUnitMerger(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 80, 104, 108, 108
		})]
		private RsCurrencyUnitMerger(IRsCurrencyUnit first, IRsCurrencyUnit second)
		{
			// Arguments that are not null must be RsCurrencyUnitBase instances, otherwise the
			// casts throw InvalidCastException.
			this.first = (RsCurrencyUnitBase)first;
			this.second = (RsCurrencyUnitBase)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 103, 107, 127, 36, 167
		})]
		public override bool hasCurrency()
		{
			if (!this.hasCurrencySet)
			{
				// True when at least one non-null part has a currency.
				this.hasCurrencyValue = (this.first != null && this.first.hasCurrency()) || (this.second != null && this.second.hasCurrency());
				this.hasCurrencySet = true;
			}
			return this.hasCurrencyValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 116, 107, 127, 36, 167
		})]
		public override bool hasUnit()
		{
			if (!this.hasUnitSet)
			{
				this.hasUnitValue = (this.first != null && this.first.hasUnit()) || (this.second != null && this.second.hasUnit());
				this.hasUnitSet = true;
			}
			return this.hasUnitValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 153, 107, 127, 23, 103, 112, 103, 127, 28,
			108, 108, 121, 101, 167, 167
		})]
		public override bool isMixedUnit()
		{
			if (!this.isMixedUnitSet)
			{
				// A mixed part makes the merger mixed. Without any unit it is not mixed. Both
				// parts having units gives mixed only if the arrays differ by Arrays.Equals.
				// Otherwise, with one part missing or lacking units, it counts as mixed.
				if ((this.first != null && this.first.isMixedUnit()) || (this.second != null && this.second.isMixedUnit()))
				{
					this.isMixedUnitValue = true;
				}
				else if (!this.hasUnit())
				{
					this.isMixedUnitValue = false;
				}
				else if (this.first != null && this.second != null && this.first.hasUnit() && this.second.hasUnit())
				{
					IRsUnitElement[] units = this.first.getUnits();
					IRsUnitElement[] units2 = this.second.getUnits();
					this.isMixedUnitValue = !java.util.Arrays.Equals(units, units2);
				}
				else
				{
					this.isMixedUnitValue = true;
				}
				this.isMixedUnitSet = true;
			}
			return this.isMixedUnitValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 129, 107, 127, 23, 103, 112, 103, 127, 28,
			108, 108, 121, 101, 167, 167
		})]
		public override bool isMixedCurrency()
		{
			if (!this.isMixedCurrencySet)
			{
				// Same rules as isMixedUnit, applied to currencies.
				if ((this.first != null && this.first.isMixedCurrency()) || (this.second != null && this.second.isMixedCurrency()))
				{
					this.isMixedCurrencyValue = true;
				}
				else if (!this.hasCurrency())
				{
					this.isMixedCurrencyValue = false;
				}
				else if (this.first != null && this.second != null && this.first.hasCurrency() && this.second.hasCurrency())
				{
					IRsCurrencyElement[] currencies = this.first.getCurrencies();
					IRsCurrencyElement[] currencies2 = this.second.getCurrencies();
					this.isMixedCurrencyValue = !java.util.Arrays.Equals(currencies, currencies2);
				}
				else
				{
					this.isMixedCurrencyValue = true;
				}
				this.isMixedCurrencySet = true;
			}
			return this.isMixedCurrencyValue;
		}

		[LineNumberTable(new byte[]
		{
			159, 163, 139
		})]
		static RsCurrencyUnitMerger()
		{
			// Runs once, before first use of the type, so the empty arrays exist before any getter
			// clones them.
			RsCurrencyUnitMerger.NO_CURRENCIES = new IRsCurrencyElement[0];
			RsCurrencyUnitMerger.NO_UNITS = new IRsUnitElement[0];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 90, 107, 127, 36, 167
		})]
		public override bool isEmpty()
		{
			if (!this.isEmptySet)
			{
				// Empty only when every non-null part is empty, so two null parts count as empty.
				this.isEmptyValue = !((this.first != null && !this.first.isEmpty()) || (this.second != null && !this.second.isEmpty()));
				this.isEmptySet = true;
			}
			return this.isEmptyValue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 177, 107, 176, 107, 107, 181, 177, 107, 174
		})]
		public override IRsUnitElement[] getUnits()
		{
			// Order matters: hasUnit is checked before isMixedUnit, and the delegation below runs
			// only when units are present and not mixed.
			if (!this.hasUnit())
			{
				return (IRsUnitElement[])RsCurrencyUnitMerger.NO_UNITS.Clone();
			}
			if (this.isMixedUnit())
			{
				if (this.mixedUnit == null)
				{
					IRsUnitElement[] array = new IRsUnitElement[]
					{
						new RsCurrencyUnitMerger.MixedUnit(this)
					};
					this.mixedUnit = array;
				}
				return (IRsUnitElement[])this.mixedUnit.Clone();
			}
			// Not mixed with units present only follows from both parts being non-null with equal
			// unit arrays, so first's array stands for both.
			if (this.first != null)
			{
				return this.first.getUnits();
			}
			return this.second.getUnits();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 201, 107, 176, 107, 107, 181, 177, 107, 174
		})]
		public override IRsCurrencyElement[] getCurrencies()
		{
			if (!this.hasCurrency())
			{
				// A fresh empty array per call, cloned from the shared one.
				return (IRsCurrencyElement[])RsCurrencyUnitMerger.NO_CURRENCIES.Clone();
			}
			if (this.isMixedCurrency())
			{
				if (this.mixedCurrency == null)
				{
					IRsCurrencyElement[] array = new IRsCurrencyElement[]
					{
						new RsCurrencyUnitMerger.MixedCurrency(this)
					};
					this.mixedCurrency = array;
				}
				return (IRsCurrencyElement[])this.mixedCurrency.Clone();
			}
			// Non-mixed currencies with currency present imply both parts are non-null and hold
			// equal arrays, so first's array is returned.
			if (this.first != null)
			{
				return this.first.getCurrencies();
			}
			return this.second.getCurrencies();
		}

		public override void destroy()
		{
			// Only the parts are released; answers already cached stay in place.
			this.first = null;
			this.second = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 234, 107, 174
		})]
		public override string getMixedSymbol()
		{
			// Prefers the first part and falls back to the second.
			RsCurrencyUnitBase first = this.first;
			if (first != null)
			{
				return first.getMixedSymbol();
			}
			return this.second.getMixedSymbol();
		}

		// Single synthetic unit returned by getUnits when units are mixed.
		[SourceFile("RsCurrencyUnitMerger.java")]
		[InnerClass(null, default(Modifiers))]
		[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement" })]
		internal sealed class MixedUnit : java.lang.Object, IRsUnitElement
		{
			// Reads the name from this merger on every call instead of storing it.
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RsCurrencyUnitMerger owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(355)]
			internal MixedUnit(RsCurrencyUnitMerger owner)
			{
				this.owner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(361)]
			public string getName()
			{
				return this.owner.getMixedSymbol();
			}

			// Always a power of one.
			public int getPower()
			{
				return 1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(377)]
			public string getText()
			{
				// Text equals the name, the owner's mixed symbol.
				return this.getName();
			}
		}

		// Single synthetic currency returned by getCurrencies when currencies are mixed; it also
		// implements IRsUnitElement.
		[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyElement" })]
		[InnerClass(null, default(Modifiers))]
		[SourceFile("RsCurrencyUnitMerger.java")]
		internal sealed class MixedCurrency : java.lang.Object, IRsCurrencyElement, IRsUnitElement
		{
			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal RsCurrencyUnitMerger owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(381)]
			internal MixedCurrency(RsCurrencyUnitMerger owner)
			{
				this.owner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(396)]
			public string getName()
			{
				// Reads the owner's mixed symbol on each call.
				return this.owner.getMixedSymbol();
			}

			// Always reports false.
			public bool displayBeforeNumber()
			{
				return false;
			}

			public int getPower()
			{
				return 1;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(412)]
			public string getText()
			{
				// Text equals the name, the owner's mixed symbol.
				return this.getName();
			}
		}
	}
}
