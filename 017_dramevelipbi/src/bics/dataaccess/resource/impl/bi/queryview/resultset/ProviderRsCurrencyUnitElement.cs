using dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset
{
	/// <summary>
	/// One currency or unit of a data cell: the currency or unit read from the server with the
	/// exponent it has in this cell.
	/// </summary>
	public class ProviderRsCurrencyUnitElement : java.lang.Object, IProviderRsCurrencyElement, IProviderRsUnitElement
	{
		private readonly ProviderRsCurrencyUnitInfo info;

		private readonly int power;

		public ProviderRsCurrencyUnitElement(ProviderRsCurrencyUnitInfo info, int power)
		{
			this.info = info;
			this.power = power;
		}

		public virtual string getName()
		{
			return info.getName();
		}

		public virtual string getText()
		{
			return info.getText();
		}

		public virtual int getPower()
		{
			return power;
		}

		public virtual bool displayBeforeNumber()
		{
			return info.displayBeforeNumber();
		}
	}
}
