/*
 * A service description that holds an IVariableContainerBase through a getter and a setter. Its
 * Java signature keeps a type parameter S, bounded by IService, and extends
 * IServiceDescription<S>. The C# interface has no such parameter.
 */
namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.SignatureAttribute("<S::Lcom/sap/ip/bi/base/application/service/IService;>Ljava/lang/Object;Lcom/sap/ip/bi/base/appli" +
        "cation/service/IServiceDescription<TS;>;")]
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IServiceDescription" })]
    public interface IServiceWithVariablesDescription : IServiceDescription
    {
        dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase getVariableContainer();

        void setVariableContainer(dramevel.ip.bi.@base.application.variableprocessor.IVariableContainerBase ivcb);
    }
}
