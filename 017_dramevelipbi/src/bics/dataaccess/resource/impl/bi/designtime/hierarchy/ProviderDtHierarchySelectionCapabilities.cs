/*
 * Answers which selection capabilities and which literal presentations design-time hierarchy
 * selection supports, using two lists that the static constructor builds once and every caller
 * shares. The static constructor fills both lists before any member can run, so getInstance,
 * supports and both getters only read them. The single instance holds no state of its own and only
 * exposes the static data through the two capability interfaces. supports tests membership in the
 * capability list, and the two getters return the lists themselves rather than copies.
 */
#pragma warning disable 109, 628, 1591, 2002, 1587

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy
{
    /// <summary>
    /// The constructor is private, so code outside the class can get an object only through
    /// getInstance. Every answer comes from static fields, so even two separate instances would
    /// report the same capabilities.
    /// </summary>
    [global::IKVM.Attributes.Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities" })]
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
    public sealed class ProviderDtHierarchySelectionCapabilities : global::java.lang.Object, global::dramevel.ip.bi.bics.dataaccess.provider.designtime.IProviderDtSelectionCapabilities, global::dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
    {
        
        // Creates the instance on the first call. After that the field is never null again, so
        // every later call returns that same object.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 171, 106, 138})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities getInstance()
        {
            #line 29
            if (global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.instance == null)
            {
                #line 31
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.instance = new global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities();
            }
            #line 34
            return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.instance;
        }
        
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 177, 134})]
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ProviderDtHierarchySelectionCapabilities()
        {
        }
        
        // Runs before any member is used. It puts one entry in the capability list and two entries
        // in the presentation list, then replaces the presentation field with a read-only view.
        // The capability field stays a plain ArrayList, so only presentations rejects changes.
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
            159, 158, 139, 203, 112, 112, 112, 111})]
        static ProviderDtHierarchySelectionCapabilities()
        {
            #line 19
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.capabilities = new global::java.util.ArrayList(1);
            #line 20
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.presentations = new global::java.util.ArrayList(3);
            #line 21
            // PATTERN is the only element, so supports(PATTERN) returns true and any capability
            // not equal to PATTERN returns false.
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.capabilities.@add(global::dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
            #line 22
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.presentations.@add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
            #line 23
            // The list keeps insertion order, so DISPLAY_KEY is at index 0 and TEXT at index 1.
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.presentations.@add(global::dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
            #line 24
            // The wrap comes after both adds because adding to the unmodifiable view throws
            // UnsupportedOperationException. Any new presentation must be added above this line.
            global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.presentations = global::java.util.Collections.unmodifiableList(global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.presentations);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(44)]
        public bool supports(global::dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capabilityBaseBase)
        {
            #line 73
            // Membership is decided by equals on the list elements. A null argument gives false
            // because the list holds no null.
            return global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.capabilities.contains(capabilityBaseBase);
        }
        
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/Prov" +
            "iderSelectionCapabilitiesCapability;>;")]
        public global::java.util.List getSupportedCapabilities()
        {
            #line 38
            // Returns the shared list itself, not a copy or a read-only view, so anything added to
            // it changes what supports answers for every caller.
            return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.capabilities;
        }
        
        [global::IKVM.Attributes.Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public global::java.util.List getSupportedLiteralPresentations()
        {
            #line 43
            // Returns the read-only view, so callers get the same two entries on every call and
            // cannot modify them.
            return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities.presentations;
        }
        
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/Prov" +
            "iderSelectionCapabilitiesCapability;>;")]
        private static global::java.util.List capabilities;
        
        [global::IKVM.Attributes.Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private static global::java.util.List presentations;
        
        // Set by getInstance on first use and never cleared.
        private static global::dramevel.ip.bi.bics.dataaccess.resource.impl.bi.designtime.hierarchy.ProviderDtHierarchySelectionCapabilities instance;
    }
}

#pragma warning restore 109, 628, 1591, 2002, 1587
