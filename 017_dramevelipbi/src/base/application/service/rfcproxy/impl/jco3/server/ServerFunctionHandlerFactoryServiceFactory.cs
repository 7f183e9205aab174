/*
 * Creates the default JCo3 server function handler factory service for the service singleton. The
 * typed create makes sure that class is initialized before constructing it, and the interface
 * create forwards to it.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy.impl.jco3.server
{
    using global::java.lang;
    using global::dramevel.ip.bi.@base.service.impl;

    internal sealed class ServerFunctionHandlerFactoryServiceFactory : Object, ServiceSingleton.Factory
    {
        public IJco3ServerFunctionHandlerFactoryService create()
        {
            DefaultJco3ServerFunctionHandlerFactoryService.ensureClassInitialized();
            return new DefaultJco3ServerFunctionHandlerFactoryService();
        }

        internal ServerFunctionHandlerFactoryServiceFactory()
        {
        }

        object ServiceSingleton.Factory.create()
        {
            return this.create();
        }
    }
}
