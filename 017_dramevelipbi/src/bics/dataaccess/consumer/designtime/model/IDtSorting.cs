/*
 * Declares a read-only sorting description: type, direction, and the info object and presentation
 * sorted by, with the attributes and presentations it supports. IDtMemberAccessSorting extends it
 * with setters.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.designtime.model {
    public interface IDtSorting {
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtAttribute;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getSupportedAttributes();
        /// <summary>
        /// Takes an IDtInfoObject and returns the presentations supported for it, typed exactly as
        /// Presentation in the Java signature.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/consumer/designtime/model/IDtInfoObject;)Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        java.util.List getSupportedPresentations(IDtInfoObject idio);
        dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Type getType();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Sorting.Direction getDirection();
        IDtInfoObject getInfoObject();
        dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation getPresentation();
    }
}
