/*
 * Adds an int setter for the row index beside the getRow that IRfcTableRow already declares.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.@base
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcTableRow" })]
    public interface IRfcTableRowBase : IRfcTableRow, IRfcStructure, dramevel.ip.bi.@base.application.service.validator.IServerCallStateSerializer
    {
        void setRow(int i);
    }
}
