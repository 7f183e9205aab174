/*
 * Setter-only interface for a parent IProviderInfoObjectMember; no getter is declared here.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    public interface IProviderQvFormulaPositionSupport
    {
        void setParentMember(IProviderInfoObjectMember ipiom);
    }
}
