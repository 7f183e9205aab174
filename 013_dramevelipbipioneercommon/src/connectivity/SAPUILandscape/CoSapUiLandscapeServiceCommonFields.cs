/*
 * Holds state shared by the SAP UI landscape service code: the root tree node, the collected BW
 * RFC system infos, and two string-keyed lookups of tree nodes, one for systems and one for
 * folders.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using DrameVel.Cof.ConnectionService.SAPUILandscape;

namespace dramevel.ip.bi.pioneer.common.connectivity.SAPUILandscape
{
    public class CoSapUiLandscapeServiceCommonFields : SapUiLandscapeServiceCommonFieldsBase
    {
        public CoOpenTreeNode RootNode;
        public List<IBwRfcSystemInfo> AllSystemInfos = new List<IBwRfcSystemInfo>();
        public Dictionary<string, CoOpenTreeNode> OpenTreeNodesFlatSystem = new Dictionary<string, CoOpenTreeNode>();
        public Dictionary<string, CoOpenTreeNode> OpenTreeNodesFlatFolders = new Dictionary<string, CoOpenTreeNode>();
    }
}
