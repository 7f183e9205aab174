/*
 * Declares a session-bound service that looks up provider node factories by a string key. The
 * result comes in four shapes: a map from OsNodeType to IOsProviderNodeFactory, one factory for a
 * single node type, a list for an array of node types, or the array of supported node types.
 * SERVICE_TYPE registers the service, and GROUP_NAME and TYPE_NAME are string constants; all three
 * are mirrored in the nested __Fields class.
 */
using System;
using System.Collections.Generic;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.objectservices.provider {
    [Implements(new string[] {"dramevel.ip.bi.base.application.service.IService"})]
    public interface IOsProviderNodeFactoryService : dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        [Signature("Lcom/sap/ip/bi/base/application/service/ServiceType<Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactoryServiceDescription;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactoryService;>;")]
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("BICS_PROVIDER_OBJECT_SERVICES_NODEFACTORY", ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsProviderNodeFactoryService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(IOsProviderNodeFactoryServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(dramevel.ip.bi.bics.objectservices.provider.impl.OsProviderNodeFactoryServiceDescription).TypeHandle));
        public const string GROUP_NAME = "IMPLEMENTATION";
        public const string TYPE_NAME = "BICS_PROVIDER_NODEFACTORY";
        // The Signature attribute records the map as OsNodeType keys to IOsProviderNodeFactory
        // values for the given key string.
        [Signature("(Ljava/lang/String;)Ljava/util/Map<Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactory;>;")]
        java.util.Map getProviderNodeFactory(string s);
        IOsProviderNodeFactory getProviderNodeFactory(string s, dramevel.ip.bi.bics.objectservices.generic.OsNodeType ont);
        // Takes an array of OsNodeType and returns a list of IOsProviderNodeFactory, as the
        // Signature attribute records.
        [Signature("(Ljava/lang/String;[Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;)Ljava/util/List<Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactory;>;")]
        java.util.List getProviderNodeFactoryList(string s, dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] ontarr);
        dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] getSupportedTypes(string s);
        [HideFromJava]
        public sealed class __Fields {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            public const string GROUP_NAME = "IMPLEMENTATION";
            public const string TYPE_NAME = "BICS_PROVIDER_NODEFACTORY";
            private __Fields() {
            }
            /// <summary>
            /// Copies SERVICE_TYPE when __Fields is first used; GROUP_NAME and TYPE_NAME need no
            /// copying because they are consts.
            /// </summary>
            static __Fields() {
                SERVICE_TYPE = IOsProviderNodeFactoryService.SERVICE_TYPE;
            }
        }
    }
}
