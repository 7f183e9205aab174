/*
 * Restriction support of a query view: whether new restrictions may be made, a factory for
 * IProviderQvRestriction, the modifiable list of restrictions, and the selection capabilities for
 * a given info object.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction
{
    public interface IProviderQvRestrictionSupport
    {
        bool supportsNewRestrictions();
        IProviderQvRestriction createRestriction();
        /// <summary>
        /// The Signature attribute types the modifiable list as IProviderQvRestriction items.
        /// </summary>
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IModifiableList<Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/optional/restriction/IProviderQvRestriction;>;")]
        IModifiableList getRestrictions();
        IProviderSelectionCapabilities getSelectionCapabilities(IProviderInfoObject ipio);
    }
}
