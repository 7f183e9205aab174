/*
 * Declares a system service whose only declared member creates a design-time query from a string.
 * SERVICE_TYPE registers the key BICS_PROVIDER_DESIGN_TIME_SERVICE together with the interface,
 * its description interface and the description class in the impl namespace.
 */
using System.Runtime.CompilerServices;
using dramevel.ip.bi.@base.application.service;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.dataaccess.provider.designtime
{
    public interface IProviderDesignTimeService : ISystemService
    {
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDesignTimeServiceDescription;Lcom/sap/ip/bi/bics/dataaccess/provider/designtime/IProviderDesignTimeService;>;")]
        public static readonly ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PROVIDER_DESIGN_TIME_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderDesignTimeService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderDesignTimeServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.ProviderDesignTimeServiceDescription).TypeHandle));

        /// <summary>
        /// The new modifier hides a createDesignTimeQuery of the same name from a base interface.
        /// </summary>
        new IProviderDtQuery createDesignTimeQuery(string s);

        [HideFromJava]
        sealed class __Fields
        {
            static __Fields()
            {
                // Reading the interface field runs its static initializer first, so the copy
                // refers to the same ServiceType.
                SERVICE_TYPE = IProviderDesignTimeService.SERVICE_TYPE;
            }

            private __Fields()
            {
            }

            public static readonly ServiceType SERVICE_TYPE;
        }
    }
}
