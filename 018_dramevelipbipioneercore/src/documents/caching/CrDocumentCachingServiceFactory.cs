/*
 * Chooses which caching service a document gets. A null system info, an empty cache id, caching
 * switched off in DocumentConfiguration, or missing server support each yield the do-nothing
 * CrNoDocumentCachingService. Otherwise the system info's type picks a TLogo or BIP service, and
 * each is given a DataProtectionService.
 */
using DrameVel.Cof.Core.Utilities;
using dramevel.ip.bi.pioneer.common.connectivity;
using dramevel.ip.bi.pioneer.common.Configuration;
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;

namespace dramevel.ip.bi.pioneer.core.documents.caching
{
    public class CrDocumentCachingServiceFactory
    {
        /// <summary>
        /// Must be non-null before CreateDocumentCachingService reaches the server check, or that
        /// call throws a NullReferenceException.
        /// </summary>
        public ICrDocumentCachingServerCapabilityCheck DocumentCachingServerCapabilityCheck { get; set; }

        /// <summary>
        /// Creates the factory with the check for server side document caching support.
        /// </summary>
        public CrDocumentCachingServiceFactory(ICrDocumentCachingServerCapabilityCheck iDocumentCachingServerCapabilityCheck)
        {
            DocumentCachingServerCapabilityCheck = iDocumentCachingServerCapabilityCheck;
        }

        public ICrDocumentCachingService CreateDocumentCachingService(ISystemInfo systemInfo, string cacheId)
        {
            if (systemInfo == null)
            {
                return new CrNoDocumentCachingService();
            }

            if (string.IsNullOrEmpty(cacheId))
            {
                return new CrNoDocumentCachingService();
            }

            // Local configuration is checked before the server check, so no connection lookup
            // happens when caching is off.
            if (!(new DocumentConfiguration()).IsCachingDocuments.Value)
            {
                return new CrNoDocumentCachingService();
            }           

            if (!DocumentCachingServerCapabilityCheck.IsDocumentCachingSupportedByServer(systemInfo))
            {
                return new CrNoDocumentCachingService();
            }

            // === 1. ATTEMPT TO RETURN A DOCUMENT CACHING SERVICE FOR TLOGO DOCUMENTS
            if (systemInfo is IBwRfcSystemInfo)
            {
                // The TLogo folder is named by SystemId, while the BIP service below uses
                // RuntimeId. IBwRfcSystemInfo is tested first, so a value matching both types gets
                // this service.
                return new CrTLogoDocumentCachingService(systemInfo.SystemId, cacheId)
                {
                    DataProtectionService = new DataProtectionService()
                };
            }

            // === 2. ATTEMPT TO RETURN A DOCUMENT CACHING SERVICE FOR BIP DOCUMENTS
            if (systemInfo is CoBoeSystemInfo)
            {
                return new CrBipDocumentCachingService(systemInfo.RuntimeId, cacheId)
                {
                    DataProtectionService = new DataProtectionService()
                };
            }

            // Reached by supported system infos of any other type.
            return new CrNoDocumentCachingService();
        }
    }
}
