/*
 * Formula element that refers to a whole characteristic, held as an IProviderCharacteristic
 * through a get/set pair; its element type comes from the inherited getType.
 */
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.selector;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula
{
    [ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.formula." +
        "IProviderQvFormulaElement" })]
    public interface IProviderQvFormulaCharacteristic
            : IProviderQvFormulaElement
    {
        IProviderCharacteristic getCharacteristic();
        void setCharacteristic(IProviderCharacteristic ipc);
        
    }
}
