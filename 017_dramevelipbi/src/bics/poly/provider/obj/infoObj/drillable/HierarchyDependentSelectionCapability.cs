/*
 * Picks a MOKU drillable's supported selection capabilities by whether it has an active hierarchy.
 * The constructor builds a hierarchy delegate and a plain delegate over the same drillable, and
 * getSupportedCapabilities checks the hierarchy on every call, so the inherited supports test
 * follows hierarchy changes.
 */
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.provider.feat.selection;
using java.util;

namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable
{

	/// <summary>
	/// Selection capabilities of a MOKU drillable that depend on whether
	/// a hierarchy is active.
	/// </summary>
	internal sealed class HierarchyDependentSelectionCapability : AbstractMokuInfoObjectSelectionCapability
	{
		internal AbstractMokuDrillable outerInstance;
		internal IMokuDrillable infoObject;
		internal IProviderSelectionCapabilities selectionCapabilityForHierarchy;
		internal IProviderSelectionCapabilities selectionCapability;

		internal HierarchyDependentSelectionCapability(AbstractMokuDrillable outerInstance, bool val) {
			this.outerInstance = outerInstance;
			this.infoObject = outerInstance;
			 // The flag picks the member-access flavour of the hierarchy delegate; the plain
			 // delegate is the same either way.
			 if (val)
			 {
				this.selectionCapabilityForHierarchy = new MokuInfoObjectMemberAccessSelectionCapabilityForHierarchy(infoObject);
			 }
			 else
			 {
				 this.selectionCapabilityForHierarchy = new MokuInfoObjectSelectionCapabilityForHierarchy(infoObject);
			 }
			 this.selectionCapability = new MokuInfoObjectSelectionCapability(infoObject);
		}

		public override List getSupportedCapabilities()
		{
			// A null hierarchy means the plain delegate answers; otherwise the hierarchy delegate
			// does.
			if (outerInstance.getHierarchyIfActive() == null)
			{
				return selectionCapability.getSupportedCapabilities();
			}
			return selectionCapabilityForHierarchy.getSupportedCapabilities();
		}

		public override IMokuDrillable getInfoObject()
		{
			return infoObject;
		}

	}
}
