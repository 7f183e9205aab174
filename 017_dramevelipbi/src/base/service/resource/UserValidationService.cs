/*
 * Abstract base for the user validation service that also keeps one process-wide instance in a
 * static ServiceSingleton keyed by the IUserValidationService class. Subclasses implement the
 * authentication checks against a session anchor, while the static members only forward to that
 * holder and cast its result back to the interface.
 */
using System;
using dramevel.ip.bi.@base.service.impl;

namespace dramevel.ip.bi.@base.service.resource {
    public abstract class UserValidationService : java.lang.Object, dramevel.ip.bi.@base.service.resource.IUserValidationService {
        /// <summary>
        /// Created in the static constructor, so it exists before any static method here runs.
        /// </summary>
        private static ServiceSingleton SINGLETON;

        public abstract void serviceShutdown();

        public abstract bool checkAuthentication(string userName, string password, object sessionAnchor);

        public abstract bool isAuthenticated(object sessionAnchor);

        static UserValidationService() {
            SINGLETON = new dramevel.ip.bi.@base.service.impl.ServiceSingleton(ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.@base.service.resource.IUserValidationService).TypeHandle));
        }

        protected internal UserValidationService() {
        }

        protected internal static void setInstance(dramevel.ip.bi.@base.service.resource.IUserValidationService instance) {
            SINGLETON.setInstance(instance);
        }

        /// <summary>
        /// The holder's result is cast to IUserValidationService, so whatever it returns must
        /// implement that interface or the cast throws.
        /// </summary>
        protected internal static dramevel.ip.bi.@base.service.resource.IUserValidationService setInstanceIfNotSet(dramevel.ip.bi.@base.service.resource.IUserValidationService instance) {
            return (dramevel.ip.bi.@base.service.resource.IUserValidationService)SINGLETON.setInstanceIfNotSet(instance);
        }

        public static dramevel.ip.bi.@base.service.resource.IUserValidationService getInstance() {
            return (dramevel.ip.bi.@base.service.resource.IUserValidationService)SINGLETON.getInstance();
        }

        public static void release() {
            SINGLETON.release();
        }

        public static dramevel.ip.bi.@base.service.resource.IUserValidationService grantInstance(dramevel.ip.bi.@base.service.impl.ServiceSingleton.Factory factory) {
            return (dramevel.ip.bi.@base.service.resource.IUserValidationService)SINGLETON.grantInstance(factory);
        }
    }
}
