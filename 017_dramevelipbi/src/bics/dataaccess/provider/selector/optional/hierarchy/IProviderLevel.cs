/*
 * Describes one hierarchy level by its number and text, and lists its nodes.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.hierarchy {
    public interface IProviderLevel {
        int getLevelNumber();
        string getLevelText();
        /// <summary>
        /// Per the signature attribute, nodes come as IProviderInfoObjectMember values or subtypes.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/provider/selector/IProviderInfoObjectMember;>;")]
        java.util.List getNodes();
    }
}
