/*
 * Builds a node ID from ID, key, text, description and a placeholder flag, and reports whether
 * node IDs can be inferred.
 */
namespace dramevel.ip.bi.bics.poly.api.capabilities.connectionType
{
    public   interface IPolyCapabilitiesStaticNodeId
    {
        string newNodeId(string argId, string argKey, string argText, string argDesc, bool isPlaceHolderMember);
        bool isNodeIdInferrable ();
    }
}
