/*
 * Provider counterpart of IOsConsumerNodeSystem, limited to supported leaf types and view folder
 * creation.
 */
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.provider
{
    public interface IOsProviderNodeSystem : IOsProviderNode
    {
        OsNodeTypeLeaf[] getSupportedTypes();
        IOsProviderNode createViewFolder(string s, OsNodeType ont);
    }
}
