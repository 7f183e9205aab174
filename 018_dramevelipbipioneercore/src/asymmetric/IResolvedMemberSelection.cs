/*
 * Returns the ICharacteristicMember that a selection resolved to.
 */
using dramevel.ip.bi.bics.dataaccess.consumer.selector;

namespace dramevel.ip.bi.pioneer.core.asymmetric {
    public interface IResolvedMemberSelection {
        ICharacteristicMember GetMember();
    }
}
