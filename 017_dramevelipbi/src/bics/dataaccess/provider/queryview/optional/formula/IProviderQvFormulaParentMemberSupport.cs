/*
 * Get/set pair for a formula's parent member, an IProviderInfoObjectMember.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    public interface IProviderQvFormulaParentMemberSupport
    {
        void setParentMember(IProviderInfoObjectMember ipiom);
        IProviderInfoObjectMember getParentMember();
    }
}
