/*
 * Currency form of a unit element that adds displayBeforeNumber, read from the provider element
 * stored by the base constructor. Equality comes from the base class, so a currency element and a
 * unit element that wrap the same provider compare equal.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency
{
	using IProviderRsCurrencyElement = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsCurrencyElement;

	using IRsCurrencyElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsCurrencyElement;

	

	public class RsCurrencyElement : RsUnitElement, IRsCurrencyElement
	{
		public RsCurrencyElement(IProviderRsCurrencyElement providerElement)
			: base(providerElement)
		{}

		public virtual bool displayBeforeNumber()
		{
			return ((IProviderRsCurrencyElement) this.providerElement).displayBeforeNumber();
		}
	}
}
