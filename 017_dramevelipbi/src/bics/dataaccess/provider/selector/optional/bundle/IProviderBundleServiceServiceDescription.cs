/*
 * Describes a system service whose service type, per the signature attribute, is
 * IProviderBundleService. It carries a variable container that callers can set and read. Through
 * its base interfaces it is also a service description and a session-bound object.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional.bundle {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.ISystemServiceDescription" })]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/base/application/service/ISystemServiceDescription<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/bundle/IProviderBundleService;>;")]
    public interface IProviderBundleServiceServiceDescription : dramevel.ip.bi.@base.application.service.ISystemServiceDescription, dramevel.ip.bi.@base.application.service.IServiceDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase getVariableContainer();
        // Takes the same IVariableContainerBase type that getVariableContainer returns.
        void setVariableContainer(dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase ivcb);
    }
}
