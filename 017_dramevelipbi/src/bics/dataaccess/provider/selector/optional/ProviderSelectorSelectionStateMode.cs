/*
 * Defines a closed set of two named selection-state modes, which decide whether partially
 * contained nodes are included or excluded. Callers can look a mode up by its name string. Each
 * constructor call registers the new constant in a shared sorted map. The static constructor fills
 * that map by creating both modes, and get reads from it.
 */
using System.Runtime.CompilerServices;
using java;
using java.lang;
using java.util;
using dramevel.ip.bi.@base.constants;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.runtime;

namespace dramevel.ip.bi.bics.dataaccess.provider.selector.optional
{
    public sealed class ProviderSelectorSelectionStateMode : Constant
    {
        internal static ProviderSelectorSelectionStateMode partiallyContainedNodesExcluded;

        internal static ProviderSelectorSelectionStateMode partiallyContainedNodesIncluded;

        private static Map instances;

        [SpecialName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ensureInitialized()
        {
        }

		[HideFromJava]
		public static ProviderSelectorSelectionStateMode PARTIALLY_CONTAINED_NODES_EXCLUDED { get { return partiallyContainedNodesExcluded; } }

		[HideFromJava]
		public static ProviderSelectorSelectionStateMode PARTIALLY_CONTAINED_NODES_INCLUDED { get { return partiallyContainedNodesIncluded; } }

		[LineNumberTable(new byte[] { 159, 172, 105, 106, 159, 3, 109 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ProviderSelectorSelectionStateMode(string constant)
            : base(constant)
        {
            // The map is created here rather than in a field initializer because the constants are
            // built from the static constructor, and the registry must exist before the first one
            // registers itself.
            if (instances == null)
            {
                instances = (Map)new TreeMap();
            }
            // A second constant with the same name would replace the first in the map.
            instances.put(constant, this);
        }

        [LineNumberTable(new byte[] { 159, 159, 175, 143 })]
        static ProviderSelectorSelectionStateMode()
        {
            partiallyContainedNodesIncluded = new ProviderSelectorSelectionStateMode("PARTIALLY_CONTAINED_NODES_INCLUDED");
            partiallyContainedNodesExcluded = new ProviderSelectorSelectionStateMode("PARTIALLY_CONTAINED_NODES_EXCLUDED");
        }

        [LineNumberTable(44)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ProviderSelectorSelectionStateMode get(string name)
        {
            // Returns null for any name other than the two constant names.
            return (ProviderSelectorSelectionStateMode)instances.get(name);
        }
    }


}
