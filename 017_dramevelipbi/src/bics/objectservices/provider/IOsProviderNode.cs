/*
 * Provider-side node that is both an IOsNode and an IOsProviderSearch. It returns children typed
 * as IOsProviderNode, with a variant that takes a master display mode, and exposes two capability
 * flags.
 */
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.provider
{
    public interface IOsProviderNode : IOsNode, IOsProviderSearch
    {
        IOsProviderNode[] getProviderChildren(OsNodeType[] ontarr);
        IOsProviderNode[] getProviderChildren(OsNodeType[] ontarr, OsMasterDisplayMode omdm);
        bool mergeChildrenWithMasterViews();
        bool hasCreateLinkCapability();     
    }
}
