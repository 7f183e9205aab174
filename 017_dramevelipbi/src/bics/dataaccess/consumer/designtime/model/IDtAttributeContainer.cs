/*
 * Declares three attribute lists: all attributes, runtime attributes filtered by a
 * PresentationType, and member access attributes. IDtCharacteristic inherits this container role.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    public interface IDtAttributeContainer {
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribute;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAttributes();
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/base/constants/PresentationType;)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribute;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getRuntimeAttributesForPresentationType(dramevel.ip.bi.bics.dataaccess.@base.constants.PresentationType pt);
        /// <summary>
        /// Unlike the two getters above, this one returns IRestrictedModifiableList rather than
        /// IUnmodifiableList. Its Java signature types the elements exactly as IDtAttribute, with
        /// no wildcard. Treat it as a different kind of list from the other two.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/bics/dataaccess/base/IRestrictedModifiableList<Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribute;>;")]
        dramevel.ip.bi.bics.dataaccess.@base.IRestrictedModifiableList getMemberAccessAttributes();
    }
}
