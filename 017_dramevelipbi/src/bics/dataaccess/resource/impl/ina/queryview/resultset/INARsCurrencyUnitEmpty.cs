/*
 * Provides a currency and unit result that holds nothing. Every query reports empty, with no
 * currency, no unit and no mixing. The getters return shared zero-length arrays instead of null,
 * so callers can loop over them without a null check.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
	public class INARsCurrencyUnitEmpty : java.lang.Object, IProviderRsCurrencyUnit
	{
		/// <summary>
		/// These arrays are shared by every instance, and because they have no elements nothing can
		/// be changed through the returned references.
		/// </summary>
		private static IProviderRsUnitElement[] unitElements = new IProviderRsUnitElement[0];
		private static IProviderRsCurrencyElement[] currencyElements = new IProviderRsCurrencyElement[0];

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void geb()
		{
		}
		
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

		public virtual IProviderRsUnitElement[] getUnits()
		{
			return unitElements;
		}

		public virtual IProviderRsCurrencyElement[] getCurrencies()
		{
			return currencyElements;
		}
	}
}
