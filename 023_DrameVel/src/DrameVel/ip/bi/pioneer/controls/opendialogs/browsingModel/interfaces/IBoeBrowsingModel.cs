/*
 * Contract for browsing BOE repositories: finding object ids by name, extension and folder path,
 * resolving server locations, checking formats, updating info objects and saving the data-source
 * ids.
 */
using dramevel.ip.bi.pioneer.common.connectivity;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.controls.opendialogs.boeControls;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces
{
    /// <summary>
    /// Extends only IBrowsingModelInfo, not IBrowsingModel.
    /// </summary>
    public interface IBoeBrowsingModel : IBrowsingModelInfo
    {
        HierarchicalNodeHelper HierarchicalNodeHelper { get; }
        bool IsNewBoeFormatRequested();
        bool IsInfoObjectNewAoFormat(string documentId);
        void UpdateObject(string infoObjectId, string description, string clientVersion);

        string GetServerLocation(string objectId);

        void SaveBoeIdsOfDataSources();
        string GetObjectId(string objectName, string extension, List<CoOpenTreeNode> objectPath);
    }
}
