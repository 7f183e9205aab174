/*
 * Describes the message-manager listener service by handing that service's SERVICE_TYPE constant
 * to the base service description, and adds no members of its own beyond the constructor.
 */
namespace dramevel.ip.bi.@base.application.message.service {
    using java;


    [IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.base.application.message.service.IMessageManagerListenerServiceDescription"}), IKVM.Attributes.Signature("Lcom/sap/ip/bi/base/application/service/base/BaseServiceDescription<Lcom/sap/ip/bi/base/application/message/service/IMessageManagerListenerService;>;Lcom/sap/ip/bi/base/application/message/service/IMessageManagerListenerServiceDescription;")]
    public class MessageManagerListenerServiceDescription : dramevel.ip.bi.@base.application.service.@base.BaseServiceDescription, IMessageManagerListenerServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        
        // The parameterless constructor fixes the described type, so every instance describes the
        // same service type and callers cannot choose another.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {159, 150, 107})]
        
        public MessageManagerListenerServiceDescription() : base(IMessageManagerListenerService.SERVICE_TYPE) {
        }
    }
}
