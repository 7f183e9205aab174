/*
 * Declares a read-only string name, int power and string text; IProviderRsCurrencyElement extends
 * this interface.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	public interface IProviderRsUnitElement
	{
		string getName();

		int getPower();

		string getText();
	}
}
