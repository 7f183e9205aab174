using BrimeVex;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;
using dramevel.ip.bi.bics.poly.provider.obj.infoObj.drillable;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
    /// <summary>
    /// Selection capabilities for an info object used as a restriction on a restricted data source.
    /// </summary>
    public class MokuInfoObjectSelectionCapabilityForRestrictions : MokuInfoObjectSelectionCapability
    {
        public MokuInfoObjectSelectionCapabilityForRestrictions(IMokuDrillable infoObject) : base(infoObject)
        {
            // In the query definition, hierarchy nodes only appear for result rows/columns - when they occur in the query definition, they are not usable as restrictions
            this.capabilities.remove(ProviderSelectionCapabilitiesCapability.NODE);

            // With an active hierarchy, range and interval selections are also taken away.
            if ((infoObject.getHierarchy() != null) && infoObject.getHierarchy().isActive())
            {
                this.capabilities.remove(ProviderSelectionCapabilitiesCapability.RANGE);
                this.capabilities.remove(ProviderSelectionCapabilitiesCapability.INTERVAL);
            }
        }
    }
}
