/*
 * The base service contract, bound to a session. A service gives its message manager, its owning
 * IApplication, its ServiceType, its description and access to its properties.
 */
namespace dramevel.ip.bi.@base.application.service
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.session.ISessionBoundObject" })]
    public interface IService : dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        dramevel.ip.bi.@base.application.message.IMessageManager getMessageManager();

        IApplication getApplication();

        ServiceType getServiceType();

        IServiceDescription getServiceDescription();

        dramevel.ip.bi.@base.application.environment.IPropertiesAccess getProperties();
    }
}
