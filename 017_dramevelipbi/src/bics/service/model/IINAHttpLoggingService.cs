/*
 * Declares a logging service whose logRequest takes two strings and whose logResponse takes one.
 * SERVICE_TYPE registers it as INA_HTTP_LOGGING_SERVICE with the interface, its description
 * interface and INAHttpLoggingServiceDescription.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.service.model
{
    public interface IINAHttpLoggingService : IService
    {
        /// <summary>
        /// The Signature attribute keeps the Java generic type arguments, which the C# field type
        /// ServiceType does not carry.
        /// </summary>
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/service/model/IINAHttpLoggingServiceDescription;Lcom/sap/ip/bi/bics/service/model/IINAHttpLoggingService;>;")]
        public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("INA_HTTP_LOGGING_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IINAHttpLoggingService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IINAHttpLoggingServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(INAHttpLoggingServiceDescription).TypeHandle));

        void logRequest(string s1, string s2);

        void logResponse(string s);

        [HideFromJava]
        sealed class __Fields
        {
            static __Fields()
            {
                // Reading the interface field runs its static initializer first, so this copy
                // shares its ServiceType.
                SERVICE_TYPE = IINAHttpLoggingService.SERVICE_TYPE;
            }

            private __Fields()
            {
            }

            public static readonly ServiceType SERVICE_TYPE;
        }
    }
}
