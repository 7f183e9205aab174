/*
 * Declares a provider-side blended query view: one query view drawing on several blending sources,
 * one of which is the primary source. It is at once a provider query view, a selector, a system
 * service, an object and a provider capability. Its result set is typed as
 * IProviderResultSetBlended, and a preserve-members flag can be set and read.
 */
using System.Collections.Generic;

namespace dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending
{
    public interface IProviderBlendedQueryView : dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQueryView, dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderSelector, dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.application.@base.IObject, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
    {
        /// <summary>
        /// Registered as BICS_PROVIDER_BLENDED_QUERY_VIEW. The field is named
        /// SERVICE_TYPE_BLENDED_QUERY_VIEW, not SERVICE_TYPE, so code must refer to it by this
        /// name; __Fields copies the same reference.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_BLENDED_QUERY_VIEW = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PROVIDER_BLENDED_QUERY_VIEW", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderBlendedQueryView).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IProviderBlendedQueryViewServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.ProviderBlendedQueryViewServiceDescription).TypeHandle));
        dramevel.ip.bi.bics.dataaccess.provider.queryview.optional.blending.IProviderQvBlendingSource getPrimarySource();
        /// <summary>
        /// getSources returns an untyped java.util.List, while getPrimarySource returns one
        /// IProviderQvBlendingSource directly.
        /// </summary>
        global::java.util.List getSources();
        /// <summary>
        /// The setter and isPreserveMembers read and write the same flag.
        /// </summary>
        void setPreserveMembers(bool b);
        bool isPreserveMembers();
        global::java.util.List getCharacteristics();
        dramevel.ip.bi.bics.dataaccess.provider.queryview.resultset.IProviderResultSetBlended getResultSet();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE_BLENDED_QUERY_VIEW;
            private __Fields() { }
            static __Fields()
            {
                SERVICE_TYPE_BLENDED_QUERY_VIEW = IProviderBlendedQueryView.SERVICE_TYPE_BLENDED_QUERY_VIEW;
            }
        }
    }
}
