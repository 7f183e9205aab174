/*
 * Holds three separate consumer-side classes. A measures factory reuses the base drillable factory
 * and copies every dimension presentation into the hierarchy presentation list of each new result.
 * A design-time cube wraps a provider cube together with an application. An abstract currency/unit
 * base turns the currency and unit elements from its subclasses into fraction-style strings such
 * as "EUR / KG". It builds those strings once in format() and keeps them cached until
 * resetFormatting() clears them.
 */
using System;
using IKVM.Attributes;
using ikvm.runtime;


#pragma warning disable 1591

namespace dramevel.ip.bi.bics.poly.ina.res.impl.querySetup.presentation
{
	
	/// <summary>
	/// Attribute and presentation factory for measures; it supplies the base class with the
	/// ancillary factory given at construction.
	/// </summary>
	[Signature("<DimensionT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyDimension;AttributeT::Lcom/sap/ip/bi/bics/poly/api/query/infoObject/IPolyAttribute;>Lcom/sap/ip/bi/bics/poly/ina/res/impl/querySetup/presentation/AbstractInaAttributesAndPresentationsFactory<TAttributeT;>;")]
	public class InaAttributesAndPresentationsFactoryForMeasures : AbstractInaAttributesAndPresentationsFactory
	{
		/// <summary>
		/// Set once in the constructor and handed out unchanged by getAncillaryFactory().
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory ancilliaryFactory;

		[LineNumberTable(new byte[] { 159, 159, 105, 103 })]
		public InaAttributesAndPresentationsFactoryForMeasures(dramevel.ip.bi.bics.json.api.IJsonObject drillable, dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory ancilliaryFactory) : base(drillable)
		{
			this.ancilliaryFactory = ancilliaryFactory;
		}
		
		protected internal override dramevel.ip.bi.bics.poly.api.factory.IPolyInfoObjectAncillaryFactory getAncillaryFactory()
		{
			return ancilliaryFactory;
		}
		
		[Signature("(Ljava/lang/String;Ljava/lang/String;Lcom/sap/ip/bi/bics/poly/api/types/PolyValueType;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Ljava/util/List<+Lcom/sap/ip/bi/bics/poly/api/query/infoObject/presentation/IPolyPresentation;>;Lcom/sap/ip/bi/bics/poly/api/types/PolyPresentationType;)TAttributeT;")]
		protected internal override dramevel.ip.bi.bics.poly.api.query.infoObject.IPolyAttribute createAttribute(string key, string text, dramevel.ip.bi.bics.poly.api.types.PolyValueType dataType, java.util.List presentations, java.util.List resultSetPresentations, dramevel.ip.bi.bics.poly.api.types.PolyPresentationType defaultTextPresentationType)
		{
			return null;
		}
		
		[Signature("()Lcom/sap/ip/bi/bics/poly/ina/res/impl/querySetup/presentation/InaAttributesAndPresentationsOfDrillable<TAttributeT;>;")]
		[LineNumberTable(new byte[] { 159, 175, 103, 114 })]
		public override InaAttributesAndPresentationsOfDrillable newAttributesAndPresentations()
		{
			// The base class builds the holder, and this override then changes that same holder
			// before returning it.
			InaAttributesAndPresentationsOfDrillable a = base.newAttributesAndPresentations();
			
			// Appends the dimension presentations to the hierarchy presentation list, so hierarchy
			// lookups also find them; the double cast only adapts the list type for addAll.
			a.getHierarchyPresentations().addAll((java.util.Collection)(java.util.List)a.getDimensionPresentations());
			return a;
		}
	}
}

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.model.cube
{
	
	/// <summary>
	/// Design-time cube that pairs a provider cube, kept by the DtObject base, with the application
	/// it belongs to.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube.IDtCube" })]
	[Signature("Lcom/sap/ip/bi/bics/dataaccess/consumer/impl/designtime/DtObject<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/cube/IProviderDtCube;>;Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/cube/IDtCube;")]
	public class DtCube : dramevel.ip.bi.bics.dataaccess.consumer.impl.designtime.DtObject, dramevel.ip.bi.bics.dataaccess.consumer.designtime.model.cube.IDtCube, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private dramevel.ip.bi.@base.application.IApplicationBase application;
		
		public virtual dramevel.ip.bi.@base.application.IApplicationBase getApplication()
		{
			return application;
		}
		
		[LineNumberTable(new byte[] { 159, 169, 105, 103 })]
		public DtCube(dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.bics.dataaccess.provider.designtime.cube.IProviderDtCube providerCube) : base((dramevel.ip.bi.@base.application.@base.IObject)providerCube)
		{
			this.application = application;
		}
		
		public virtual void destroy()
		{
			providerObject = null;
		}
	}
}

namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency
{
	/// <summary>
	/// Subclasses supply the currency and unit elements; this base turns them into display strings
	/// and caches the results.
	/// </summary>
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit", "dramevel.ip.bi.base.application.base.impl.IDestructible" })]
	public abstract class RsCurrencyUnitBase : java.lang.Object, dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyUnit, dramevel.ip.bi.@base.application.@base.impl.IDestructible
	{
		// Guards format() so the elements are scanned only once; only resetFormatting() sets it
		// back to false.
		private bool formatted;
		
		// Stays null until format() meets a currency with nonzero power that displays before the
		// number; each getter treats null as an empty part.
		private RsCurrencyUnitBase.FractionStrings currencyBeforeString;
		
		// Same as currencyBeforeString, for currencies that display after the number.
		private RsCurrencyUnitBase.FractionStrings currencyAfterString;
		
		// Holds the unit elements with nonzero power, or null if there are none.
		private RsCurrencyUnitBase.FractionStrings unitString;
		
		// Cached results of getPrefix() and getSuffix(); they are computed on first call and
		// cleared only by resetFormatting().
		private string prefix;
		
		private string suffix;
		
		[HideFromReflection]
		public abstract bool hasCurrency();
		
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyElement[] getCurrencies();
		
		[HideFromReflection]
		public abstract bool hasUnit();
		
		[HideFromReflection]
		public abstract dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement[] getUnits();
		
		public abstract string getMixedSymbol();
		
		[HideFromReflection]
		public abstract bool isEmpty();
		
		[HideFromReflection]
		public abstract bool isMixedCurrency();
		
		[HideFromReflection]
		public abstract bool isMixedUnit();
		
		[HideFromReflection]
		public abstract void destroy();
		
		[LineNumberTable(new byte[]
		{
			102, 171, 107, 103, 163, 103, 132, 139,
			107, 107, 171, 108, 101, 107, 171, 236,
			48, 232, 87, 107, 104, 164, 103, 134,
			108, 107, 171, 237, 56, 232, 78, 135
		})]
		private void format()
		{
			// Runs once; later calls reuse the cached parts even if the subclass's elements have
			// changed, until resetFormatting() is called.
			if (!formatted)
			{
				if (hasCurrency())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyElement[] array = getCurrencies();
					int currencyCount = array.Length;
					for (int i = 0; i < currencyCount; i++)
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyElement unit = array[i];
						// Elements with power 0 add nothing to any part and are skipped.
						if (unit.getPower() != 0)
						{
							if (unit.displayBeforeNumber())
							{
								if (currencyBeforeString == null)
								{
									currencyBeforeString = new RsCurrencyUnitBase.FractionStrings();
								}
								// FractionStrings.add takes unit elements, so each currency
								// element is passed through a cast to IRsUnitElement.
								currencyBeforeString.add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement)unit);
							}
							else
							{
								if (currencyAfterString == null)
								{
									currencyAfterString = new RsCurrencyUnitBase.FractionStrings();
								}
								currencyAfterString.add((dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement)unit);
							}
						}
					}
				}
				if (hasUnit())
				{
					dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement[] array2 = getUnits();
					int unitCount = array2.Length;
					for (int j = 0; j < unitCount; j++)
					{
						dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement unit2 = array2[j];
						if (unit2.getPower() != 0)
						{
							if (unitString == null)
							{
								unitString = new RsCurrencyUnitBase.FractionStrings();
							}
							unitString.add(unit2);
						}
					}
				}
				formatted = true;
			}
		}

		[LineNumberTable(new byte[] { 160, 111, 134, 107, 166 })]
		public virtual string getFormattedCurrenciesBeforeNumber()
		{
			this.format();
			if (currencyBeforeString == null)
			{
				return "";
			}
			return currencyBeforeString.getString(false);
		}
		
		/// <returns>all formatted currencies with unit in one string</returns>
		[LineNumberTable(new byte[] { 160, 156, 102, 102, 108, 108, 108 })]
		public virtual string getFormatted()
		{
			format();
			
			RsCurrencyUnitBase.FractionStrings fractionStrings = new RsCurrencyUnitBase.FractionStrings();
			fractionStrings.add(currencyBeforeString);
			fractionStrings.add(currencyAfterString);
			fractionStrings.add(unitString);
			return fractionStrings.getString(false);
		}
		
		[LineNumberTable(new byte[] { 159, 157, 136, 7 })]
		public RsCurrencyUnitBase()
		{
			formatted = false;
		}
		
		protected internal virtual void resetFormatting()
		{
			formatted = false;
			currencyBeforeString = null;
			currencyAfterString = null;
			unitString = null;
			prefix = null;
			suffix = null;
		}
		
		[LineNumberTable(new byte[] { 160, 98, 102, 102, 108, 108 })]
		public virtual string getFormattedCurrencies()
		{
			format();
			
			RsCurrencyUnitBase.FractionStrings fractionStrings = new RsCurrencyUnitBase.FractionStrings();
			fractionStrings.add(currencyBeforeString);
			fractionStrings.add(currencyAfterString);
			// ToString on FractionStrings is getString(false), so a result with only a denominator
			// reads "1 / X".
			return ((object)fractionStrings).ToString();
		}
		
		[LineNumberTable(new byte[] { 160, 126, 134, 107, 166 })]
		public virtual string getFormattedCurrenciesAfterNumbers()
		{
			format();
			if (currencyAfterString == null)
			{
				return "";
			}
			// Uses the dividing-line-after form: a part with only a denominator reads "/ X" and
			// attaches to the number in front of it.
			return currencyAfterString.getString(true);
		}
		
		[LineNumberTable(new byte[] { 160, 141, 134, 107, 166 })]
		public virtual string getFormattedUnits()
		{
			format();
			if (unitString == null)
			{
				return "";
			}
			return unitString.getString(false);
		}
		
		[LineNumberTable(new byte[] { 160, 169, 107, 172 })]
		public virtual string getPrefix()
		{
			// Computed once; an empty string is also cached because only null triggers the
			// recomputation.
			if (prefix == null)
			{
				prefix = getFormattedCurrenciesBeforeNumber();
			}
			return prefix;
		}
		
		[LineNumberTable(new byte[] { 160, 181, 139, 102, 102, 108, 108, 173 })]
		public virtual string getSuffix()
		{
			if (suffix == null)
			{
				// Joins the after-number currencies and the units, with the same
				// dividing-line-after rule. Example: a single unit "h" with power -1 gives "/ h".
				format();
				
				RsCurrencyUnitBase.FractionStrings fractionStrings = new RsCurrencyUnitBase.FractionStrings();
				fractionStrings.add(currencyAfterString);
				fractionStrings.add(unitString);
				suffix = fractionStrings.getString(true);
			}
			return suffix;
		}
		
		[LineNumberTable(312)]
		[NameSig("toString", "()Ljava.lang.String;")]
		public override string ToString()
		{
			string formatted = getFormatted();
			
			return formatted;
		}
		
		// Collects the terms of a fraction: positive powers go to the numerator and negative
		// powers to the denominator. Each builder stays null until its first term arrives.
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("RsCurrencyUnitBase.java")]
		internal sealed class FractionStrings : java.lang.Object
		{
			
			internal dramevel.ip.bi.util.builder.bi.BiStringBuilder numerator;
			
			
			internal dramevel.ip.bi.util.builder.bi.BiStringBuilder denominator;
			
			[LineNumberTable(46)]
			internal FractionStrings()
			{
			}
			
			[LineNumberTable(new byte[]
			{
				8, 135, 103, 107, 123, 101, 146, 108,
				107, 127, 27, 101, 159, 3, 108, 107,
				123, 101, 146, 108, 107, 127, 27, 101,
				191, 3
			})]
			internal void add(dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement unit)
			{
				// Power 0 matches no branch and adds nothing. Terms in the same builder are
				// appended with no separator, so "m" then "s" at power 1 give "ms".
				int power = unit.getPower();
				if (power == 1)
				{
					if (numerator == null)
					{
						numerator = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNotReusable(Util.getClassFromTypeHandle(typeof(RsCurrencyUnitBase).TypeHandle), unit.getText());
					}
					else
					{
						numerator.append(unit.getText());
					}
				}
				else if (power > 1)
				{
					if (numerator == null)
					{
						numerator = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNotReusable(Util.getClassFromTypeHandle(typeof(RsCurrencyUnitBase).TypeHandle), new java.lang.StringBuilder(java.lang.String.valueOf(unit.getText())).append("^").append(power).ToString());
					}
					else
					{
						numerator.append(unit.getText()).append("^").append(power);
					}
				}
				else if (power == -1)
				{
					if (denominator == null)
					{
						denominator = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNotReusable(Util.getClassFromTypeHandle(typeof(RsCurrencyUnitBase).TypeHandle), unit.getText());
					}
					else
					{
						denominator.append(unit.getText());
					}
				}
				else if (power < -1)
				{
					if (denominator == null)
					{
						denominator = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNotReusable(Util.getClassFromTypeHandle(typeof(RsCurrencyUnitBase).TypeHandle), new java.lang.StringBuilder(java.lang.String.valueOf(unit.getText())).append("^").append(-power).ToString());
					}
					else
					{
						denominator.append(unit.getText()).append("^").append(-power);
					}
				}
			}
			
			[LineNumberTable(new byte[]
			{
				43, 102, 107, 107, 127, 1, 101, 220,
				107, 107, 127, 1, 101, 220
			})]
			internal void add(RsCurrencyUnitBase.FractionStrings o)
			{
				// Merges another holder into this one; a null holder and its null parts are
				// ignored. A part is copied as resolved text if this side is empty, and otherwise
				// appended after a single space.
				if (o != null)
				{
					if (o.numerator != null)
					{
						if (numerator == null)
						{
							numerator = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNotReusable(Util.getClassFromTypeHandle(typeof(RsCurrencyUnitBase).TypeHandle), o.numerator.resolve());
						}
						else
						{
							numerator.append(" ").append(o.numerator);
						}
					}
					if (o.denominator != null)
					{
						if (denominator == null)
						{
							denominator = dramevel.ip.bi.util.builder.bi.BiStringBuilderFactory.getNotReusable(Util.getClassFromTypeHandle(typeof(RsCurrencyUnitBase).TypeHandle), o.denominator.resolve());
						}
						else
						{
							denominator.append(" ").append(o.denominator);
						}
					}
				}
			}
			
			[LineNumberTable(137)]
			[NameSig("toString", "()Ljava.lang.String;")]
			public override string ToString()
			{
				return this.getString(false);
			}
			
			[LineNumberTable(new byte[]
			{
				159, 113, 163, 118, 102, 118, 127, 24,
				107, 110, 102, 159, 3
			})]
			public string getString(bool moveDividingLineAfter)
			{
				bool dividingLineAfter = moveDividingLineAfter;
				
				// Neither part present gives an empty string, which is what the getters rely on
				// for the "nothing to show" case.
				if (numerator == null && denominator == null)
				{
					return "";
				}
				if (numerator != null && denominator != null)
				{
					return new java.lang.StringBuilder(java.lang.String.valueOf(numerator.resolve())).append(" / ").append(denominator.resolve()).ToString();
				}
				// Numerator only: no dividing line is written.
				if (numerator != null)
				{
					return numerator.resolve();
				}
				// Denominator only: the flag chooses between "/ X", which attaches after a number,
				// and the standalone "1 / X".
				if (dividingLineAfter)
				{
					return new java.lang.StringBuilder("/ ").append(denominator.resolve()).ToString();
				}
				return new java.lang.StringBuilder("1 / ").append(denominator.resolve()).ToString();
			}
		}
	}
}
