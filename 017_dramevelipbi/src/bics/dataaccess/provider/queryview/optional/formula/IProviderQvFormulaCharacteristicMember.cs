/*
 * Formula element that refers to one characteristic member, held as an
 * IProviderQvCharacteristicMember through a get/set pair, with its element type reported by the
 * inherited getType.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.queryview;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula." +
        "IProviderQvFormulaElement" })]
    public interface IProviderQvFormulaCharacteristicMember
            : IProviderQvFormulaElement
    {
        IProviderQvCharacteristicMember getMember();
        void setMember(IProviderQvCharacteristicMember ipqcm);
    }
}
