using System.Collections.Generic;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.core.documents;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel.interfaces
{
    /// <summary>
    /// Browsing model for the SAC platform, which looks objects up by path rather than by id.
    /// </summary>
    public interface ISacBrowsingModel: IBrowsingModel, IBrowsingModelInfo
    {
        /// <summary>
        /// Get model node id for an object based on its path.
        /// </summary>
        /// <param name="objectName"></param>
        /// <param name="objectPath"></param>
        /// <param name="objectId">Model node id of the object</param>
        /// <returns></returns>
        bool TryFindObjectAndGetId(string objectName, List<CoOpenTreeNode> objectPath, out string objectId);
        /// <summary>
        /// Inserts a node for the given document under its parent, for example right after a save.
        /// </summary>
        void AddNodeToParent(CrDocumentInfo documentInfo);

    }
}
