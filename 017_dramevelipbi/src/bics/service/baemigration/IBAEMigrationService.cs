/*
 * Declares a session-bound system service with a single operation, convertToINAXML, which takes a
 * string and returns a string. SERVICE_TYPE registers the service under the name
 * BICS_BAE_MIGRATION_SERVICE, with the classes of the service interface, its description interface
 * and the description implementation.
 */
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.service.baemigration {
    [Implements(new string[] {"dramevel.ip.bi.base.application.service.ISystemService"})]
    public interface IBAEMigrationService : dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/service/baemigration/IBAEMigrationServiceDescription;Lcom/sap/ip/bi/bics/service/baemigration/IBAEMigrationService;>;")]
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_BAE_MIGRATION_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IBAEMigrationService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IBAEMigrationServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(BAEMigrationServiceDescription).TypeHandle));
        string convertToINAXML(string s);
        [HideFromJava]
        public sealed class __Fields {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields() {
            }
            /// <summary>
            /// Copies SERVICE_TYPE when __Fields is first used, so both fields refer to the single
            /// object that ServiceType.create returned.
            /// </summary>
            static __Fields() {
                SERVICE_TYPE = IBAEMigrationService.SERVICE_TYPE;
            }
        }
    }
}
