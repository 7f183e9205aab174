/*
 * Pairs a primary characteristic with its secondary counterpart in a blend mapping.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    public interface IProviderQvCharacteristicMapping
    {
        IProviderQvCharacteristic getPrimaryCharacteristic();
        IProviderQvCharacteristic getSecondaryCharacteristic();
    }
}
