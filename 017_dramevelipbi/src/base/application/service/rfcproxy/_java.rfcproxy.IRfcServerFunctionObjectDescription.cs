/*
 * An object description that holds a native function object, typed only as object, through a
 * getter and setter pair.
 */
namespace dramevel.ip.bi.@base.application.service.rfcproxy
{
    [global::IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.service.objectfactory.objecttypeaccess.IObjectDescription" })]
    public interface IRfcServerFunctionObjectDescription : dramevel.ip.bi.@base.service.objectfactory.objecttypeaccess.IObjectDescription, dramevel.ip.bi.@base.service.session.ISessionBoundObject
    {
        void setNativeFunctionObject(object o);

        object getNativeFunctionObject();
    }
}
