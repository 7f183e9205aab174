/*
 * Lets an object hand out the IRfcStructure it is built on and accept a new IRfcStructure in its
 * place.
 */
using dramevel.ip.bi.@base.application.service.rfcproxy;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base
{
    public interface IRfcStructureBackedObject
    {
        IRfcStructure getRfcContainer();
        void setNewRfcContainer(IRfcStructure irs);
    }
}
