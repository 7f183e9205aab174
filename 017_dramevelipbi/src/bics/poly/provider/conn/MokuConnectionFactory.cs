/*
 * Single-instance registry that maps connection-type strings to connection factories, which it
 * discovers through the object factory service. It routes connection, resource, capability and
 * test-feature requests to the factory registered for the requested type. The map is filled once,
 * while the sole instance is built in the static constructor, and the methods afterwards only read
 * it. The connection and resource methods return null for an unregistered type. values and valueOf
 * give enum-style access to the one constant.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.provider.conn
{
    using java.lang;
    using dramevel.ip.bi.bics.poly.api.connection;

    using dramevel.ip.bi.bics.poly.api.connection.resource;

    using dramevel.ip.bi.bics.poly.api.factory;

    using dramevel.ip.bi.bics.poly.api.service;

    using dramevel.ip.bi.bics.poly.api.types;

    using dramevel.ip.bi.bics.poly.provider.feat.logging;

    using dramevel.ip.bi.@base.service.objectfactory;

    using dramevel.ip.bi.@base.service.session;

    using java.util;
    using java;

    public sealed class MokuConnectionFactory : Enum
    {
        internal static MokuConnectionFactory instance;

        private static MokuConnectionFactory[] enumValues;

        public static MokuConnectionFactory INSTANCE
        {
            get { return instance; }
        }

        /// <summary>
        /// Creating the instance runs the discovery in the private constructor, and that instance
        /// is then stored as the only entry returned by values.
        /// </summary>
        static MokuConnectionFactory()
        {
            instance = new MokuConnectionFactory("INSTANCE", 0);
            enumValues = new MokuConnectionFactory[] { INSTANCE };
        }

        /// <summary>
        /// Keyed by the string each factory reports from getConnectionType; a later factory with
        /// the same type replaces an earlier one because put overwrites.
        /// </summary>
        internal Map factories;

        private MokuConnectionFactory(string name, int ordinal) 
            : base(name, ordinal)
        {
            this.factories = new HashMap();
            IObjectFactory objectFactory = ObjectFactoryService.getInstance();
            // When there is no object factory service, or it lists no subtypes, the map stays
            // empty and every lookup misses.
            if (objectFactory != null)
            {
                string[] subtypes = objectFactory.getSubtypes("IPOLY_SERVICE_GATEWAY", "IPOLY_CONNECTION_SERVICE");
                if (subtypes != null)
                {
                    for (int index = 0; index < subtypes.Length; index++)
                    {
                        string subtype = subtypes[index];
                        // Each subtype is resolved to a class name, instantiated without a session
                        // anchor and asked for its service. Only IllegalStateException is caught,
                        // so one failing gateway does not stop the others from registering, while
                        // any other exception leaves the constructor.
                        try
                        {
                            string className = objectFactory.getClassName("IPOLY_SERVICE_GATEWAY", "IPOLY_CONNECTION_SERVICE", subtype);
                            IPolyServiceGateway polyServiceGateway = (IPolyServiceGateway)objectFactory.instantiateObject((ISessionAnchor)null, className);
                            IPolyConnectionFactory polyConnectionFactory = (IPolyConnectionFactory)polyServiceGateway.getService();
                            this.factories.put(polyConnectionFactory.getConnectionType(), polyConnectionFactory);
                        }
                        catch (IllegalStateException)
                        {
                            // a gateway that cannot provide its service is skipped
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Properties passed in by the caller win. Otherwise VELOCITY and SAC get their own
        /// defaults and every other type gets the generic default; for example, type SAC with null
        /// properties yields MokuPropertyDefaultSac.
        /// </summary>
        private IPolyPropertiesFile getProperties(string connectionType, IPolyPropertiesFile properties) 
            
        {
            if (properties != null)
            {
                return properties;
            }

            if (String.instancehelper_equals(connectionType, "VELOCITY"))
            {
                return new MokuPropertyDefaultBiQuery();
            }
            else
                if (String.instancehelper_equals(connectionType, "SAC"))
                {
                    return new MokuPropertyDefaultSac();
                }

            return new MokuDefaultProperty();
        }

        /// <summary>
        /// Returns null instead of throwing when no factory is registered for the resource's type;
        /// newConnectionBase below behaves the same way.
        /// </summary>
        public IPolyConnection newConnection(IPolyConnectionResource resource, IPolyMultiFactory multiFactory) 
            
        {
            IPolyConnectionFactory factory = 
                (IPolyConnectionFactory)factories.@get(resource.getConnectionType());
            return factory != null ? factory.newConnection(resource, multiFactory) : null;
        }


        public IPolyConnectionBase newConnectionBase(IPolyConnectionResource resource) 
            
        {
            IPolyConnectionFactory factory = 
                (IPolyConnectionFactory)factories.@get(resource.getConnectionType());
            return factory != null ? factory.newConnectionBase(resource) : null;
        }


        /// <summary>
        /// The type comes from the CONNECTION_TYPE property. The properties file is read from the
        /// POLY_PROPERTIES entry through Hashtable get, because getProperty returns only string
        /// values. A missing or unregistered type returns null.
        /// </summary>
        public IPolyConnectionResource newConnectionResource(Properties parameters) 
            
        {
            string connectionType = 
                parameters.getProperty(PolyConnectionProperty.CONNECTION_TYPE.name());
            if (connectionType == null)
            {
                return null;
            }

            IPolyConnectionFactory polyConnectionFactory = 
                (IPolyConnectionFactory)factories.@get(connectionType);
            MokuLoggerFactory loggerFactory = MokuLoggerFactory.INSTANCE;
            return polyConnectionFactory != null ? polyConnectionFactory.createConnectionResource(parameters, getProperties(connectionType, (IPolyPropertiesFile)((Hashtable)parameters).@get(PolyConnectionProperty.POLY_PROPERTIES.name()))
            , loggerFactory) : null;
        }


        public Set getSupportedConnectionTypes() 
            
        {
            // Returns the map's live key view rather than a copy.
            return this.factories.keySet();
        }


        /// <summary>
        /// Unlike the connection methods, this has no null fallback, so connectionType must be
        /// registered; the same holds for getTestFeatures.
        /// </summary>
        public dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStatic getStaticCapabilities(string connectionType) 
            
        {
            IPolyConnectionFactory polyConnectionFactory = 
                (IPolyConnectionFactory)factories.@get(connectionType);
            return polyConnectionFactory.getStaticCapabilities();
        }


        public dramevel.ip.bi.bics.poly.api.connection.IPolyTestFeatures getTestFeatures(string connectionType) 
            
        {
            IPolyConnectionFactory polyConnectionFactory = 
                (IPolyConnectionFactory)factories.@get(connectionType);
            return polyConnectionFactory.getTestFeatures();
        }

        /// <summary>
        /// Returns a fresh copy, so callers cannot alter the internal values array.
        /// </summary>
        public static MokuConnectionFactory[] values() 
            
        {
            MokuConnectionFactory[] copy = new MokuConnectionFactory[enumValues.Length];
            System2.arraycopy(enumValues, 0, copy, 0, enumValues.Length);
            return copy;
        }

        /// <summary>
        /// Resolves a constant by name through the Enum base class; INSTANCE is the only name
        /// defined here.
        /// </summary>
        public static MokuConnectionFactory valueOf(string s) 
            
        {
            return (MokuConnectionFactory)Enum.valueOf(ikvm.runtime.Util.getClassFromTypeHandle(typeof(MokuConnectionFactory).TypeHandle), s);
        }
    }
}
