/*
 * A consumer node that also reports whether it is the master system and lists its supported leaf
 * types. It creates child nodes by type and two strings, optionally with another consumer node,
 * and creates view folders.
 */
using dramevel.ip.bi.bics.objectservices.generic;
using dramevel.ip.bi.bics.objectservices.consumer.impl.nodes;
using java.util;

namespace dramevel.ip.bi.bics.objectservices.consumer
{
    public interface IOsConsumerNodeSystem : IOsConsumerNode
    {
        bool isMasterSystem();
        IOsConsumerNode createByName(OsNodeType ont, string s1, string s2);
        IOsConsumerNode createByName(OsNodeType ont, string s1, string s2, IOsConsumerNode iocn);
        OsNodeTypeLeaf[] getSupportedTypes();
        IOsConsumerNode createViewFolder(string s, OsNodeType ont);
        /// <summary>
        /// Takes a raw java.util Map, so the keys and values it expects are not fixed by the
        /// signature.
        /// </summary>
        IOsConsumerNode createViewFolder(Map m);
    }
}
