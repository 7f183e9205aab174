using System;
using System.Collections.Generic;
using dramevel.ip.bi.bics.dataaccess.provider.@base;
using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;
using dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members;

using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java;
using dramevel.ip.bi.bics.dataaccess.@base.constants;
using CapabilityBase = dramevel.ip.bi.bics.dataaccess.provider.@base.CapabilityBase;
using IProviderAttribute = dramevel.ip.bi.bics.dataaccess.provider.selector.optional.IProviderAttribute;

namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector
{

    #if !JAVA_AJ
    [Implements(new string[] { "dramevel.ip.bi.bics.dataaccess.provider.selector.selection.members.IProviderSelectionCapabilities" })]
    #endif
    public class ProviderStructureSelectionCapabilities : java.lang.Object, IProviderSelectionCapabilities
    {

        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static java.util.List capabilitiesOnlyKeys;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static java.util.List capabilities;
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static java.util.List literalPresentations;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool onlyKeys;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void fdl()
        {
        }

        [LineNumberTable(new byte[] { (byte)159, (byte)135, (byte)99, (byte)104, (byte)103 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProviderStructureSelectionCapabilities(bool onlyKeys)
        {
            bool onlyKeys_ = onlyKeys;
            this.onlyKeys = onlyKeys_;
        }

        public virtual java.util.List getSupportedCapabilities()
        {
            if (this.onlyKeys)
            {
                return capabilitiesOnlyKeys;
            }
            return capabilities;
        }

        [LineNumberTable(new byte[] { (byte)159, (byte)163, (byte)159, (byte)25, (byte)159, (byte)41 })]
        static ProviderStructureSelectionCapabilities()
        {
            capabilitiesOnlyKeys = java.util.Arrays.asList(new object[] { ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS, ProviderSelectionCapabilitiesCapability.NODE, ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER, ProviderSelectionCapabilitiesCapability.EXCLUDING, ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES });
            capabilities = java.util.Arrays.asList(new object[] { ProviderSelectionCapabilitiesCapability.MULTIPLE_COMPONENTS, ProviderSelectionCapabilitiesCapability.NODE, ProviderSelectionCapabilitiesCapability.SINGLE_MEMBER, ProviderSelectionCapabilitiesCapability.EXCLUDING, ProviderSelectionCapabilitiesCapability.PATTERN, ProviderSelectionCapabilitiesCapability.RANGE, ProviderSelectionCapabilitiesCapability.EXCLUDING_NODES });
            literalPresentations = java.util.Arrays.asList(new object[] { Presentation.TEXT });
        }

        public virtual java.util.List getSupportedLiteralPresentations()
        {
            return literalPresentations;
        }

        [LineNumberTable((ushort)46)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool supports(CapabilityBase capability)
        {
            return getSupportedCapabilities().contains((object)capability);
        }

        public virtual java.util.List getAttributesForSelection()
        {
            return null;
        }

        public virtual IProviderSelectionCapabilities getAttributeSelectionCapabilities(IProviderAttribute attribute)
        {
            return null;
        }
    }
}
