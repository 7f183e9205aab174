/*
 * Offers batch ancestor-path lookup. Per the signature attribute, a map from strings to
 * characteristic members goes in, and a map from strings to lists of IProviderNode comes out.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    public interface IProviderHierarchyAncestorsPathListModeSupport {
        bool supportsAncestorsPathAccessListMode();
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderCharacteristicMember;>;)Ljava/util/Map<Ljava/lang/String;Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/hierarchy/IProviderNode;>;>;")]
        java.util.Map getAncestorsPathNodes(java.util.Map m);
    }
}
