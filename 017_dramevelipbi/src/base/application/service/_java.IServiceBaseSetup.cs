/*
 * An IServiceBase that is set up in one call and then exposes its system description.
 */
namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IServiceBase" })]
    public interface IServiceBaseSetup : IServiceBase
    {
        // Takes the service description, the IServiceManagement, the IApplicationBase and an
        // IServiceResourceDescription. The Java signature types the description as
        // IServiceDescription<?>.
        [global::IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
        void setupService(IServiceDescription isd, IServiceManagement ism, IApplicationBase iab, IServiceResourceDescription isrd);

        // Returns the same type that setupService takes as its last argument.
        IServiceResourceDescription getSystemDescription();
    }
}
