/*
 * Reports whether ancestor-path access is supported. For one characteristic member it returns a
 * list that the signature attribute types as IProviderNode values or subtypes.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    public interface IProviderHierarchyAncestorsPathSupport {
        bool supportsAncestorsPathAccess();
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacteristicMember;)Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNode;>;")]
        java.util.List getAncestorsPathNodes(IProviderCharacteristicMember ipcm);
    }
}
