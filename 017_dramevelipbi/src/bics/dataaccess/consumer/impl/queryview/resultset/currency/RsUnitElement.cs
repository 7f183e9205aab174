/*
 * Wraps a provider unit element and forwards name, power and text to it. Equality and hash code
 * come only from the wrapped provider element, so two wrappers of equal provider elements are
 * equal, currency subclasses included.
 */
using System;


namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.currency
{
	using IProviderRsUnitElement = dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement;

	using IRsUnitElement = dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.IRsUnitElement;

	

	public class RsUnitElement : java.lang.Object, IRsUnitElement
	{
		public IProviderRsUnitElement providerElement;

		public RsUnitElement(IProviderRsUnitElement providerElement)
		{
			this.providerElement = providerElement;
		}

		public virtual string getName()
		{
			return providerElement.getName();
		}

		public virtual int getPower()
		{
			return providerElement.getPower();
		}

		public virtual string getText()
		{
			return providerElement.getText();
		}

		public override bool equals(object obj)
		{
			// Null, or any object that is not an RsUnitElement, gives false.
			if (!(obj is RsUnitElement))
				return false;
			return ((RsUnitElement) obj).providerElement.Equals(providerElement);
		}

		public override int hashCode()
		{
			return providerElement.GetHashCode();
		}
	}
}
