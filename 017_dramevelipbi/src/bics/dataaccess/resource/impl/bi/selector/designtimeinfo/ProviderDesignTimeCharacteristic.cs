/*
 * Wraps an RFC structure as a design-time characteristic and reads its structure flag once, at
 * construction.
 */
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.consumer.selector.designtimeinfo;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.designtimeinfo
{
    public class ProviderDesignTimeCharacteristic : ProviderObject, IDesignTimeCharacteristic
    {
        private bool structure;

        public ProviderDesignTimeCharacteristic(IRfcStructure rfcStructure)
            : base(rfcStructure)
        {
            // Read once here; later changes to the structure are not reflected.
            structure = rfcStructure.getBoolean("IS_STRUCTURE");
        }

        public virtual bool isStructure()
        {
            return structure;
        }
    }
}
