/*
 * Declares an object list whose element type, per the signature attribute, is Presentation, and
 * which is set up as a requested presentation list. It shares getById and the list, event,
 * destruction and session contracts of IObjectListBase, so getById yields Presentation values that
 * callers still cast from object.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.@base {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.dataaccess.resource.impl.bi.base.IObjectListBase" })]
    [IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/base/IObjectListBase<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
    public interface IRequestedPresentationListBase : IObjectListBase, dramevel.ip.bi.@base.application.@base.IModifiableListBase, dramevel.ip.bi.@base.application.@base.IModifiableList, java.util.List, java.util.Collection, java.lang.Iterable, dramevel.ip.bi.@base.application.@base.IUnmodifiableList, dramevel.ip.bi.@base.@event.IEventSource, dramevel.ip.bi.@base.@event.IEventSourceBase, dramevel.ip.bi.@base.@event.IEventListener, dramevel.ip.bi.@base.application.@base.impl.IDestructible, dramevel.ip.bi.@base.service.session.ISessionBoundObject {
        // Per the signature attribute, the IUnmodifiableList argument holds Presentation values,
        // matching this list's element type. The other inputs are a ProviderInfoObject, an
        // IRfcStructure, a string and a bool. Unlike IRequestedObjectListBase, setup takes an RFC
        // structure rather than a table and receives no source list.
        [IKVM.Attributes.SignatureAttribute("(Lcom/sap/ip/bi/bics/dataaccess/resource/impl/bi/selector/ProviderInfoObject;Lcom/sap/ip/bi/base/application/base/IUnmodifiableList<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;Lcom/sap/ip/bi/base/application/service/rfcproxy/IRfcStructure;Ljava/lang/String;Z)V")]
        void setupRequestedPresentationList(dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.ProviderInfoObject pio, dramevel.ip.bi.@base.application.@base.IUnmodifiableList iul, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure irs, string s, bool b);
    }
}
