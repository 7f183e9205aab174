using System.Runtime.CompilerServices;
using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.ina.queryview.resultset
{
	/// <summary>
	/// Currency or unit of a data cell of an INA result set. The info says whether it is a currency
	/// or a unit; a null name marks a mixed currency or unit. The object is its own single element.
	/// </summary>
	public class INARsCurrencyUnit : java.lang.Object, IProviderRsCurrencyUnit, IProviderRsCurrencyElement, IProviderRsUnitElement
	{
		private static readonly IProviderRsCurrencyElement[] EMPTY_CURRENCIES = new IProviderRsCurrencyElement[0];
		private static readonly IProviderRsUnitElement[] EMPTY_UNITS = new IProviderRsUnitElement[0];

		private readonly string name;
		private readonly INACurrencyUnitInfo info;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void are()
		{
		}

		public INARsCurrencyUnit(string name, INACurrencyUnitInfo info)
		{
			this.name = name;
			this.info = info;
		}

		private bool isCurrency()
		{
			return info != null && info.isCurrency();
		}

		private bool isUnit()
		{
			return info != null && info.isUnit();
		}

		public virtual bool isEmpty()
		{
			return !isCurrency() && !isUnit();
		}

		public virtual bool hasCurrency()
		{
			return isCurrency();
		}

		public virtual bool hasUnit()
		{
			return isUnit();
		}

		public virtual bool isMixedCurrency()
		{
			return name == null && isCurrency();
		}

		public virtual bool isMixedUnit()
		{
			return name == null && isUnit();
		}

		public virtual IProviderRsUnitElement[] getUnits()
		{
			return isUnit() ? new IProviderRsUnitElement[] { this } : EMPTY_UNITS;
		}

		public virtual IProviderRsCurrencyElement[] getCurrencies()
		{
			return isCurrency() ? new IProviderRsCurrencyElement[] { this } : EMPTY_CURRENCIES;
		}

		public virtual bool displayBeforeNumber()
		{
			return false;
		}

		public virtual string getName()
		{
			return name == null ? info.getMixedText() : name;
		}

		public virtual string getText()
		{
			return getName();
		}

		public virtual int getPower()
		{
			return 1;
		}
	}
}
