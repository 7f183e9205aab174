/*
 * Singleton factory, written as a one-constant Java-style enum, that builds connections of type
 * "SAC". createConnectionResource first opens a session through the static ISacService, which must
 * have been supplied through setSacService beforehand, and wraps that session in a
 * BoclyConnectionResource. newConnection and newConnectionBase later take the IBocConnection from
 * that resource and hand it, with BoclyPipe.INSTANCE, to the pipe factory container resolved once
 * in the static constructor. The SAC service sits in a static field, so every caller of INSTANCE
 * shares it.
 */
using System;
using IKVM.Attributes;

namespace dramevel.ip.bi.bics.poly.impl.boc.conn
{
    public sealed class BoclyConnectionFactory : global::java.lang.Enum, global::dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionFactory, global::dramevel.ip.bi.bics.poly.api.service.IPolyService, global::dramevel.ip.bi.bics.json.api.IJsonConsumer, global::dramevel.ip.bi.bics.poly.boc.sac.api.ISacConsumer
    {
        public const string CONNECTION_TYPE = "SAC";

        /// <summary>
        /// Value of the object-services method property that selects an XS session, which then also
        /// needs a tenant.
        /// </summary>
        public const string XS_ENGINE = "XS_ENGINE";

        private static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory instance;

        private static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory[] enumValues;

        private static global::dramevel.ip.bi.bics.poly.pipe.api.response.IPipeResponseFactoryContainer PIPE_FACTORY_CONTAINER;

        /// <summary>
        /// Set only through setSacService; newSacConnection refuses to run while it is null.
        /// </summary>
        private static global::dramevel.ip.bi.bics.poly.boc.sac.api.ISacService service;

        private BoclyConnectionFactory(string @string, int n) :
            base(@string, n)
        {
        }

        public static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory
            INSTANCE { get { return global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory.instance
                     ;} }

        /// <summary>
        /// Chooses the kind of SAC session from the connection properties. Example: with the method
        /// property "XS_ENGINE" and TENANT "t1", the result is newSacServiceSessionXS(http, "t1").
        /// With the method property missing or set to any other value, the result is
        /// newSacServiceSessionJava(http) and the tenant is ignored.
        /// </summary>
        private global::dramevel.ip.bi.bics.poly.boc.sac.api.ISacSession newSacConnection(global::java.util.Properties properties, global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile propertiesFile)
        {
            if(service == null)
            {
                throw new global::java.lang.IllegalStateException("No implementation for ISacService was loaded");
            }
            // The HTTP connection is stored as an object, not a string, so it is read with
            // Hashtable.get keyed by the property name; Properties.getProperty would return null
            // for a value that is not a string.
            global::dramevel.ip.bi.bics.http.api.IHttp @http = (global::dramevel.ip.bi.bics.http.api.IHttp)(object)((global::java.util.Hashtable)properties).get((object)global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.HTTP_CONNECTION.name());
            string java_specificMethodName = properties.getProperty(global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.PROPERTY_SAC_OBJECT_SERVICES_METHOD.name());
            global::java.lang.Boolean java_craftedSessionNeedsTenant = global::java.lang.Boolean.valueOf(XS_ENGINE.Equals(java_specificMethodName));

            // An XS session without a tenant fails here with an IllegalStateException that carries
            // no message.
            if (java_craftedSessionNeedsTenant.booleanValue() && properties.getProperty(global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.TENANT.name()) == null)
            {
                throw new global::java.lang.IllegalStateException();
            }
            if (java_craftedSessionNeedsTenant.booleanValue())
            {
                string tenantName = properties.getProperty(global::dramevel.ip.bi.bics.poly.api.types.PolyConnectionProperty.TENANT.name());
                return service.newSacServiceSessionXS(@http, tenantName);
            }
            else
                return service.newSacServiceSessionJava(@http);
        }

        /// <summary>
        /// Creates the single constant before the values array that holds it, then resolves the
        /// pipe factory container from PipeServiceGateway. An exception at that step surfaces as a
        /// TypeInitializationException on the first use of the class.
        /// </summary>
        static BoclyConnectionFactory()
        {
            BoclyConnectionFactory.instance = new global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory
                                                     ("INSTANCE", 0);
            BoclyConnectionFactory.enumValues = new global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory[]
                                              {
                                                  BoclyConnectionFactory.instance
                                              };
            BoclyConnectionFactory.PIPE_FACTORY_CONTAINER =
                (global::dramevel.ip.bi.bics.poly.pipe.api.response.
                    IPipeResponseFactoryContainer)
                global::dramevel.ip.bi.bics.poly.pipe.impl.service.
                    PipeServiceGateway.INSTANCE.
                    getService();
        }

        /// <summary>
        /// Passes the JSON service to the two INA factories; despite the shared parameter name, it
        /// does not touch the static SAC service field.
        /// </summary>
        public void setJsonService(global::dramevel.ip.bi.bics.json.api.IJsonService service)
        {
            global::dramevel.ip.bi.bics.poly.ina.@base.impl.connection.InaJsonServiceFactory.setService(service);
            global::dramevel.ip.bi.bics.poly.ina.req.impl.service.InaReqJsonServiceFactory.setService(service);
        }

        public void setSacService(global::dramevel.ip.bi.bics.poly.boc.sac.api.ISacService service)
        {
            // Qualified with the class name because the parameter shadows the static field of the
            // same name.
            BoclyConnectionFactory.service = service;
        }

        /// <summary>
        /// Returns null for any resource that is not a BoclyConnectionResource. For a matching
        /// resource, the connection receives the callback factory from the multi-factory before the
        /// pipe connection is built around it.
        /// </summary>
        public global::dramevel.ip.bi.bics.poly.api.connection.IPolyConnection newConnection(global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource resource, global::dramevel.ip.bi.bics.poly.api.factory.IPolyMultiFactory factory)
        {
            if (resource is global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionResource)
            {
                global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionResource boclyConnectionResource = (global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionResource) (object) resource;
                global::dramevel.ip.bi.bics.poly.conn.boc.api.conn.IBocConnection connection = boclyConnectionResource.getConnection();
                connection.setCallbackFactory(factory.getConnectionCallbacksFactory());
                return BoclyConnectionFactory.PIPE_FACTORY_CONTAINER.newPipeConnection(resource, connection, global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe.INSTANCE, factory);
            }
            return null;
        }

        public global::dramevel.ip.bi.bics.poly.api.connection.IPolyConnectionBase newConnectionBase(global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource resource)
        {
            // Casts without a type check, so a resource of another type raises
            // InvalidCastException here instead of returning null as newConnection does; this path
            // also sets no callback factory.
            global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionResource boclyConnectionResource = (global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionResource) (object) resource;
            global::dramevel.ip.bi.bics.poly.conn.boc.api.conn.IBocConnection connection = boclyConnectionResource.getConnection();
            return BoclyConnectionFactory.PIPE_FACTORY_CONTAINER.newPipeConnectionBase(resource, connection, global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyPipe.INSTANCE);
        }

        public global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyConnectionResource createConnectionResource(global::java.util.Properties properties, global::dramevel.ip.bi.bics.poly.api.connection.resource.IPolyPropertiesFile propertiesFile, global::dramevel.ip.bi.bics.poly.api.logging.IPolyLoggerFactory loggerFactory)
        {
            // newSacConnection runs before the resource is built, so a missing SAC service or
            // tenant stops creation here with an exception.
            return new BoclyConnectionResource(
                global::dramevel.ip.bi.bics.poly.conn.boc.json.
                    connection.BocJsConnectionFactory.INSTANCE,
                propertiesFile,
                newSacConnection(properties, propertiesFile),
                loggerFactory);
        }

        public string getConnectionType()
        {
            return CONNECTION_TYPE;
        }

        public global::dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStatic getStaticCapabilities()
        {
            return global::dramevel.ip.bi.bics.poly.impl.boc.capabilities.
                BoclyCapabilitiesStatic.INSTANCE;
        }

        public global::dramevel.ip.bi.bics.poly.api.connection.IPolyTestFeatures getTestFeatures()
        {
            // Builds a new BoclyTestFeatures on every call, bound to this singleton.
            return new BoclyTestFeatures(this);
        }

        /// <summary>
        /// Returns a copy of the constant array, so callers cannot alter the stored one; the array
        /// holds only INSTANCE.
        /// </summary>
        public static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory[] values()
        {
            global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory[] result = new global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory[enumValues.Length];
            global::java.lang.System2.arraycopy(enumValues, 0, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Looks up a constant by name through java.lang.Enum.valueOf; "INSTANCE" is the only name
        /// that resolves.
        /// </summary>
        public static global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory valueOf(string @string)
        {
            return (global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory)(object)global::java.lang.Enum.valueOf(global::ikvm.runtime.Util.getClassFromTypeHandle(typeof(global::dramevel.ip.bi.bics.poly.impl.boc.conn.BoclyConnectionFactory).TypeHandle), @string);
        }

        /// <summary>
        /// Mirrors the constants as a plain .NET enum, with values equal to the ordinals.
        /// </summary>
        [Serializable]
        [HideFromJava]
        public enum __Enum
        {
            INSTANCE = 0
        }
    }
}
