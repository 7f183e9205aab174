/*
 * Declares work status management. It exposes a resettable selector, a driver characteristic, lock
 * characteristics and per-characteristic selection capabilities. Contexts come from createContext.
 * They are passed to the single or list form of getWorkStatusInformation and to setWorkStatus,
 * followed by submit or cancel, with isSubmitted as a state check.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus {
    public interface IWorkStatusManager {
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ISelector getWorkStatusSelector();
        void resetWorkStatusSelector();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic getDriverCharacteristic();
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/selector/ICharacteristic;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getLockCharacteristics();
        dramevel.ip.bi.bics.dataaccess.consumer.selector.selection.members.ISelectionCapabilities getSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.consumer.selector.ICharacteristic ic);
        /// <summary>
        /// Contexts built here are the type expected by both getWorkStatusInformation overloads and
        /// by setWorkStatus.
        /// </summary>
        IWorkStatusContext createContext();
        IWorkStatusInformation getWorkStatusInformation(IWorkStatusContext iwsc, bool b);
        /// <summary>
        /// The descriptor reads as a Java List of IWorkStatusContext followed by Z, which is the
        /// boolean. So this overload mirrors the single-context one, with a list in place of one
        /// context, and returns a covariant list of IWorkStatusInformation.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("(Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/workstatus/IWorkStatusContext;>;Z)Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/workstatus/IWorkStatusInformation;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getWorkStatusInformation(java.util.List l, bool b);
        void setWorkStatus(IWorkStatusContext iwsc, IWorkStatus iws);
        bool isSubmitted();
        bool submit();
        void cancel();
    }
}
