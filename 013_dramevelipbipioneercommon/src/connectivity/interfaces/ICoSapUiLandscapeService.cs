/*
 * Builds open-tree nodes for the SAP UI landscape. It lists RFC system infos, returns a
 * hierarchical node list, adds system and folder nodes into a caller's dictionary, and fills a
 * flat dictionary passed by ref.
 */
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;


namespace dramevel.ip.bi.pioneer.common.connectivity.interfaces
{
    #region ICoSapUiLandscapeService

    /// <summary>
    /// Summary description for ICoSapUiLandscapeService.
    /// </summary>
    public interface ICoSapUiLandscapeService
    {
        List<IBwRfcSystemInfo> GetAllSystemInfos();
        List<CoOpenTreeNode> CreateOpenTreeNodesHierarchical();
        void AddOpenTreeNodesForSystemsAndFolders(Dictionary<string, CoOpenTreeNode> iAllNodes);
        void CreateOpenTreeNodesForSystemsFlat(ref Dictionary<object, CoOpenTreeNode> iTreeNodes);
    }

    #endregion
}
