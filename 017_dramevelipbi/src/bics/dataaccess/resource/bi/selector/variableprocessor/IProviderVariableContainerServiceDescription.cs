/*
 * Describes a system service whose service type, per the signature attribute, is
 * IProviderVariableContainer. It carries a variable container handle as a string that can be set
 * and read. Through its base interfaces it is also a service description and a session-bound
 * object.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.bi.selector.variableprocessor {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.ISystemServiceDescription" })]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/resource/bi/selector/variableprocessor/IProviderVariableContainer;>;")]
    public interface IProviderVariableContainerServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        void setVariableContainerHandle(string s);
        string getVariableContainerHandle();
    }
}
