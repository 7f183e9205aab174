/*
 * Decides whether the server behind a system info can serve cached documents. It looks up the live
 * connection for the system's alias in the session's connection manager and asks that connection.
 * A null system info, any type other than the two handled ones, or a missing or differently typed
 * connection yields false.
 */
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.core.Connections.Http;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    /// <summary>
    /// Checks if document caching is supported by server side.
    /// </summary>
    public class CrDocumentCachingServerCapabilityCheck : ICrDocumentCachingServerCapabilityCheck
    {
        /// <summary>
        /// Checks if document caching is supported by server side.
        /// </summary>
        /// <param name="systemInfo">Is the system the document is opened for.</param>
        /// <returns>TRUE whether document caching is supported.</returns>
        public bool IsDocumentCachingSupportedByServer(ISystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return false;
            }

            // Tested first, so a value that is both an IBwSystemInfo and a CoBoeSystemInfo takes
            // the BW path.
            if (systemInfo is IBwSystemInfo asBwSystemInfo)
            {
                return IsDocumentCachingSupportedByBw(asBwSystemInfo);
            }

            if (systemInfo is CoBoeSystemInfo asBoeSystemInfo)
            {
                return IsDocumentCachingSupportedByBoe(asBoeSystemInfo);
            }

            return false;
        }

        private bool IsDocumentCachingSupportedByBw(IBwSystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return false;
            }

            // The cast yields null when no connection exists for the alias or when the connection
            // is not a CrBwConnection, and that counts as no support.
            var asBwConnection = CrSession.Instance.ConnectionManager.GetConnection(systemInfo.Alias) as Connections.BusinessWarehouse.CrBwConnection;
            if (asBwConnection == null)
            {
                return false;
            }

            return asBwConnection.SupportsDocumentCaching;
        }


        private bool IsDocumentCachingSupportedByBoe(CoBoeSystemInfo systemInfo)
        {
            if (systemInfo == null)
            {
                return false;
            }

            // Same lookup as the BW path, but the answer comes from the BOE connection's
            // IsDocumentCachingEnabled flag.
            var asBoeConnection = CrSession.Instance.ConnectionManager.GetConnection(systemInfo.Alias) as CrBoeConnection;
            if (asBoeConnection == null)
            {
                return false;
            }

            return asBoeConnection.IsDocumentCachingEnabled;
        }
    }
}
