/*
 * Metadata for a characteristic. Besides the info object data, it returns its base
 * characteristic's metadata and reports whether it is shared.
 */
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;
using IKVM.Attributes;



namespace dramevel.ip.bi.bics.dataaccess.provider.metadata
{
	[Implements(new string[] {"dramevel.ip.bi.base.application.base.IObject", "dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdInfoObject"})]
	public interface IProviderMdCharacteristic : dramevel.ip.bi.@base.application.@base.IObject, IProviderMdInfoObject
	{
		IProviderMdCharacteristic getBaseMdCharacteristic();

		bool isSharedCharacteristic();
	}
}
