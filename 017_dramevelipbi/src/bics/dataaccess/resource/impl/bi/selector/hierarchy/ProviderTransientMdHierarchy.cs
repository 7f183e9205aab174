/*
 * Marks a hierarchy metadata record as transient through a marker interface, while construction
 * and all behaviour come unchanged from the base hierarchy class.
 */
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
    public class ProviderTransientMdHierarchy : ProviderMdHierarchy, ITransientHierarchyMarker
    {
        public ProviderTransientMdHierarchy(IRfcStructure mdHierarchy, ProviderCharacteristic characteristic, int abapVersion) : base(mdHierarchy, characteristic, abapVersion)
        {
        }
    }
}
