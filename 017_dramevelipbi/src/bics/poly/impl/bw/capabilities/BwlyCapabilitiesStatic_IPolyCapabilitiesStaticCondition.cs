/*
 * Reports static condition capabilities in which every feature query answers false and both
 * supported-value queries return an empty set, so a caller finds no condition support at all. Each
 * instance holds a reference to the BwlyCapabilitiesStatic that created it, set once in the
 * constructor. Every answer is a constant that depends on no state.
 */
using System.Runtime.CompilerServices;

namespace dramevel.ip.bi.bics.poly.impl.bw.capabilities
{
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Super)]
    [IKVM.Attributes.InnerClass((string)null, (IKVM.Attributes.Modifiers)0)]
    [IKVM.Attributes.ImplementsAttribute(new string[] { "dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticCondition" })]
    [IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bics.poly.impl.bw.capabilities.BwlyCapabilitiesStatic", "getConditionCapabilities", "()Ldramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticCondition;")]
    [IKVM.Attributes.SourceFile("BwlyCapabilitiesStatic.java")]
    internal sealed class BwlyCapabilitiesStatic_IPolyCapabilitiesStaticCondition : java.lang.Object, dramevel.ip.bi.bics.poly.api.capabilities.connectionType.IPolyCapabilitiesStaticCondition
    {
        // The creating BwlyCapabilitiesStatic, assigned in the constructor and final afterwards.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic)]
        internal BwlyCapabilitiesStatic __Outer__BwlyCapabilitiesStatic;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(47)]
        internal BwlyCapabilitiesStatic_IPolyCapabilitiesStaticCondition(BwlyCapabilitiesStatic outer)
        {
            __Outer__BwlyCapabilitiesStatic = outer;
        }

        // Constant false, like every boolean query in this class; changing one changes what is
        // reported as supported.
        public bool supportsStringPatterns()
        {
            return false;
        }

        public bool supportsMultipleContextDimensions()
        {
            return false;
        }

        public bool supportsMultipleConditions()
        {
            return false;
        }

        public bool supportsConflictingDataCellSortDirectionWhenRankingApplied()
        {
            return false;
        }

        public bool supportsConditionsOnRuntimeMeasures()
        {
            return false;
        }

        // Collections.emptySet returns an immutable set, so a caller that tries to add an operator
        // gets UnsupportedOperationException rather than extending the capabilities.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(76)]
        [IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/IPolyFilterOperator;>;")]
        public java.util.Set getSupportedOperators()
        {
            return java.util.Collections.emptySet();
        }

        // Same immutable empty set as getSupportedOperators, so no condition context is reported
        // as supported.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("()Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/api/types/PolyConditionContext;>;")]
        [IKVM.Attributes.LineNumberTable(81)]
        public java.util.Set getSupportedContexts()
        {
            return java.util.Collections.emptySet();
        }

        public bool canSourceOfDimensionBeDifferentToSourceOfMeasure()
        {
            return false;
        }

        public bool areBlendedDimensionsValidIrrespectiveOfMeasure()
        {
            return false;
        }

        public bool supportsHiddenMeasures()
        {
            return false;
        }

        public bool supportsMultipleRanks()
        {
            return false;
        }
    }
}
