/*
 * Internal resolvable and invalidatable holder of a settable ICharacteristicMember.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    internal interface IResolvableMember : IResolvable, IInvalidateable {
        ICharacteristicMember BicsMember { get; set; }
    }
}
