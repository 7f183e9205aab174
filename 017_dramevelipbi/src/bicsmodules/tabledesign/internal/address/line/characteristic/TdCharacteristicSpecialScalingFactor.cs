using dramevel.ip.bi.bics.dataaccess.consumer.queryview.module.tabledesign;

namespace dramevel.ip.bi.bicsmodules.tabledesign.@internal.address.line.characteristic
{
    /// <summary>
    /// Special line that holds the scaling factors; like the empty line it carries no further
    /// data beyond its name and ordinal.
    /// </summary>
    internal sealed class TdCharacteristicSpecialScalingFactor : TdCharacteristicSpecial
    {
        internal TdCharacteristicSpecialScalingFactor(string name, int ordinal) : base(name, ordinal, null)
        {
        }

        public override TdLineAddressType getLineAddressType()
        {
            return TdLineAddressType.CHARACTERISTIC_SCALING_FACTOR;
        }
    }
}
