/*
 * Keeps a registry of provider node factories, grouped first by connection type and then by node
 * type, built from every subtype that the shared object factory lists under the provider node
 * factory category. setupService must run first, because it creates the empty outer map.
 * initialization then fetches the object factory, registers this service for change notices and
 * fills the map. notifyChange refills it whenever the object factory reports a change, and destroy
 * deregisters. Every lookup goes through getProviderNodeFactory(string), which hands out a
 * read-only view of one connection type's map, or null when that type is unknown.
 */
using System;
using IKVM.Attributes;
using dramevel.ip.bi.bics.objectservices.generic;

namespace dramevel.ip.bi.bics.objectservices.provider.impl
{
    [Implements(new string[] { "dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactoryService", "dramevel.ip.bi.base.service.objectfactory.IChangeListener" })]
    [Signature("Lcom/sap/ip/bi/base/application/service/base/BaseService<Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactoryService;>;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactoryService;Lcom/sap/ip/bi/base/service/objectfactory/IChangeListener;")]
    public class OsProviderNodeFactoryService : dramevel.ip.bi.@base.application.service.@base.BaseService, dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactoryService, dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject, dramevel.ip.bi.@base.service.objectfactory.IChangeListener
    {
        [Signature("Ljava/util/HashMap<Ljava/lang/String;Ljava/util/HashMap<Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactory;>;>;")]
        private java.util.HashMap providersByConnectionType;
        private dramevel.ip.bi.@base.service.objectfactory.IObjectFactory objectFactory;

        [LineNumberTable(new byte[] { 159, 187, 139, 118, 145, 121, 148, 137, 116, 103, 103, 176, 105, 236, 50, 235, 81 })]
        private void _initialization()
        {
            // Clearing first means a rebuild drops factories whose subtypes are gone, rather than
            // keeping stale entries beside the new ones.
            providersByConnectionType.clear();
            string[] subtypes = objectFactory.getSubtypes("IMPLEMENTATION", "BICS_PROVIDER_NODEFACTORY");
            {
                string[] array = subtypes;
                int length = array.Length;
                for (int index = 0; index < length; index++)
                {
                    string subtype = array[index];
                    // Every rebuild creates a fresh factory instance for each subtype, so
                    // instances handed out earlier are not the ones in the new map.
                    string className = objectFactory.getClassName("IMPLEMENTATION", "BICS_PROVIDER_NODEFACTORY", subtype);
                    dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory factory = (dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory) objectFactory.instantiateObject(className);
                    string connectionType = factory.getSupportedConnectionType();
                    // Inner maps are created lazily, one per connection type, the first time a
                    // factory reports that type.
                    java.util.HashMap factoriesByNodeType = (java.util.HashMap) providersByConnectionType.get((object) connectionType);
                    if (factoriesByNodeType == null)
                    {
                        factoriesByNodeType = new java.util.HashMap();
                        providersByConnectionType.put((object) connectionType, (object) factoriesByNodeType);
                    }
                    dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType = factory.getSupportedNodeType();
                    // HashMap.put replaces, so when two subtypes report the same connection and
                    // node type, the one later in the subtypes array wins.
                    factoriesByNodeType.put((object) nodeType, (object) factory);
                }
            }
        }

        [LineNumberTable(new byte[] { 63, 114, 102, 135 })]
        [Signature("(Ljava/lang/String;)Ljava/util/Map<Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactory;>;")]
        public virtual java.util.Map getProviderNodeFactory(string connectionType)
        {
            // An unknown connection type returns null, not an empty map, so the callers below
            // check for null. The view wraps the current inner map, and a rebuild creates new
            // inner maps, so a view obtained earlier keeps showing the older factories.
            java.util.Map factories = (java.util.Map) providersByConnectionType.get((object) connectionType);
            if (factories != null)
            {
                factories = java.util.Collections.unmodifiableMap(factories);
            }
            return factories;
        }

        [LineNumberTable(24)]
        public OsProviderNodeFactoryService()
        {
        }

        [LineNumberTable(new byte[] { 159, 174, 107, 107 })]
        [Signature("(Lcom/sap/ip/bi/base/application/service/IServiceDescription<*>;Lcom/sap/ip/bi/base/application/service/IServiceManagement;Lcom/sap/ip/bi/base/application/IApplicationBase;Lcom/sap/ip/bi/base/application/service/IServiceResourceDescription;)V")]
        public override void setupService(dramevel.ip.bi.@base.application.service.IServiceDescription serviceDescription, dramevel.ip.bi.@base.application.service.IServiceManagement serviceManagement, dramevel.ip.bi.@base.application.IApplicationBase application, dramevel.ip.bi.@base.application.service.IServiceResourceDescription systemDescription)
        {
            base.setupService(serviceDescription, serviceManagement, application, systemDescription);
            // Until initialization fills this map, every lookup finds nothing: null, an empty list
            // or an empty array.
            providersByConnectionType = new java.util.HashMap();
        }

        [LineNumberTable(new byte[] { 159, 180, 107, 108, 102 })]
        public override void initialization()
        {
            // objectFactory has to be set before _initialization, because that method reads
            // subtypes and class names from it.
            objectFactory = dramevel.ip.bi.@base.service.objectfactory.ObjectFactoryService.getInstance();
            ((dramevel.ip.bi.@base.service.objectfactory.IObjectFactory) objectFactory).registerChangeListener((dramevel.ip.bi.@base.service.objectfactory.IChangeListener) this);
            _initialization();
        }

        public override bool isApplicable()
        {
            return true;
        }

        public override bool isShareable()
        {
            return true;
        }

        [LineNumberTable(new byte[] { 29, 102, 108 })]
        public override void destroy()
        {
            // Deregistering stops later object factory changes from reaching notifyChange on this
            // destroyed service.
            base.destroy();
            ((dramevel.ip.bi.@base.service.objectfactory.IObjectFactory) objectFactory).unregisterChangeListener((dramevel.ip.bi.@base.service.objectfactory.IChangeListener) this);
        }

        [LineNumberTable(new byte[] { 35, 102 })]
        public virtual void notifyChange()
        {
            // Any change rebuilds the whole map instead of updating single entries.
            _initialization();
        }

        [LineNumberTable(new byte[] { 40, 98, 104, 102, 141 })]
        public virtual dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory getProviderNodeFactory(string connectionType, dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType)
        {
            // Stays null both for an unknown connection type and for a node type that has no
            // factory under a known one.
            dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory factory = (dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory) null;
            java.util.Map factories = getProviderNodeFactory((string) connectionType);
            if (factories != null)
            {
                factory = (dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory) factories.get((object) nodeType);
            }
            return factory;
        }

        [LineNumberTable(new byte[] { 50, 102, 104, 115, 111, 103, 233, 61, 235, 70 })]
        [Signature("(Ljava/lang/String;[Lcom/sap/ip/bi/bics/objectservices/generic/OsNodeType;)Ljava/util/List<Lcom/sap/ip/bi/bics/objectservices/provider/IOsProviderNodeFactory;>;")]
        public virtual java.util.List getProviderNodeFactoryList(string connectionType, dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] nodeTypes)
        {
            // The result follows the order of nodeTypes and skips node types with no factory,
            // while repeats are kept. For example, [A, B, A] with a factory only for A gives [fA,
            // fA].
            java.util.LinkedList result = new java.util.LinkedList();
            java.util.Map factories = getProviderNodeFactory((string) connectionType);
            if (factories == null)
            {
                return (java.util.List) result;
            }
            {
                dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] array = nodeTypes;
                int length = array.Length;
                for (int index = 0; index < length; index++)
                {
                    dramevel.ip.bi.bics.objectservices.generic.OsNodeType nodeType = array[index];
                    // An unknown connection type has already returned an empty list above.
                    dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory factory = (dramevel.ip.bi.bics.objectservices.provider.IOsProviderNodeFactory) factories.get((object) nodeType);
                    if (factory != null)
                    {
                        result.add((object) factory);
                    }
                }
            }
            return (java.util.List) result;
        }

        [LineNumberTable(new byte[] { 72, 104, 119 })]
        public virtual dramevel.ip.bi.bics.objectservices.generic.OsNodeType[] getSupportedTypes(string connectionType)
        {
            java.util.Map factories = getProviderNodeFactory((string) connectionType);
            // An unknown connection type yields an empty array.
            if (factories == null)
            {
                return new dramevel.ip.bi.bics.objectservices.generic.OsNodeType[0];
            }
            // The array order follows HashMap key iteration, not the order in which the factories
            // were registered.
            return (dramevel.ip.bi.bics.objectservices.generic.OsNodeType[]) (object[]) factories.keySet().toArray((object[]) new dramevel.ip.bi.bics.objectservices.generic.OsNodeType[0]);
        }

        [HideFromJava]
        dramevel.ip.bi.@base.application.IApplication dramevel.ip.bi.@base.application.service.IService.getApplication()
        {
            // Explicit interface member that only forwards to the base service.
            return base.getApplication();
        }
    }
}
