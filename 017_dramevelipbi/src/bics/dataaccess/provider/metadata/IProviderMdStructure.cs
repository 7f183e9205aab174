/*
 * Metadata for a structure: a characteristic's metadata plus a flag telling whether it contains
 * key figures.
 */
using dramevel.ip.bi.@base.application.@base;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.metadata;



namespace dramevel.ip.bi.bics.dataaccess.provider.metadata
{
	[Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.metadata.IProviderMdCharacteristic"})]
	public interface IProviderMdStructure : IProviderMdCharacteristic, dramevel.ip.bi.@base.application.@base.IObject, IProviderMdInfoObject
	{
		bool containsKeyfigures();
	}

}
