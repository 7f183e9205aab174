/*
 * A service description with a setup call that takes an ISessionAnchor. Like
 * IServiceWithVariablesDescription, its Java signature keeps the type parameter S bounded by
 * IService.
 */
namespace dramevel.ip.bi.@base.application.service.@base
{
    [global::IKVM.Attributes.SignatureAttribute("<S::Lcom/sap/ip/bi/base/application/service/IService;>Ljava/lang/Object;Lcom/sap/ip/bi/base/appli" +
        "cation/service/IServiceDescription<TS;>;")]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IServiceDescription" })]
    public interface IServiceDescriptionBase : IServiceDescription
    {
        void setup(dramevel.ip.bi.@base.service.session.ISessionAnchor isa);
    }
}
