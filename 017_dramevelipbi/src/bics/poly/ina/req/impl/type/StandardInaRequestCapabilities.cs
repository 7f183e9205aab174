/*
 * Fills a constant list of base capabilities when the enum constant is created, and filters a
 * given capability set into a new set of conditional capabilities. The constructor makes fourteen
 * add calls on the inherited baseCapabilities collection. newConditionalCapabilities reads only
 * the set passed in, copying a capability across when it is present and, for two trigger
 * capabilities, adding further capabilities with it. The two methods share no state: the
 * conditional result does not depend on the constructor's list unless the caller passes that list
 * in.
 */
using dramevel.ip.bi.bics.poly.ina.req.api.type;

namespace dramevel.ip.bi.bics.poly.ina.req.impl.type {
    /// <summary>
    /// Enum constant body of InaRequestCapabilities: registers its base capabilities and
    /// derives the conditional capabilities from the capabilities supported by the server.
    /// </summary>
    [IKVM.Attributes.EnclosingMethod("dramevel.ip.bi.bics.poly.ina.req.impl.type.InaRequestCapabilities", null, null)]
    [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Enum | IKVM.Attributes.Modifiers.Super)]
    [IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Enum)]
    [IKVM.Attributes.SourceFile("InaRequestCapabilities.java")]
    internal sealed class StandardInaRequestCapabilities : InaRequestCapabilities {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                30, 139, 113, 113, 113, 113, 113, 113, 113, 113, 145, 113, 113, 177, 113, 241, 46})]
        internal StandardInaRequestCapabilities(string name, int ordinal) : base(name, ordinal, null) {
            baseCapabilities.add(InaCapabilityType.TMP_SP9);
            baseCapabilities.add(InaCapabilityType.CAPABILITY_RS_ENCODED_RESULT_SET);
            baseCapabilities
                    .add(InaCapabilityType.RETURN_RESULT_SET_SIZE_WHEN_LIMIT_EXCEEDED);
            baseCapabilities.add(InaCapabilityType.CAPABILITY_RS_SET_OPERAND);
            baseCapabilities.add(InaCapabilityType.CAPABILITY_RS_CELL_MEASURE);
            baseCapabilities
                    .add(InaCapabilityType.CAPABILITY_HIERARCHY_DELTA_DRILL);
            baseCapabilities.add(InaCapabilityType.HIERARCHY_LEVEl);
            baseCapabilities
                    .add(InaCapabilityType.CAPABILITY_HIERARCHY_TEXT_NAME);
            baseCapabilities.add(InaCapabilityType.EPM_VERSION);
            baseCapabilities.add(InaCapabilityType.ACCOUNT_DIMENSION);
            baseCapabilities.add(InaCapabilityType.EPM_VERSION_DIMENSION);
            baseCapabilities
                    .add(InaCapabilityType.EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS);
            baseCapabilities.add(InaCapabilityType.INPUT_READINESS);
            baseCapabilities.add(InaCapabilityType.SORT_NEW_VALUES);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.LineNumberTable(new byte[] {
                53, 102, 112, 108, 108, 140, 112, 140, 112, 140, 112, 172, 112, 140,
                112, 140, 112, 108, 140, 112, 140})]
        [IKVM.Attributes.Signature("(Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;)Ljava/util/Set<Lcom/sap/ip/bi/bics/poly/ina/req/api/type/InaCapabilityType;>;")]
        protected internal override java.util.Set newConditionalCapabilities(
                java.util.Set baseCapabilities) {
            // A new set on each call, so a caller can change the result without touching the
            // input; an input holding none of the checked capabilities yields an empty set.
            java.util.HashSet conditionalCapabilities = new java.util.HashSet();

            // Inside this method baseCapabilities is the parameter, which hides the inherited
            // field of the same name, so every check reads the set passed in.
            if (baseCapabilities
                    .contains(InaCapabilityType.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER)) {
                // The trapezoid filter brings two further capabilities with it besides itself; an
                // input holding only it yields a three-element result.
                conditionalCapabilities
                        .add(InaCapabilityType.CAPABILITY_UNIQUE_ATTRIBUTE_NAMES);
                conditionalCapabilities
                        .add(InaCapabilityType.CAPABILITY_HIERARCHY_DATA_EXCL_FILTER);
                conditionalCapabilities
                        .add(InaCapabilityType.CAPABILITY_HIERARCHY_TRAPEZOID_FILTER);
            }

            // Blocks like this copy one capability across only when the input holds it; for an
            // input {EXPAND_HIERARCHY_BOTTOM_UP, TMP_SP9} the result is
            // {EXPAND_HIERARCHY_BOTTOM_UP}, because TMP_SP9 is never checked.
            if (baseCapabilities
                    .contains(InaCapabilityType.EXPAND_HIERARCHY_BOTTOM_UP)) {
                conditionalCapabilities
                        .add(InaCapabilityType.EXPAND_HIERARCHY_BOTTOM_UP);
            }

            if (baseCapabilities
                    .contains(InaCapabilityType.RETURNED_DATA_SELECTION)) {
                conditionalCapabilities
                        .add(InaCapabilityType.RETURNED_DATA_SELECTION);
            }

            if (baseCapabilities
                    .contains(InaCapabilityType.CAPABILITY_MDS_EXPRESSION)) {
                conditionalCapabilities
                        .add(InaCapabilityType.CAPABILITY_MDS_EXPRESSION);
            }

            if (baseCapabilities
                    .contains(InaCapabilityType.EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS)) {
                conditionalCapabilities
                        .add(InaCapabilityType.EXCEPTION_AGGREGATION_DIMS_AND_FORMULAS);
            }

            if (baseCapabilities
                    .contains(InaCapabilityType.IGNORE_UNIT_VALUE_IN_AGGREGATION)) {
                conditionalCapabilities
                        .add(InaCapabilityType.IGNORE_UNIT_VALUE_IN_AGGREGATION);
            }

            // Null-as-smallest sorting also adds extended sorting, which has no check of its own,
            // so extended sorting can appear in the result without being in the input.
            if (baseCapabilities
                    .contains(InaCapabilityType.CAPABILITY_SORT_NULL_AS_SMALLEST)) {
                conditionalCapabilities
                        .add(InaCapabilityType.CAPABILITY_SORT_NULL_AS_SMALLEST);
                conditionalCapabilities
                        .add(InaCapabilityType.CAPABILITY_SUPPORT_EXTENDED_SORT);
            }

            if (baseCapabilities
                    .contains(InaCapabilityType.DATA_ENTRY_ON_UNBOOKED)) {
                conditionalCapabilities
                        .add(InaCapabilityType.DATA_ENTRY_ON_UNBOOKED);
            }

            // Being a set, the result holds each capability at most once, even though several
            // blocks could add the same constant.
            return conditionalCapabilities;
        }
    }
}
