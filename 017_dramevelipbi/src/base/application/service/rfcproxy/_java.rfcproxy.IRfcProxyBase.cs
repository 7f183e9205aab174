/*
 * Extends IRfcProxy with object-type support and session binding, and adds a destroy call.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.service.rfcproxy.IRfcProxy" })]
    public interface IRfcProxyBase : IRfcProxy, dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectTypeSupport, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        void destroy();
    }
}
