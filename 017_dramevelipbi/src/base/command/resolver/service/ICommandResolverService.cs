/*
 * Declares a session-bound service that exposes a command resolver through
 * getCommandResolverObject. It is registered as the ServiceType COMMAND_RESOLVER_SERVICE together
 * with its interface, description interface and description class.
 */
namespace dramevel.ip.bi.@base.command.resolver.service
{
    public interface ICommandResolverService : dramevel.ip.bi.@base.application.service.IService, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE = dramevel.ip.bi.@base.application.service.ServiceType.create("COMMAND_RESOLVER_SERVICE", ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICommandResolverService).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(ICommandResolverServiceDescription).TypeHandle), ikvm.runtime.Util.getClassFromTypeHandle(typeof(CommandResolverServiceDescription).TypeHandle));
        dramevel.ip.bi.@base.command.resolver.ICommandResolver getCommandResolverObject();

        public sealed class __Fields
        {
            public static readonly dramevel.ip.bi.@base.application.service.ServiceType SERVICE_TYPE;
            private __Fields() { }
            static __Fields()
            {
                // Takes the interface field, so ServiceType.create runs only through the interface
                // initializer.
                SERVICE_TYPE = ICommandResolverService.SERVICE_TYPE;
            }
        }
    }
}
