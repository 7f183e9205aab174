/*
 * A grid cell bound to a characteristic, which it exposes both as the query-view IQvCharacteristic
 * and as a CrQvCharacteristic.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview;

namespace dramevel.ip.bi.pioneer.core.models.grid.cell
{
    public interface ICrCharacteristicCell
         : ICrGridCell
    {
        IQvCharacteristic Characteristic
        { get; set; }

        CrQvCharacteristic CrQvCharacteristic
        { get; set; }
    }
}
