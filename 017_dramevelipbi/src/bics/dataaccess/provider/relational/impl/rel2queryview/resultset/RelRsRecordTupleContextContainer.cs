/*
 * Holds the axis tuple element that applies to the record currently being built in a relational
 * result set. It keeps either one shared element or, when a structure member has focus, one
 * element per structure member. setStructureFocus selects a member slot by the data cell's index,
 * and setAxisTupleElement stores into that slot or the shared field. getAxisTupleElement reads
 * back by the same rule. reset clears the focus and the shared element so the next record starts
 * unfocused.
 */
namespace dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset {
    [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers)32)]
    internal sealed partial class RelRsRecordTupleContextContainer : java.lang.Object {
        internal dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElement axisTupleElementContext;

        /// <summary>
        /// One slot per structure member, sized in the constructor; data-cell indexes must fall
        /// between 0 and the member count minus one.
        /// </summary>
        internal dramevel.ip.bi.bics.dataaccess.provider.relational.impl.rel2queryview.resultset.RelRsAxisTupleElement[] axisTupleElementContextForStructureMembers;

        /// <summary>
        /// -1 means no structure focus, and any value of 0 or above selects a slot in the array.
        /// </summary>
        internal int structureFocusIndex;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)169, (byte)108 })]
        internal void setStructureFocus(RelStructureMemberDataCell dataCell) {
            structureFocusIndex = dataCell.getIndex();
        }
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)173, (byte)108, (byte)110, (byte)101, (byte)135 })]
        internal void setAxisTupleElement(RelRsAxisTupleElement element) {
            if (structureFocusIndex >= 0) {
                // With focus at index 2, the element goes to slot 2 and the shared field stays
                // unchanged.
                axisTupleElementContextForStructureMembers[structureFocusIndex] = element;
            } else {
                axisTupleElementContext = element;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)159, (byte)8, (byte)167, (byte)108 })]
        internal RelRsRecordTupleContextContainer(int structureMemberCount) {
            structureFocusIndex = -1;
            axisTupleElementContextForStructureMembers = new RelRsAxisTupleElement[structureMemberCount];
        }
        internal void reset() {
            // The per-member slots keep their contents; only the focus and the shared element are
            // cleared.
            structureFocusIndex = -1;
            axisTupleElementContext = null;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { (byte)159, (byte)181, (byte)108, (byte)142 })]
        internal RelRsAxisTupleElement getAxisTupleElement(RelStructureMemberDataCell dataCell) {
            if (structureFocusIndex >= 0) {
                // In focused mode the slot is chosen by the passed cell's index rather than by
                // structureFocusIndex, so reading another member's cell returns that member's
                // stored element.
                return axisTupleElementContextForStructureMembers[dataCell.getIndex()];
            }
            return axisTupleElementContext;
        }
    }
}
