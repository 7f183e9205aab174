/*
 * Declares a session-bound system service description for a process chain. It holds a name and a
 * flag for synchronous processing.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.dataarea {
    [IKVM.Attributes.ImplementsAttribute(new string[] { 
        "dramevel.ip.bi.base.application.service.ISystemServiceDescription"
     })]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/consumer/dataarea/IProcessChain;>;")]
    public interface IProcessChainServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        void setName(string s);
        string getName();
        // The setter is named setProcessSynchronously while the getter is
        // isProcessedSynchronously. Search for both names when renaming this flag.
        void setProcessSynchronously(bool b);
        bool isProcessedSynchronously();
    }
}
