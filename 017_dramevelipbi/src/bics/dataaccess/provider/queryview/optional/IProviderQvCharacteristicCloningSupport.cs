/*
 * Cloning of a query-view characteristic: a support flag and clone factories with or without a
 * string.
 */
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
	public interface IProviderQvCharacteristicCloningSupport
	{
		IProviderQvCharacteristic createClone(string s);
		
		bool supportsCloning();
		
		IProviderQvCharacteristic createClone();
	}
}
