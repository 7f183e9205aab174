/*
 * Decides from a server's system info whether that server supports document caching.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    public interface ICrDocumentCachingServerCapabilityCheck
    {
        bool IsDocumentCachingSupportedByServer(ISystemInfo systemInfo);
    }
}
