/*
 * Declares IServiceWithVariablesBase, which joins IServiceBase with IServiceWithVariables and the
 * variable-requestor, event-source and session interfaces it lists. It adds access to the internal
 * IVariableProcessor. It also pairs hasVariableInitialState with getVariableInitialState, which
 * returns an IDomReader.
 */
namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.IServiceBase", "dramevel.ip.bi.base.application.service.IServiceWithVariables" })]
    public interface IServiceWithVariablesBase : IServiceBase, IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, IServiceWithVariables, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestorBase, dramevel.ip.bi.@base.application.variableprocessor.IVariableRequestor, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase
    {
        dramevel.ip.bi.@base.application.variableprocessor.IVariableProcessor getVariableProcessorInternal();

        bool hasVariableInitialState();

        dramevel.ip.bi.@base.service.xml.IDomReader getVariableInitialState();
    }
}
