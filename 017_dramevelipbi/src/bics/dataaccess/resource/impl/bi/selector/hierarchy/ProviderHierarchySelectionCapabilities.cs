/*
 * Describes what a hierarchy selector supports when members are selected: pattern selection only,
 * members shown as display key or text, and no selection by attribute. Both lists are static and
 * shared by every caller. The static constructor fills them once, and the object returned by
 * getInstance only reads them. A capability counts as supported exactly when it is an element of
 * the capabilities list.
 */
using System;
using ikvm.@internal;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy
{
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities" })]
    public class ProviderHierarchySelectionCapabilities : java.lang.Object, dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities, dramevel.ip.bi.bics.dataaccess.provider.@base.IProviderCapability
    {
        // Holds the single supported capability, PATTERN; supports and getSupportedCapabilities
        // both read this one list.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
        private static java.util.List capabilities;

        // Presentations in which literal member values may be given: display key, then text.
        [Signature("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        private static java.util.List presentations;

        // Created on the first getInstance call and returned by every later call.
        private static dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchySelectionCapabilities instance;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void bhn()
        {
        }

        // Private, so getInstance is the way to obtain an object of this class.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 190, 134 })]
        private ProviderHierarchySelectionCapabilities()
        {
        }

        [LineNumberTable(new byte[] { 159, 163, 139, 235, 73, 144, 112, 112 })]
        static ProviderHierarchySelectionCapabilities()
        {
            capabilities = new java.util.ArrayList(1);
            // The capacity of 3 is only an initial size; after the two adds below the list holds
            // two entries.
            presentations = new java.util.ArrayList(3);
            capabilities.add((object)dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.ProviderSelectionCapabilitiesCapability.PATTERN);
            presentations.add((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.DISPLAY_KEY);
            presentations.add((object)dramevel.ip.bi.bics.dataaccess.@base.constants.Presentation.TEXT);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 159, 181, 106, 138 })]
        internal static dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchySelectionCapabilities getInstance()
        {
            // The null check makes creation lazy: the first call builds the object and later calls
            // get that same object back.
            if ((object)dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchySelectionCapabilities.instance == null)
            {
                dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchySelectionCapabilities.instance = new dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchySelectionCapabilities();
            }
            return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchySelectionCapabilities.instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(57)]
        public virtual bool supports(dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase capability)
        {
            // Relies on list equality, so PATTERN returns true and any other capability, or null,
            // returns false.
            return ProviderHierarchySelectionCapabilities.capabilities.contains((object)capability);
        }

        // Returns the static list itself rather than a copy, so a change made through the result
        // would be seen by every caller.
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/selection/members/ProviderSelectionCapabilitiesCapability;>;")]
        public virtual java.util.List getSupportedCapabilities()
        {
            return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchySelectionCapabilities.capabilities;
        }

        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/base/constants/Presentation;>;")]
        public virtual java.util.List getSupportedLiteralPresentations()
        {
            return dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.hierarchy.ProviderHierarchySelectionCapabilities.presentations;
        }

        // No attributes can be used for selection here; Collections.emptyList gives an immutable
        // empty list, so callers cannot add to it.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Signature("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/selector/optional/IProviderAttribute;>;")]
        [LineNumberTable(81)]
        public virtual java.util.List getAttributesForSelection()
        {
            return java.util.Collections.emptyList();
        }

        // Returns null for any attribute, which matches the empty list from
        // getAttributesForSelection.
        public virtual dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities getAttributeSelectionCapabilities(dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute attribute)
        {
            return null;
        }
    }
}
