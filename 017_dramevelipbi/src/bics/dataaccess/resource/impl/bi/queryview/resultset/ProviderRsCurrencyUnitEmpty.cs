/*
 * Null-object version of the result set currency and unit interface. Every query answers that the
 * information is empty, with no currency, no unit and nothing mixed. The two element arrays are
 * created once, with length zero, in the static constructor and are shared by all instances, so
 * getUnits and getCurrencies hand back an empty array rather than null.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	using System;
	
	using com = com;
	using IKVM.Attributes;
	
	
	/// <summary>For results to return when the ResultSet cannot generate/return proper currency or unit
	/// information.
	/// </summary>
	[Implements(new System.String[]{"dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit"})]
	public class ProviderRsCurrencyUnitEmpty:java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyUnit
	{
		// Runs the static initializer of this class.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void gbm()
		{
		}

		// Zero-length array shared by every instance; getUnits returns this same object each time.
		[Modifiers(Modifiers.Static)]
        private static dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement[] unitElements;
		[Modifiers(Modifiers.Static)]
        private static dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[] currencyElements;

		
		// Always true, in line with the false answers of the has and is-mixed checks below.
		public virtual bool isEmpty()
		{
			return true;
		}
		
		public virtual bool hasCurrency()
		{
			return false;
		}
		
		public virtual bool hasUnit()
		{
			return false;
		}
		
		public virtual bool isMixedCurrency()
		{
			return false;
		}
		
		public virtual bool isMixedUnit()
		{
			return false;
		}
		
		// Callers can loop over the result without a null check, since it has no entries.
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement[] getUnits()
		{
			return unitElements;
		}
		
		public virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[] getCurrencies()
		{
			return currencyElements;
		}
		
        [LineNumberTable(10)]
		public ProviderRsCurrencyUnitEmpty()
		{
		}
		
		static ProviderRsCurrencyUnitEmpty()
		{
			{
				// Both arrays are made here, before any instance exists, so they are set by the
				// time a getter can run.
				unitElements = new dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement[0];
				currencyElements = new dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement[0];
			}
		}
	}
}
