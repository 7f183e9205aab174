/*
 * Combines the provider component-list, component-base, event-listener and IObject contracts, and
 * adds an untyped list of components plus a copy method.
 */
using java.util;
using dramevel.ip.bi.@base.application.@base;
using dramevel.ip.bi.@base.@event;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

namespace dramevel.ip.bi.bics.poly.provider.feat.selection
{
    public interface IMokuComponentList : IProviderComponentList, IMokuComponentBase, IEventListener, IObject
    {
        List getComponents();
        /// <summary>
        /// The copy is typed as the concrete MokuComponentList, not as this interface.
        /// </summary>
        MokuComponentList newDeepCopy();
    }
}
