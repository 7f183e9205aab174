/*
 * Builds a fixed, read-only list of capability constants for a dimension from two flags, then
 * answers membership questions and hands out the list.
 */
namespace dramevel.ip.bi.bics.poly.provider.obj.infoObj.dimension {
    using java;
    using java.util;

    using dramevel.ip.bi.bics.dataaccess.provider.@base;
    using dramevel.ip.bi.bics.dataaccess.provider.queryview;
    using dramevel.ip.bi.bics.dataaccess.provider.selector.optional;

    using Boolean = java.lang.Boolean;

    public class MokuDimensionSupportedCapabilities : java.lang.Object {
        [IKVM.Attributes.SignatureAttribute("Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private java.util.List capabilities;
        /// <summary>
        /// DRILL_DOWN and MEMBER_ACCESS_SORTING are always present, while AGGREGATION and SELECTION
        /// join only when their flag is set. With (true, false) the list is DRILL_DOWN,
        /// AGGREGATION, MEMBER_ACCESS_SORTING. With both flags true it holds four, one past the
        /// initial capacity of 3, and the list grows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 138, 70, 104, 103, 108, 102, 140, 108, 102, 140, 108 })]
        public MokuDimensionSupportedCapabilities(bool includeAggregation, bool supportSelectionSorting) {
            ArrayList arrayList = new ArrayList(3);
            arrayList.@add(ProviderQvCharacteristicCapability.DRILL_DOWN);
            if (includeAggregation) {
                arrayList.@add(ProviderQvCharacteristicCapability.AGGREGATION);
            }
            arrayList.@add(ProviderMemberAccessSupportCapability.MEMBER_ACCESS_SORTING);
            if (supportSelectionSorting) {
                arrayList.@add(ProviderSortingCapability.SELECTION);
            }
            // Wrapping as unmodifiable lets getSupportedCapabilities return the field itself: an
            // add or remove through it throws UnsupportedOperationException.
            capabilities = java.util.Collections.unmodifiableList(arrayList);
        }
        /// <summary>
        /// Uses the list's contains, so each element is compared by equals.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(30)]
        public virtual bool contains(CapabilityBase capability) {
            return capabilities.contains(capability);
        }
        [IKVM.Attributes.SignatureAttribute("()Ljava/util/List<Lcom/sap/ip/bi/bics/dataaccess/provider/base/CapabilityBase;>;")]
        public virtual java.util.List getSupportedCapabilities() {
            return capabilities;
        }
    }

}
