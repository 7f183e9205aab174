/*
 * Works out which kinds of member selection an info object allows. The answer depends on a
 * one-letter selection code and, when the info object supports hierarchies, on whether a hierarchy
 * is assigned and active. setupCapabilities builds the capability list lazily, and supports and
 * getSupportedCapabilities both call it before reading the list. The list is rebuilt only on first
 * use or when the hierarchy state differs from the cached flags, so repeated queries reuse the
 * same list. getSupportedCapabilities hands out that live list, which a later rebuild clears and
 * refills.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector {
    using System;
    using System.Runtime.CompilerServices;
    using Processing = IKVM.Attributes.ProcessedByAttribute;
    using Source = IKVM.Attributes.SourceFileAttribute;
    using LineNumberTable = IKVM.Attributes.LineNumberTableAttribute;

    [IKVM.Attributes.Implements(new string[] {"dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilitie" +
        "s"})]
    public class ProviderInfoObjectSelectionCapabilities : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability {
        // Cached result of setupCapabilities; the same list instance is cleared and refilled on
        // every rebuild and is never replaced.
        [IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/Provi" +
            "derSelectionCapabilitiesCapability;>;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private global::java.util.List capabilities;
        
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject;
        
        // Selection code given at construction. A null or empty code, or an assigned and active
        // hierarchy, selects the default capability set.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private string vparsel;
        // False until the first setupCapabilities call, which forces the first build.
        private bool initialized = false;
        // Hierarchy state the cached list was built for. hierarchyActive is refreshed only while a
        // hierarchy is assigned and is only read together with hierarchyAssigned.
        private bool hierarchyAssigned;
        private bool hierarchyActive;
        
        [LineNumberTable(new byte[] {
                159, 188, 98, 98, 98, 112, 108, 103, 102, 172, 127, 15, 103, 103, 107, 
                135, 107, 127, 19, 149, 113, 154, 113, 113, 154, 113, 113, 113, 113, 113, 
                122, 113, 122, 113, 113, 122, 113, 113, 154, 113, 113, 150, 113, 101, 113, 
                107, 209, 101, 113, 113, 150, 113, 101, 113, 113, 113, 107, 241, 69})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setupCapabilities() {
            // Both stay 0, meaning false, when the info object has no hierarchy support, so such
            // objects are treated as having no hierarchy.
            int currentHierarchyAssigned = 0;
            int currentHierarchyActive = 0;
            if (this.infoObject is dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport) {
                dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport provider = (dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderHierarchySupport)this.infoObject;
                currentHierarchyAssigned = provider.isHierarchyAssigned() ? 1 : 0;
                // Only an assigned hierarchy is asked for its active state; otherwise active stays
                // 0.
                if (currentHierarchyAssigned != 0) {
                    currentHierarchyActive = provider.getHierarchy().isActive() ? 1 : 0;
                }
            }
            // Rebuild on first use, when assignment changed, or when a hierarchy is assigned and
            // its active state changed; otherwise the cached list is kept.
            if (!this.initialized || (currentHierarchyAssigned != 0) != this.hierarchyAssigned || this.hierarchyAssigned && (currentHierarchyActive != 0) != this.hierarchyActive) {
                this.initialized = true;
                this.hierarchyAssigned = currentHierarchyAssigned != 0;
                if (this.hierarchyAssigned) {
                    this.hierarchyActive = currentHierarchyActive != 0;
                }
                // Clearing before refilling keeps capabilities from an earlier hierarchy state out
                // of the new list.
                this.capabilities.clear();
                // The code-specific branches apply only for a non-empty code without an assigned
                // and active hierarchy. An unrecognised code matches no branch and leaves the list
                // empty.
                if (this.vparsel != null && java.lang.String.instancehelper_length(this.vparsel) > 0 && (!this.hierarchyAssigned || !this.hierarchyActive)) {
                    if (java.lang.String.instancehelper_equals("I", (object)this.vparsel)) {
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
                    } else if (java.lang.String.instancehelper_equals("M", (object)this.vparsel)) {
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
                    } else if (java.lang.String.instancehelper_equals("S", (object)this.vparsel)) {
                        // S yields the widest fixed set, five capabilities, without NODE.
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
                    } else if (java.lang.String.instancehelper_equals("P", (object)this.vparsel)) {
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
                    } else if (java.lang.String.instancehelper_equals("W", (object)this.vparsel)) {
                        // W and N both offer NODE; W pairs it with SINGLE_MEMBER and N pairs it
                        // with MULTIPLE_COMPONENTS.
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
                    } else if (java.lang.String.instancehelper_equals("N", (object)this.vparsel)) {
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
                    } else if (java.lang.String.instancehelper_equals("U", (object)this.vparsel)) {
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
                        if (this.hierarchyAssigned && this.hierarchyActive) {
                            this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
                        } else {
                            // Within this branch the hierarchy is unassigned or inactive, so U
                            // adds EXCLUDING, plus NODE when an inactive hierarchy is assigned.
                            // Example: an assigned but inactive hierarchy gives SINGLE_MEMBER,
                            // MULTIPLE_COMPONENTS, EXCLUDING and NODE.
                            this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
                            if (this.hierarchyAssigned) {
                                this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
                            }
                        }
                    }
                } else {
                    // Default set, used for a null or empty code or an assigned and active
                    // hierarchy, always starts with SINGLE_MEMBER and MULTIPLE_COMPONENTS.
                    this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER);
                    this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS);
                    // An active hierarchy adds only NODE. Otherwise INTERVAL, RANGE and EXCLUDING
                    // are added, and NODE too when an inactive hierarchy is assigned. Example: a
                    // null code with no hierarchy gives five entries: SINGLE_MEMBER,
                    // MULTIPLE_COMPONENTS, INTERVAL, RANGE and EXCLUDING.
                    if (this.hierarchyAssigned && this.hierarchyActive) {
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
                    } else {
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.INTERVAL);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.RANGE);
                        this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.EXCLUDING);
                        if (this.hierarchyAssigned) {
                            this.capabilities.@add((object)global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.NODE);
                        }
                    }
                }
            }
        }
        
        // Only stores its inputs; the list stays empty until the first supports or
        // getSupportedCapabilities call triggers setupCapabilities.
        [LineNumberTable(new byte[] {
                159, 181, 232, 48, 235, 81, 103, 103})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderInfoObjectSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.provider.selector.IProviderInfoObject infoObject, string vparsel) {
            this.capabilities = (new global::java.util.ArrayList());
            this.infoObject = infoObject;
            this.vparsel = vparsel;
        }
        
        [LineNumberTable(new byte[] {
                73, 102})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability) {
            // Refreshes first so the answer reflects the info object's current hierarchy state;
            // membership is then tested with the list's equality check.
            setupCapabilities();
            return this.capabilities.contains((object)capability);
        }
        
        [LineNumberTable(new byte[] {
                82, 102})]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getSupportedCapabilities() {
            setupCapabilities();
            // The internal list is returned, not a copy, and a later rebuild clears and refills
            // this same instance while the caller still holds it.
            return this.capabilities;
        }
        
        [LineNumberTable(141)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getSupportedLiteralPresentations() {
            // The info object must also implement IProviderPresentationSupport, because the cast
            // throws InvalidCastException otherwise.
            return ((dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderPresentationSupport)this.infoObject).getPresentations();
        }
        
        [LineNumberTable(149)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual global::java.util.List getAttributesForSelection() {
            // Always the shared immutable empty list from Collections, so no attribute is offered
            // for selection.
            return global::java.util.Collections.EMPTY_LIST;
        }
        
        public virtual global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(global::dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute) {
            // Returns null for any attribute, matching the empty attribute list above.
            return null;
        }
    }
}
