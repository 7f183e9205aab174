using DrameVel.Cof.Interfaces.Connection.Destination;
using System.Collections.Generic;

namespace DrameVel.Cof.ConnectionService.SAPUILandscape.Interfaces
{
    /// <summary>
    /// Loads the system landscape and builds the trees shown for system selection.
    /// </summary>
    public interface ISapUiLandscapeService
    {
        /// <summary>
        /// Returns every system entry without any folder structure.
        /// </summary>
        List<IDestination> GetAllSystemInfos();

        // Get the nodes as a mixture of Folders and Systems, make it easy to display them as a hierarchical tree.
        List<IDestinationNode> CreateOpenTreeNodesHierarchical();

        // Add the nodes that represent options beneath a system, together with the system they expose, i.e. this function will potentially return more nodes than it was given.
        void AddOpenTreeNodesForSystemsAndFolders(Dictionary<string, IDestinationNode> iAllNodes);

        // Only return nodes on iTreeNodes that correspond to SAP systems, not Folders, update all system nodes to expose all of the 
        // contained options in a tooltip on the node instead of showing those options as child nodes
        void CreateOpenTreeNodesForSystemsFlat(ref Dictionary<object, IDestinationNode> iTreeNodes);
    }
}
