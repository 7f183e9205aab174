/*
 * BICS-specific browsing contract: it adds dirty tracking, the owning application, leaf-selection
 * comparison, role removal, and per-query service-name and CDS view lookups to the general
 * browsing model.
 */
using System.Collections.Generic;
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.pioneer.common.connectivity;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces
{

    /// <summary>
    /// IBrowsingModelInfo is inherited both directly and through IBrowsingModel; listing it twice
    /// adds no members.
    /// </summary>
    public interface IBicsObjectsBrowsingModel : IBrowsingModel, IBrowsingModelInfo
    {
        bool IsDirty { get; set; }
        IApplicationBase BicsApplication { get; set; }
        bool SameLeafSelection(OsNodeTypeLeaf[] selection1, OsNodeTypeLeaf[] selection2);
        bool RemoveFromRole(CoOpenTreeNode node);

        bool HasTopLevelNodes { get; }
        IList<string> GetServicesNames(string queryName);
        string GetCdsViewName(string queryName);
    }
}
