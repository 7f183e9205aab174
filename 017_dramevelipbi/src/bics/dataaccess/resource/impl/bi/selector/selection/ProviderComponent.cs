/*
 * Base for one component of a provider selection, holding the info object it belongs to, a
 * structure with the selection state and a fixed flag, exposed through getters. The three-argument
 * constructor takes an existing state or creates an empty one and rewrites certain single-value
 * selections as ranges; the two-argument one always starts from an empty structure. Subclasses
 * supply validity and component type.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.selection {
    using System;
    using java;


    [IKVM.Attributes.Implements(new string[]{"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent"})]
    public abstract class ProviderComponent : dramevel.ip.bi.@base.@event.EventSource, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderComponent, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.IProviderSelectionComponent {
        internal ProviderInfoObject infoObject;
        internal dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure state;
        // Set only by the three-argument constructor; the other constructor leaves it false.
        internal bool fix;
    
        public abstract bool isValid();
    
        [IKVM.Attributes.HideFromReflection]
        public abstract dramevel.ip.bi.bics.dataaccess.@base.constants.Selection.ComponentType getType();
    
        public virtual dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure getState() {
            return state;
        }
    
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject getInfoObject() {
            return infoObject;
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {159, 134, 131, 104, 103, 103, 107, 150, 167, 127, 2, 127, 0, 113, 142, 117, 255, 1, 69})]
        
        internal ProviderComponent(ProviderInfoObject providerInfoObject, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcStructure selectionState, bool isFixed) {
            infoObject = providerInfoObject;
            state = selectionState;
            // Without a given state, an empty structure of the named type is created through the
            // info object's proxy.
            if (state == null) {
                state = providerInfoObject.getRfcProxy().createStructure("RSBOLAP_SO_S_CHAR_SELECTION");
            }
            fix = isFixed;
            // For a compound info object in non-unique selection mode 1, an EQ selection with
            // presentation 4 or 1 is rewritten as BT with HIGH copied from LOW; for example, EQ
            // with LOW "A" becomes BT from "A" to "A". A passed-in state is changed in place, so
            // the caller's structure changes too.
            if (infoObject.isCompound() && infoObject.getNonUniqueSelectionMode() == 1 && java.lang.String.instancehelper_equals("EQ", (object)state.getString("OPERATOR"))) {
                int presentation = state.getInt("PRESENTATION");
                if (presentation == 4 || presentation == 1) {
                    state.set("OPERATOR", "BT");
                    state.set("HIGH", state.getString("LOW"));
                }
            }
        }
    
        // The session anchor comes from the info object's service base, and subclasses cannot
        // override this.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable((ushort)58)]
        
        public sealed override dramevel.ip.bi.@base.service.session.ISessionAnchor getSessionAnchor() {
            return infoObject.getServiceBase().getSessionAnchor();
        }
    
        // Takes the proxy directly and skips the rewrite of EQ selections; fix keeps its default
        // of false.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), IKVM.Attributes.LineNumberTable(new byte[] {17, 104, 103, 113})]
        
        internal ProviderComponent(ProviderInfoObject providerInfoObject, dramevel.ip.bi.@base.application.service.rfcproxy.IRfcProxy rfcProxy) {
            infoObject = providerInfoObject;
            state = rfcProxy.createStructure("RSBOLAP_SO_S_CHAR_SELECTION");
        }
    }
}
