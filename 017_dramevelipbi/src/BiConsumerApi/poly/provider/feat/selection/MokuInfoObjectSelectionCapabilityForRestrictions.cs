using BrimeVex;
using BiConsumerApi.BiNetFields;
using BiConsumerApi.dataaccess.@internal.query.mxdescriptors.querycommands;
using BiConsumerApi.dataaccess.provider.cbdescriptor.restrictedreporting;
using BiConsumerApi.dataaccess.provider.obj.infoObj;
using BiConsumerApi.dataaccess.provider.selector.selection;
using BiConsumerApi.dataaccess.provider.selector.selection.members;
using BiConsumerApi.poly.provider.feat.restricteddatasource;
using BiConsumerApi.poly.provider.obj.infoObj.drillable;

namespace BiConsumerApi.poly.provider.feat.selection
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
