/*
 * Reports static exception aggregation capabilities as absent: counters are not supported and no
 * aggregation type is listed for any measure type. Each instance keeps a reference to the creating
 * BwlyCapabilitiesStatic, set in the constructor.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
    [IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic", "getExceptionAggregationCapabilities", "()Ldramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticExceptionAggregation;")]
    [IKVM.Attributes.SourceFile("BwlyCapabilitiesStatic.java")]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticExceptionAggregation" })]
    [IKVM.Attributes.InnerClass((string)null, (IKVM.Attributes.Modifiers)0)]
    internal sealed class BwlyCapabilitiesStatic_IPolyCapabilitiesStaticExceptionAggregation : java.lang.Object, dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticExceptionAggregation
    {
        // Set once in the constructor and final, so it is not reassigned.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        internal BwlyCapabilitiesStatic __Outer__BwlyCapabilitiesStatic;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(108)]
        internal BwlyCapabilitiesStatic_IPolyCapabilitiesStaticExceptionAggregation(BwlyCapabilitiesStatic outer)
        {
            __Outer__BwlyCapabilitiesStatic = outer;
        }

        // Constant false, independent of the outer object.
        public bool supportsCounters()
        {
            return false;
        }

        // Returns the immutable empty set from Collections.emptySet whatever measureType and flag
        // are passed, null included. Adding to the result throws UnsupportedOperationException.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Lcom/sap/ip/bi/bics/poly/api/types/PolyMeasureType;Z)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyExceptionAggregationType;>;")]
        [IKVM.Attributes.LineNumberTable(118)]
        public java.util.Set getSupportedExceptionAggregationTypes(dramevel.ip.bi.bics.poly.api.types.PolyMeasureType measureType, bool flag)
        {
            return java.util.Collections.emptySet();
        }
    }
}
