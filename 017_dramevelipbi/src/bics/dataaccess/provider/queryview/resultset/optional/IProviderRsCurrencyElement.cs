/*
 * Adds one boolean, displayBeforeNumber, to the name, power and text inherited from
 * IProviderRsUnitElement.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement" })]
	public interface IProviderRsCurrencyElement : global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsUnitElement
	{
		bool displayBeforeNumber();
	}
}
