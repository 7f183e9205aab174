/*
 * Browsing model for a BW web-service system that browses Query and Cube objects in the "Area"
 * view through base-class behaviour. It turns off leaf-type filtering, and it answers false to
 * role removal and deletion without doing anything.
 */
using System;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.utils;
using dramevel.ip.bi.pioneer.controls.main;
using dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel;
using dramevel.ip.bi.pioneer.core.Connections;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.selector;

namespace BiControls.OpenDialogs.BrowsingModel
{
    internal class S4HcBrowsingModel : BicsObjectsBrowsingModel
    {
        public S4HcBrowsingModel(IBwWsSystemInfo systemInfo)
            : base(systemInfo, new BrowsingObjectTypes(new[] { "Query", "Cube" }), "Area")
        {
            // A null system info is rejected here, after the base constructor has already received
            // it.
            if (systemInfo == null)
            {
                throw new ArgumentNullException("systemInfo");
            }
        }
        public override bool SupportsLeafTypeFilter()
        {
            return false;
        }
        public override bool RemoveFromRole(CoOpenTreeNode node)
        {
            return false;
        }

        public override bool DeleteNode(CoOpenTreeNode node)
        {
            return false;
        }
    }
}
