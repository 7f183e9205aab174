/*
 * Internal resolvable and invalidatable holder of a settable ICharacteristic, BicsCharacteristic.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    internal interface IResolvableCharacteristic : IResolvable, IInvalidateable {
        ICharacteristic BicsCharacteristic { get; set; }
    }
}
