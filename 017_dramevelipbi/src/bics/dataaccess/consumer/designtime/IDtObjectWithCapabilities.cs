/*
 * Declares a capability check against the nested DesignTime.DesignTimeCapability type, plus a Java
 * list of those capabilities typed with a covariant wildcard.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime {
    public interface IDtObjectWithCapabilities {
        bool supports(DesignTime.DesignTimeCapability dtdtc);
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/DesignTime$DesignTimeCapability;>;")]
        java.util.List getCapabilities();
    }
}
