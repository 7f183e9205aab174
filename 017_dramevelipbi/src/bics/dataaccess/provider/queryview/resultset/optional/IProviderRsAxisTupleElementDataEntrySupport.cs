/*
 * Extends IProviderRsDataEntrySupport for a tuple element. It accepts an
 * IProviderCharacteristicMember and exposes an IProviderQvCharacteristic. It also carries a string
 * key, with a setter and a getter, and a separate boolean query declared beside that key.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional
{
	[global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport" })]
	public interface IProviderRsAxisTupleElementDataEntrySupport : global::dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.optional.IProviderRsDataEntrySupport
	{
		void setCharacteristicMember(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderCharacteristicMember ipcm);

		global::dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic getCharacteristic();

		bool hasNewCharacteristicMember();

		void setNewCharacteristicMemberKey(string s);

		string getNewCharacteristicMemberKey();
	}
}
