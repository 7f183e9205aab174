/*
 * A restricted member of a query view: a characteristic member that restricts another member
 * through an IProviderSelection, with its own name and text, a previous member, and a validity
 * check.
 */
using IKVM.Attributes;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;
using dramevel.ip.bi.bics.dataaccess.provider.selector;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.restriction
{
    [ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.provider." +
        "queryview.IProviderQvCharacteristicMember" })]
    public interface IProviderQvRestriction
            : IProviderQvCharacteristicMember
    {
        void setName(string s);
        void setText(string s);
        IProviderQvCharacteristicMember getRestrictedMember();
        void setRestrictedMember(IProviderQvCharacteristicMember ipqcm);
        // The list of members that can be restricted is unmodifiable, and its Signature attribute
        // admits subtypes of IProviderQvCharacteristicMember.
        [SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/provider/queryview/IProviderQvCharacteristicMember;>;")]
        IUnmodifiableList getSupportedMembers();
        // No setter is declared for the selection; getSelection is the only way to reach it.
        IProviderSelection getSelection();
        IProviderInfoObjectMember getPreviousMember();
        void setPreviousMember(IProviderInfoObjectMember ipiom);
        bool isValid();
    }
}
