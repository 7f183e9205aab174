/*
 * Declares a master data customer exit that is also a session-bound service, registered as
 * BICS_MD_EXTENSION. It receives a collection through prepareForExtensionAccess and returns an
 * IInfoObjectExtension for a single IInfoObject.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata
{
    public interface IMasterDataExit : dramevel.ip.bi.@base.application.customerexits.IExitBase, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_MD_EXTENSION", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IMasterDataExit).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IMasterDataExitServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(MasterDataExitServiceDescription).TypeHandle));
        /// <summary>
        /// Receives a whole java.util.Collection at once, whereas getInfoObjectExtensions works on
        /// one IInfoObject at a time.
        /// </summary>
        void prepareForExtensionAccess(global::java.util.Collection c);
        dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IInfoObjectExtension getInfoObjectExtensions(dramevel.ip.bi.bics.dataaccess.consumer.selector.IInfoObject iio);

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields() { }
            static __Fields()
            {
                // Copies the reference from the interface field, so both names denote one
                // ServiceType.
                SERVICE_TYPE = IMasterDataExit.SERVICE_TYPE;
            }
        }
    }
}
