/*
 * Declares the result of a work status lookup: the current status, the statuses available, and the
 * context that was used.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea.workstatus {
    public interface IWorkStatusInformation {
        IWorkStatus getWorkStatus();
        /// <summary>
        /// The + in the Java signature is a covariant wildcard. The list may hold IWorkStatus or
        /// any subtype of it.
        /// </summary>
        [IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<+Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/workstatus/IWorkStatus;>;")]
        dramevel.ip.bi.@base.application.@base.IUnmodifiableList getAvailableWorkStatuses();
        IWorkStatusContext getContext();
    }
}
