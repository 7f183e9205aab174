/*
 * Creates document upload and download services for a connected system, chosen by the system
 * info's SystemType. BOC systems get Sac services, which are given the system info as
 * ISacSystemInfo and the optional document info. BOE_SERVER systems get Boe services, wired to a
 * platform service that the constructor resolves once from a CoBoeSystemInfo. With null system
 * info, or any other system type, both factory methods return null.
 */
using dramevel.ip.bi.pioneer.common.connectivity.interfaces;
using dramevel.ip.bi.pioneer.common.connectivity.sytemInfos;
using dramevel.ip.bi.pioneer.common.Logging;
using dramevel.ip.bi.pioneer.core.boe;
using dramevel.ip.bi.pioneer.core.documents;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.controls.opendialogs.browsingModel
{
    public class BrowsingServiceProvider
    {
        private readonly ISystemInfo _systemInfo;
        private readonly CrDocumentInfo _documentInfo;
        private readonly CrBoePlatformServiceAbstract _platformService;

        public BrowsingServiceProvider(ISystemInfo systemInfo, CrDocumentInfo documentInfo = null)
        {
            if (systemInfo == null)
            {
                CoLogger.Write(
                    $"Initializing the browsing service factory without a valid {nameof(ISystemInfo)}.",
                    CoLogger.Severity.Warning);
                // Returning here leaves every field null, so both Create methods later return
                // null.
                return;
            }

            _systemInfo = systemInfo;
            _documentInfo = documentInfo;
            // Only BOE system info gets a platform service; for any other type it stays null.
            if (systemInfo is CoBoeSystemInfo boeSystemInfo)
            {
                _platformService = GetBoePlatformService(boeSystemInfo);
            }
        }

        public CrAbstractUploadDocumentService CreateUploadService()
        {
            CrAbstractUploadDocumentService service = null;
            if (_systemInfo?.SystemType == SystemType.BOC)
            {
                // If the system info does not implement ISacSystemInfo, the cast passes null.
                return new SacUploadDocumentService(_systemInfo as ISacSystemInfo, _documentInfo);
            }

            if (_systemInfo?.SystemType == SystemType.BOE_SERVER)
            {
                // The service is constructed without a platform service and gets it right after.
                // That value can be null if no session service could be found.
                service = new CrBoeUploadDocumentService();
                ((CrBoeUploadDocumentService)service).SetPlatformService(_platformService);
            }

            return service;
        }

        public CrAbstractDownloadDocumentService CreateDownloadService()
        {
            CrAbstractDownloadDocumentService service = null;

            if (_systemInfo?.SystemType == SystemType.BOC)
            {
                return new SacDownloadDocumentService(_systemInfo as ISacSystemInfo, _documentInfo);
            }

            if (_systemInfo?.SystemType == SystemType.BOE_SERVER)
            {
                // Same wiring as the upload case, with the same shared platform service instance.
                service = new CrBoeDownloadDocumentService();
                ((CrBoeDownloadDocumentService)service).SetPlatformService(_platformService);
            }

            return service;
        }

        internal static CrBoePlatformServiceAbstract GetBoePlatformService(
            CoBoeSystemInfo boeSystemInfo)
        {
            if (boeSystemInfo == null)
            {
                return null;
            }
            // First asks the current session's BOE handler to get or create a session service. If
            // the instance, the handler or the result is null, it falls back to CrBoeService. If
            // both yield null, so does the method.
            var session = CrSession.Instance?.BoeHandler?.GetOrAddSessionService(boeSystemInfo)
                          ?? CrBoeService.Instance?.GetSessionService(boeSystemInfo);
            return session?.GetPlatformService();
        }
    }
}
