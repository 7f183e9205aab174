/*
 * Special characteristic line address that passes null as the base's third argument and always
 * reports the empty-characteristic line address type to callers.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
    internal sealed class TdCharacteristicSpecialEmpty : TdCharacteristicSpecial
    {
        internal TdCharacteristicSpecialEmpty(string name, int ordinal) : base(name, ordinal, null)
        {
        }

        public override TdLineAddressType getLineAddressType()
        {
            return TdLineAddressType.CHARACTERISTIC_EMPTY;
        }
    }
}
