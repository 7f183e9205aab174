/*
 * Lets a provider list the member access modes it offers, name a default one, and read or change
 * the current mode.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional {
    public interface IProviderMemberAccessModeSupport {
        /// <summary>
        /// Per the signature attribute, the list holds IMemberAccessMode values or subtypes.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/IMemberAccessMode;>;")]
        java.util.List getMemberAccessModes();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getDefaultMemberAccessMode();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode getMemberAccessMode();
        void setMemberAccessMode(dramevel.ip.bi.bics.dataaccess.consumer.selector.IMemberAccessMode imam);
    }
}
