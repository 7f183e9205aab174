/*
 * Represents a provider hierarchy marked as transient. It inherits all behaviour from
 * ProviderHierarchy and adds only the ITransientHierarchyMarker interface, so other code can tell
 * transient hierarchies apart by type.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
    [Implements(new string[]
    {
        "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.ITransientHierarchyMarker"
    })]
    public class ProviderTransientHierarchy : ProviderHierarchy, ITransientHierarchyMarker
    {
        // Passes all eight arguments to the ProviderHierarchy constructor in the same order and
        // adds no state of its own, so the base's setup rules apply unchanged.
        [LineNumberTable(new byte[]
        {
            159,
            171,
            115
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderTransientHierarchy(ISystemService service, IEventSource childRelationModificationSource, ProviderCharacteristic characteristic, IProviderMdHierarchy mdHierarchy, int handle, int abapVersion, IRfcStructure metaData, IRfcStructure state) : base(service, childRelationModificationSource, characteristic, mdHierarchy, handle, abapVersion, metaData, state)
        {
        }
    }
}
