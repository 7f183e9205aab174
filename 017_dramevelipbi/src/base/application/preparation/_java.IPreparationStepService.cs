/*
 * A preparation step tied to a service. It exposes the service description, typed
 * IServiceDescription<?> in Java, an owner object and a preparable flag. setService and getService
 * form a pair for the IService the step holds.
 */
namespace dramevel.ip.bi.@base.application.preparation
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.preparation.IPreparationStep" })]
    public interface IPreparationStepService : IPreparationStep
    {
        [global::IKVM.Attributes.SignatureAttribute("()Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;")]
        dramevel.ip.bi.@base.application.service.IServiceDescription getServiceDescription();

        object getOwner();

        void setService(dramevel.ip.bi.@base.application.service.IService @is);

        dramevel.ip.bi.@base.application.service.IService getService();

        bool isPreparable();
    }
}
