/*
 * Implements a master-data exit that hands out one SimpleInfoObjectExtension per info object,
 * creating each on first request and caching it in a map until destroy. It reports itself as
 * shareable, ignores the initialization and prepare calls, and returns null from all the
 * environment accessors.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.samples.simple {
    using dramevel.ip.bi.bics.dataaccess.consumer.selector;
    using dramevel.ip.bi.@base.application;
    using dramevel.ip.bi.@base.application.customerexits;
    using dramevel.ip.bi.@base.application.environment;
    using dramevel.ip.bi.@base.application.message;
    using dramevel.ip.bi.@base.application.service;
    using dramevel.ip.bi.@base.service.session;
    using ikvm.@internal;
    using ikvm.runtime;
    using IKVM.Attributes;
    using IKVM.Runtime;
    [Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.consumer.customerexits.masterdata.IMasterDataExit"})]
    public class SimpleMasterDataExit : java.lang.Object, IMasterDataExit {
        [LineNumberTable((ushort)22)]
        public SimpleMasterDataExit() {
        }
        [Signature("(Lcom/sap/ip/bi/base/application/customerexits/IExitEnvironmentServices;Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)V")]
        public virtual void initialization(IExitEnvironmentServices services, java.util.Map properties) {
        }
        public virtual bool isShareable() {
            return true;
        }
        public virtual IInfoObjectExtension getInfoObjectExtensions(IInfoObject infoObject) {
            // The map is created lazily, so a call made after destroy has set it to null starts
            // again with an empty map.
            if (infoObjectExtensions == null) {
                infoObjectExtensions = new java.util.HashMap();
            }
            // Lookup uses the HashMap's equals and hashCode of the info object, so equal info
            // objects share one extension and repeated calls return the same instance.
            var extension = (IInfoObjectExtension)infoObjectExtensions.get(infoObject);
            if (extension == null) {
                extension = new SimpleInfoObjectExtension(infoObject);
                infoObjectExtensions.put(infoObject, extension);
            }
            return extension;
        }
        [LineNumberTable(new byte[] {15, 107, 139, 103})]
        public virtual void destroy() {
            // Clearing and then nulling drops every cached extension, so a later
            // getInfoObjectExtensions call builds new instances instead of returning the old ones.
            if (infoObjectExtensions != null) {
                infoObjectExtensions.clear();
            }
            infoObjectExtensions = null;
        }
        public virtual void prepareForExtensionAccess(java.util.Collection infoObjects) {
        }
        public virtual IApplication getApplication() {
            return null;
        }
        public virtual ISessionAnchor getSessionAnchor() {
            return null;
        }
        public virtual IMessageManager getMessageManager() {
            return null;
        }
        public virtual IPropertiesAccess getProperties() {
            return null;
        }
        public virtual IServiceDescription getServiceDescription() {
            return null;
        }
        public virtual ServiceType getServiceType() {
            return null;
        }
        private java.util.Map infoObjectExtensions;
    }
}
