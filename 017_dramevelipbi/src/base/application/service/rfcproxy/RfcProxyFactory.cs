/*
 * Builds RFC client proxies and server-function proxies through the shared object factory service.
 * Each client-proxy path ends by filling in a description object obtained from the proxy object
 * type and passing it to the factory singleton. The overloads taking a pool, an application or
 * fewer flags only look up a connection or supply defaults, then delegate to the
 * connection-container overload. The obsolete overloads describe the target by resource and system
 * alias instead of a connection container. Server-function proxies wrap a native function object
 * the same way, and raise an exception when the factory returns nothing.
 */
using System;

using java;

using dramevel.ip.bi.@base;
using dramevel.ip.bi.@base.application.service.rfcproxy.@base;
using dramevel.ip.bi.@base.exception;
using dramevel.ip.bi.@base.service.connection;
using dramevel.ip.bi.@base.service.objectfactory;
using dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess;
using dramevel.ip.bi.@base.service.session;

namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    public class RfcProxyFactory : java.lang.Object
    {
        public static IRfcProxy createProxy(IConnectionContainer connectionContainer, bool withProfilingAndDebugInformation, bool useMultiThreading)
        {
            // A null container returns null without touching the factory.
            if (connectionContainer == null)
            {
                return null;
            }
            // The description comes from the proxy's registered object type, so the factory builds
            // whatever that type maps to; all settings are placed on it before the instantiate
            // call receives it.
            IRfcProxyObjectDescription objectDescription = (IRfcProxyObjectDescription) IRfcProxy.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription();
            objectDescription.setConnectionContainer(connectionContainer);
            objectDescription.setUseMultiThreading(useMultiThreading);
            objectDescription.setWithProfilingAndDebugInformation(withProfilingAndDebugInformation);
            IRfcProxy proxy = (IRfcProxy) ObjectFactoryService.getInstance().instantiateObject(null, objectDescription, true);

            return proxy;
        }

        public static IRfcProxyBase createProxy(IConnectionPool connectionPool, String systemAlias, bool withProfilingAndDebugInformation)
        {
            // A null result means the pool has no connection for the alias, and null is returned
            // instead of a proxy.
            IConnectionContainer connectionContainer = connectionPool.getConnection(systemAlias, false);

            if(connectionContainer == null)
            {
                return null;
            }
            else
            {
                // Multithreading is passed as false on this path regardless of caller.
                IRfcProxyBase proxy = (RfcProxy) createProxy(connectionContainer, withProfilingAndDebugInformation, false);

                return proxy;
            }
        }

        public static IRfcProxyBase createProxy(IApplicationBase application, String systemAlias)
        {
            IConnectionContainer connectionContainer = application.getConnectionPool().getConnection(systemAlias, false);

            if(connectionContainer == null)
            {
                return null;
            }
            else
            {
                // Profiling and debug information are requested when either flag holds; for
                // example, debug mode off with profiling active still passes true.
                IRfcProxyBase proxy = (RfcProxy) createProxy(connectionContainer, application.getSessionAnchor().isDebugMode() || application.isProfilingActive(), false);

                return proxy;
            }
        }

        /// <summary>
        /// Defaults to no profiling or debug information.
        /// </summary>
        public static IRfcProxyBase createProxy(IConnectionPool connectionPool, String systemAlias)
        {
            return createProxy(connectionPool, systemAlias, false);
        }

        /// <summary>
        /// Defaults to no profiling, no debug information and no multithreading.
        /// </summary>
        public static IRfcProxy createProxy(IConnectionContainer connectionContainer)
        {
            return createProxy(connectionContainer, false, false);
        }

        [System.Obsolete]
        public static IRfcProxy createProxy(Object resource, String systemAlias, bool withProfilingAndDebugInformation)
        {
            return createProxy(resource, systemAlias, withProfilingAndDebugInformation, false);
        }

        [System.Obsolete]
        public static IRfcProxy createProxy(Object resource, String systemAlias)
        {
            return createProxy(resource, systemAlias, false);
        }

        [System.Obsolete]
        public static IRfcProxy createProxy(IObjectFactory objectFactory, Object resource, String systemAlias, bool withProfilingAndDebugInformation, bool useMultiThreading)
        {
            // The factory argument is not used; construction goes through the shared factory
            // service.
            return createProxy(resource, systemAlias, withProfilingAndDebugInformation, false);
        }

        [System.Obsolete]
        public static IRfcProxy createProxy(Object resource, String systemAlias, bool withProfilingAndDebugInformation, bool useMultiThreading)
        {
            if (resource == null)
                return null;

            // Same build as the connection-container overload, but the description carries the
            // resource and system alias in place of a connection; only a null resource returns
            // early.
            IRfcProxyObjectDescription objectDescription = (IRfcProxyObjectDescription) (IRfcProxy.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription());
            objectDescription.setResource(resource);
            objectDescription.setSystemAlias(systemAlias);
            objectDescription.setUseMultiThreading(useMultiThreading);
            objectDescription.setWithProfilingAndDebugInformation(withProfilingAndDebugInformation);

            IRfcProxy proxy = (IRfcProxy)(ObjectFactoryService.getInstance().instantiateObject(null, objectDescription, true));

            return proxy;
        }

        public static IRfcFunction createServerFunctionProxy(Object nativeFunctionObject)
        {
            if (nativeFunctionObject == null)
                return null;

            IRfcServerFunctionObjectDescription objectDescription = (IRfcServerFunctionObjectDescription) (IRfcServerFunction.OBJECT_FACTORY_OBJECT_TYPE.createServiceDescription());
            objectDescription.setNativeFunctionObject(nativeFunctionObject);
            // Uses the three-argument instantiateObject, while the proxy paths pass true as a
            // fourth argument.
            IRfcFunction function = (IRfcFunction) ObjectFactoryService.getInstance().instantiateObject(null, objectDescription);

            // A null result from the factory is treated as an unknown function type and reported
            // as a runtime exception tagged with the RfcProxy class, so a non-null input never
            // yields a null return.
            if (function == null)
            {
                BIBaseRuntimeException.ne();
                throw new BIBaseRuntimeException(ikvm.runtime.Util.getClassFromTypeHandle(typeof(RfcProxy).TypeHandle), "Unknown_Function_Type");
            }
            return function;
        }

        [System.Obsolete]
        public static IRfcFunction createServerFunctionProxy(IObjectFactory objectFactory, Object function)
        {
            return createServerFunctionProxy(function);
        }
    }
}
