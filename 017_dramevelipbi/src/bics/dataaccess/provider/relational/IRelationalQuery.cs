/*
 * Declares a relational source as a system service registered as BICS_PROVIDER_RELATIONAL_SOURCE.
 * It gives access to its fields as a java.util.Collection, to its relational result set, and to
 * its info provider as an IObject.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational
{
    public interface IRelationalQuery : dramevel.ip.bi.@base.application.service.ISystemService, dramevel.ip.bi.@base.application.service.IServiceBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        /// <summary>
        /// The description implementation comes from impl.rel2queryview, unlike the other services
        /// in this document, which take it from impl or their own namespace.
        /// </summary>
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PROVIDER_RELATIONAL_SOURCE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRelationalQuery).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IRelationalServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(impl.rel2queryview.RelServiceDescription).TypeHandle));
        global::java.util.Collection getFields();
        /// <summary>
        /// Returns the IResultSet of this relational package, not a query view result set.
        /// </summary>
        dramevel.ip.bi.bics.dataaccess.provider.relational.IResultSet getResultSet();
        dramevel.ip.bi.@base.application.@base.IObject getInfoProvider();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields() { }
            static __Fields()
            {
                SERVICE_TYPE = IRelationalQuery.SERVICE_TYPE;
            }
        }
    }
}
