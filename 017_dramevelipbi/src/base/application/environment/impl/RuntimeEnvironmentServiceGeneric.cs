/*
 * Supplies a runtime environment that stores nothing and whose constructor does no work, where
 * every service accessor returns null. Because each getter is virtual, a subclass can override
 * only the services it really provides, while any getter it leaves alone still yields null, so
 * code given this environment has to check each result before using it.
 */
using System;

namespace dramevel.ip.bi.@base.application.environment.impl {
    public class RuntimeEnvironmentServiceGeneric : java.lang.Object, dramevel.ip.bi.@base.application.environment.IRuntimeEnvironmentService {

        public RuntimeEnvironmentServiceGeneric() {
        }

        public virtual dramevel.ip.bi.@base.service.cache.ICache getCachingService() {
            return null;
        }

        public virtual dramevel.ip.bi.@base.service.connection.IConnectionPoolFactory getConnectionPoolFactory() {
            return null;
        }

        public virtual dramevel.ip.bi.@base.service.localization.ILocalization getLocalizationService() {
            return null;
        }

        public virtual dramevel.ip.bi.@base.service.logging.ILogging getLoggingService() {
            return null;
        }

        public virtual dramevel.ip.bi.@base.application.IApplication getApplication() {
            return null;
        }

        public virtual dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return null;
        }

        public virtual dramevel.ip.bi.@base.application.message.IMessageManager getMessageManager() {
            return null;
        }

        public virtual dramevel.ip.bi.@base.application.environment.IPropertiesAccess getProperties() {
            return null;
        }

        public virtual dramevel.ip.bi.@base.application.service.IServiceDescription getServiceDescription() {
            return null;
        }

        /// <summary>
        /// The service type is null as well rather than a default value, so a switch or comparison
        /// on it must allow for null.
        /// </summary>
        public virtual dramevel.ip.bi.@base.application.service.ServiceType getServiceType() {
            return null;
        }
    }
}
