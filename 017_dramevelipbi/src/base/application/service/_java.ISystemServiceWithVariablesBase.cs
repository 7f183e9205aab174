/*
 * Combines ISystemServiceWithVariables and IServiceWithVariablesBase into one type, together with
 * ISystemService, IServiceBase, IService and the variable, event and session interfaces. Its only
 * member of its own, areVariablesAddToExternalContainer, returns an IExternalVariableContainer
 * rather than a bool.
 */
namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.ISystemServiceWithVariables", "dramevel.ip.bi.base.application.service.IServiceWithVariablesBase" })]
    public interface ISystemServiceWithVariablesBase : ISystemServiceWithVariables, ISystemService, IServiceBase, IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, IServiceWithVariables, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, IServiceWithVariablesBase
    {
        dramevel.ip.bi.@base.application.variableprocessor.IExternalVariableContainer areVariablesAddToExternalContainer();
    }
}
