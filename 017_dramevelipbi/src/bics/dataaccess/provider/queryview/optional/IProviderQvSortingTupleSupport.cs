/*
 * Single-method capability that passes a modifiable list, typed by its Signature attribute as
 * IProviderInfoObjectMember items, as the member context for sorting by a data cell.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional
{
    public interface IProviderQvSortingTupleSupport
    {
        [SignatureAttribute("(Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;)V")]
        void setSortByDataCellMemberContext(IModifiableList iml);
    }
}
