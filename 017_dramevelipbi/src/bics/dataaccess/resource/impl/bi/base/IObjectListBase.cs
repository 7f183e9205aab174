/*
 * Declares a generic list of E, per the signature attribute. The list is modifiable, acts as both
 * event source and event listener, can be destroyed and is bound to a session. Beyond those
 * inherited contracts it adds lookup by int id.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base {
    [IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/base/application/base/IModifiableListBase<TE;>;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.base.application.base.IModifiableListBase" })]
    public interface IObjectListBase : dramevel.ip.bi.@base.application.@base.IModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        // The signature attribute types the result as E, but the C# declaration only returns
        // object, so callers must cast.
        [IKVM.Attributes.SignatureAttribute("(I)TE;")]
        object getById(int i);
    }
}
