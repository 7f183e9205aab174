/*
 * Declares an object list of E that is set up as a requested list from another IObjectListBase, an
 * IRfcTable and a bool. It inherits getById and the list, event, destruction and session contracts
 * of IObjectListBase.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base {
    [IKVM.Attributes.SignatureAttribute("<E:Ljava/lang/Object;>Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<TE;>;")]
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IObjectListBase" })]
    public interface IRequestedObjectListBase : IObjectListBase, dramevel.ip.bi.@base.application.@base.IModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        // Per the signature attribute, the first argument is an IObjectListBase of the same E, so
        // both lists share an element type. The table comes from the rfcproxy service package.
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<TE;>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcTable;Z)V")]
        void setupRequestedObjectList(IObjectListBase iolb, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcTable irt, bool b);
    }
}
