/*
 * Provider query view hierarchy that also carries the transient hierarchy marker interface, so
 * code can recognise it by type. It adds no fields or behaviour of its own.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional;
using dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector;
using dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.application.service.rfcproxy;
using dramevel.ip.bi.@base.@event;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.hierarchy
{
	[Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.metadata.optional.transienthierarchies.ITransientHierarchyMarker" })]
	public class ProviderTransientQvHierarchy : ProviderQvHierarchy, ITransientHierarchyMarker
	{
		// Passes every argument unchanged to the base hierarchy constructor.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 170, 117
		})]
		public ProviderTransientQvHierarchy(ISystemService service, int handle, int abapVersion, IEventSource childRelationModificationSource, ProviderCharacteristic characteristic, ProviderSelectionObject selectionObject, IProviderMdHierarchy mdHierarchy, IRfcStructure metaData, IRfcStructure state)
			: base(service, handle, abapVersion, childRelationModificationSource, characteristic, selectionObject, mdHierarchy, metaData, state)
		{
		}
	}
}
