/*
 * A single row that is itself an IRfcStructure. It points back to its IRfcTable, reports whether
 * it is valid and its row index, and can be destroyed.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcStructure" })]
    public interface IRfcTableRow : IRfcStructure, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer
    {
        IRfcTable getTable();

        bool isValid();

        int getRow();

        void destroy();
    }
}
