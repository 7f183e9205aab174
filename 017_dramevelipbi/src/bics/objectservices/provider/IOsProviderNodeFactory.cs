/*
 * Creates provider nodes for one connection type and node type, given a gateway, an untyped Object
 * and another provider node.
 */
using dramevel.ip.bi.bics.objectservices.generic;
using System;

namespace dramevel.ip.bi.bics.objectservices.provider
{
    public interface IOsProviderNodeFactory
    {
        string getSupportedConnectionType();
        OsNodeType getSupportedNodeType();
        IOsProviderNode createOsProviderNode(IOsProviderGateway iopg, Object o, IOsProviderNode iopn);        
    }
}
