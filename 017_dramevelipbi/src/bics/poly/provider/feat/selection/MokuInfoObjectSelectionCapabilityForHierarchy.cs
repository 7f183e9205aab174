/*
 * Narrows the base capability set for hierarchies by removing RANGE, PATTERN, EXCLUDING and
 * EXCLUDING_NODES, then decides whether INTERVAL stays. Removing a capability the list does not
 * hold leaves the list unchanged.
 */
namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
	using ProviderSelectionCapabilitiesCapability = dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability;
	using IMokuDrillable = dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable.IMokuDrillable;
	using ValueType = dramevel.ip.bi.@base.application.@base.ValueType;

	public class MokuInfoObjectSelectionCapabilityForHierarchy : MokuInfoObjectSelectionCapability
	{
		public MokuInfoObjectSelectionCapabilityForHierarchy(IMokuDrillable infoObject) : base(infoObject)
		{
			capabilities.remove((object)ProviderSelectionCapabilitiesCapability.RANGE);
			capabilities.remove((object)ProviderSelectionCapabilitiesCapability.PATTERN);
			capabilities.remove((object)ProviderSelectionCapabilitiesCapability.EXCLUDING);
			capabilities.remove((object)ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES);
			bool keepInterval;
			// keepInterval is true when the application property
			// POLY_HIERARCHY_RESTORE_INTERVAL_SELECTION_BEHAVIOR is set (it defaults to false) or
			// when members are strings.
			if (!infoObject.getQueryView().getApplication().getProperties().getBooleanValue("POLY_HIERARCHY_RESTORE_INTERVAL_SELECTION_BEHAVIOR", false) && (object)infoObject.getMemberValueType() != (object)ValueType.STRING)
			{
				keepInterval = false;
			}
			else
			{
				keepInterval = true;
			}
			// String members lose INTERVAL here whatever keepInterval says. INTERVAL therefore
			// survives only for non-string members with the property turned on; a numeric
			// hierarchy without the property loses it.
			if ((object)infoObject.getMemberValueType() == (object)ValueType.STRING || !keepInterval)
			{
				capabilities.remove((object)ProviderSelectionCapabilitiesCapability.INTERVAL);
			}
		}
	}
}
