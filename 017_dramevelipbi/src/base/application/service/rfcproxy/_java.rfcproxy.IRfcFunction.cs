/*
 * A function call exposed as a server-call proxy. Importing, exporting and tables parameters come
 * as IRfcStructure, and single table parameters come by name as IRfcTable. execute returns a
 * string, and there is an exception string with a setter. Through the validator interfaces it
 * extends, it also serializes its state and reports call information.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.validator.IServerCallProxy" })]
    public interface IRfcFunction : dramevel.ip.bi.@base.application.service.validator.IServerCallProxy, dramevel.ip.bi.@base.application.service.validator.IServerCallInformationProvider, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        IRfcStructure getImportingParameters();

        IRfcProxy getRfcProxy();

        IRfcStructure getTablesParameters();

        // Same signature as getName in IServerCallInformationProvider, which this interface also
        // extends.
        string getName();

        string getExecutionStatisticString();

        IRfcStructure getExportingParameters();

        string execute();

        string getException();

        IRfcTable getImportTableParameter(string s);

        IRfcTable getExportTableParameter(string s);

        void setException(string s);

        // Same signature as isExecuted in IServerCallInformationProvider.
        bool isExecuted();

        void setImportTableParameter(string s, IRfcTable irt);
    }
}
