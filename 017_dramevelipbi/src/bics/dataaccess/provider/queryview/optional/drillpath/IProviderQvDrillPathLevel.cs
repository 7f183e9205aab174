/*
 * One level of a drill path: a characteristic and an int level number.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.drillpath
{
    public interface IProviderQvDrillPathLevel
    {
        IProviderCharacteristic getCharacteristic();
        int getLevelNumber();
    }
}
