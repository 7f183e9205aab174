/*
 * Metadata for a geographic characteristic: its GisType and the IProviderMdAttribute returned as
 * its GIS attribute.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.metadata.optional
{
	public interface IProviderMdGisCharacteristic
	{
		dramevel.ip.bi.bics.dataaccess.@base.constants.Characteristic.GisType getGisType();
		
		IProviderMdAttribute getGisAttribute();
	}
}
