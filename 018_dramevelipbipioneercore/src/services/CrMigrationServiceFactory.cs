/*
 * Builds the engine's migration service for a system alias, for the two migration classes below.
 * Each class supplies its own engine application. The factory asks the service type for a
 * description bound to that application, sets the alias on it, and creates the service with that
 * application as both service management and session owner.
 */
using dramevel.ip.bi.@base.application;
using dramevel.ip.bi.@base.application.service;
using dramevel.ip.bi.@base.service.session;
using dramevel.ip.bi.bics.service.baemigration;
using dramevel.ip.bi.pioneer.core.main;

namespace dramevel.ip.bi.pioneer.core.services
{
    /// <summary>
    /// Creates the engine's service that converts the view of a data provider into the view of
    /// an INA system.
    /// </summary>
    internal static class CrMigrationServiceFactory
    {
        internal static IBAEMigrationService Create(IApplicationBase bicsApplication, string systemAlias)
        {
            if (bicsApplication == null)
            {
                // With no application, such as when the session has no active one, callers get
                // null instead of a service.
                return null;
            }

            var description = (IBAEMigrationServiceDescription)IBAEMigrationService.SERVICE_TYPE.createServiceDescription(bicsApplication);
            description.setSystemAlias(systemAlias);
            // The same application object is cast to both service management and session-bound
            // object, so it has to implement both interfaces.
            return (IBAEMigrationService)((IServiceDescription)description).createService(
                (IServiceManagement)bicsApplication, (ISessionBoundObject)bicsApplication);
        }
    }

    public partial class CrBicsBaeInaMigration
    {
        private IBAEMigrationService getMigrationService(string systemAlias)
        {
            return CrMigrationServiceFactory.Create(mApplication.BicsApplication, systemAlias);
        }
    }

    public partial class CrAnalysisViewMigration
    {
        private IBAEMigrationService getMigrationService(string systemAlias)
        {
            // The active application is looked up on each call, so the service is built for
            // whichever application is active at that moment.
            return CrMigrationServiceFactory.Create(CrSession.Instance.ActiveApplication?.BicsApplication, systemAlias);
        }
    }
}
