/*
 * Get/set pair for a formula's previous member, an IProviderInfoObjectMember.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    public interface IProviderQvFormulaPreviousMemberSupport
    {
        void setPreviousMember(IProviderInfoObjectMember ipiom);
        IProviderInfoObjectMember getPreviousMember();
    }
}
