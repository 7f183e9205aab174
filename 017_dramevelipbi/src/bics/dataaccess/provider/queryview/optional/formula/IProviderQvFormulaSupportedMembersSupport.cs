/*
 * Returns the characteristic members a formula may use, as an unmodifiable list whose Signature
 * attribute admits subtypes of IProviderQvCharacteristicMember.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    public interface IProviderQvFormulaSupportedMembersSupport
    {
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristicMember;>;")]
        IUnmodifiableList getSupportedMembers();
    }
}
