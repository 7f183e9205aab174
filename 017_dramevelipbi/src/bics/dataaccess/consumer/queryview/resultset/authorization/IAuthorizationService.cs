/*
 * Declares a system service registered as QUERY_VIEW_RESULT_SET_AUTHORIZATION that answers a
 * yes-or-no authorization question for a byte array. Its ServiceType is built from the interface,
 * its description interface and the description class in the impl namespace.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.queryview.resultset.authorization
{
    public interface IAuthorizationService : dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("QUERY_VIEW_RESULT_SET_AUTHORIZATION", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IAuthorizationService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IAuthorizationServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.AuthorizationServiceDescription).TypeHandle));
        /// <summary>
        /// The interface fixes no format for the byte array; the answer is a plain bool.
        /// </summary>
        bool isAuthorized(byte[] barr);

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields() { }
            static __Fields()
            {
                SERVICE_TYPE = IAuthorizationService.SERVICE_TYPE;
            }
        }
    }
}
