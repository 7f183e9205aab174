/*
 * Adjusts the selection capabilities inherited from MokuInfoObjectSelectionCapability for member
 * access on a hierarchy: pattern selection may be added, while range, interval and both excluding
 * capabilities are removed.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
	using IMokuDrillable = dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;
	using IMokuMeasureStructure = dramevel.ip.bi.bics.poly.provider.obj.measure.structure.IMokuMeasureStructure;
	using ProviderSelectionCapabilitiesCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability;
	public class MokuInfoObjectMemberAccessSelectionCapabilityForHierarchy : MokuInfoObjectSelectionCapability
	{
		public MokuInfoObjectMemberAccessSelectionCapabilityForHierarchy(IMokuDrillable infoObject)
			: base(infoObject)
		{
			// PATTERN is added only when the info object is a measure structure and its query
			// view's static selection capabilities report support for measure-structure pattern
			// selection.
			if (infoObject is IMokuMeasureStructure && infoObject.getQueryView().getStaticCapabilities().getSelectionCapabilities().supportsMeasureStructurePatternSelection())
			{
				this.capabilities.add(ProviderSelectionCapabilitiesCapability.PATTERN);
			}
			// These removals run after the base constructor has filled capabilities, so they take
			// out these four entries even if the base added them.
			this.capabilities.remove(ProviderSelectionCapabilitiesCapability.RANGE);
			this.capabilities.remove(ProviderSelectionCapabilitiesCapability.INTERVAL);
			this.capabilities.remove(ProviderSelectionCapabilitiesCapability.EXCLUDING);
			this.capabilities.remove(ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES);
		}
	}
}
