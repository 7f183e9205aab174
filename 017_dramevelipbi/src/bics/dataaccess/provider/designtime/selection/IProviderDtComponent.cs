/*
 * Base of all selection components. Each component has a Selection.ComponentType and the info
 * object it applies to. Ranges, single members and component lists extend it.
 */
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using dramevel.ip.bi.bics.dataaccess.provider.designtime;
using IKVM.Attributes;


namespace dramevel.ip.bi.bics.dataaccess.provider.designtime.selection
{

    public interface IProviderDtComponent
    {
        Selection.ComponentType getType();

        [Signature("()Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDtInfoObject<*>;")]
        IProviderDtInfoObject getInfoObject();
    }

}
