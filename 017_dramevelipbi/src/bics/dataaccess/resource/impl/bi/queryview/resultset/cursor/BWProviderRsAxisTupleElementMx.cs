/*
 * Provider cursor for one element of a tuple on a result set axis, tied to its tuple. refreshData
 * must run before the other methods. It looks up the characteristic for the element's index, the
 * axis and the result set through the tuple, and resets the member index. On each cursor move,
 * notifyAxisCursorChange positions the axis's tuple element accessor on this element's row. It
 * then copies the member index, same-as-previous flag, display level and drill state onto the
 * consumer tuple element.
 */
namespace dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor {
    
    public class BWProviderRsAxisTupleElementMx : dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl.ProviderRsAxisTupleElementMx {
        /// <summary>
        /// Axis of the owning tuple, cached by refreshData.
        /// </summary>
        internal dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.cursor.BWProviderRsAxisMx m_providerAxis;

        
        /// <summary>
        /// Member table index of the current row less 1; it is -1 after construction, refreshData
        /// or destroy.
        /// </summary>
        private int m_memberIndex;
        
        private BWProviderRsAxisTupleMx m_providerTupleMx;
        
        private dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic m_providerCharacteristic;
        
        private BWProviderResultSetMx m_providerResultSet;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 174, 232, 57, 231, 72, 103})]
        protected internal BWProviderRsAxisTupleElementMx(BWProviderRsAxisTupleMx tuple) {
            // -1 means no row has been read yet.
            this.m_memberIndex = -1;
            this.m_providerTupleMx = tuple;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(88)]
        internal virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberAccessor getMemberAccessor() {
            // Depends on refreshData having set m_providerResultSet; before that call the field is
            // null.
            return this.m_providerResultSet.getMemberAccessor();
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(92)]
        internal virtual dramevel.ip.bi.bics.dataaccess.resource.impl.bi.selector.fieldaccessor.MemberPresentationAccessor getMemberPresentationAccessor() {
            return this.m_providerResultSet.getMemberPresentationAccessor();
        }
        
        internal virtual dramevel.ip.bi.bics.dataaccess.provider.queryview.IProviderQvCharacteristic getProviderQvCharacteristic() {
            return this.m_providerCharacteristic;
        }
        
        internal virtual int getMemberIndex() {
            return this.m_memberIndex;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(38)]
        public override global::dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvCharacteristicMemberMx createCharacteristicMemberProvider() {
            return new BWProviderQvCharacteristicMemberMx(this);
        }
        
        /// <summary>
        /// Drops the link to the tuple, which refreshData and notifyAxisCursorChange both read, so
        /// neither can be used after this.
        /// </summary>
        public override void destroy() {
            this.m_providerTupleMx = null;
            this.m_memberIndex = -1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                159, 191, 124, 113, 113, 103})]
        public override void refreshData() {
            // The consumer tuple element must already be set, because its index selects the
            // characteristic.
            this.m_providerCharacteristic = this.m_providerTupleMx.getProviderCharacteristic(this.getTupleElement().getIndex());
            this.m_providerAxis = this.m_providerTupleMx.getAxis();
            this.m_providerResultSet = this.m_providerAxis.getResultSet();
            this.m_memberIndex = -1;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] {
                11, 103, 103, 141, 108, 104, 104, 104, 143, 103, 122, 133, 199, 109, 109})]
        public override void notifyAxisCursorChange(int newIndex, int delta) {
            dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx tupleElement = this.getTupleElement();
            int elementIndex = tupleElement.getIndex();
            // Maps this element's index to its row in the tuple element accessor.
            int valueIndex = this.m_providerTupleMx.getTupleElementAccessorIndex(elementIndex);
            BWProviderRsAxisMx axis = this.m_providerTupleMx.getAxis();
            dramevel.ip.bi.bics.dataaccess.resource.impl.bi.queryview.resultset.fieldaccessors.TupleElementAccessor valueAccessor = axis.getTupleElementAccessor();
            valueAccessor.setRow(valueIndex);
            int previousMemberIndex = this.m_memberIndex;
            // The accessor's member table index is stored less 1, so 3 is kept as 2.
            this.m_memberIndex = (valueAccessor.getMemberTableIndex() - 1);
            // Only a step of exactly one row can match the previous member. With delta 1, a
            // previous and new index both equal to 2 mark the element as same as previous. Any
            // other delta, including 0 or a backward jump, clears the flag.
            if ((delta == 1)) {
                tupleElement.setIsSameAsPrevious(((previousMemberIndex != this.m_memberIndex) 
                                == false));
            }
            else {
                tupleElement.setIsSameAsPrevious(false);
            }
            // Level and drill state are read from the accessor row set above.
            tupleElement.setDisplayLevel(valueAccessor.getLevel());
            tupleElement.setInitialDrillState(valueAccessor.getDrillState());
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.NameSigAttribute("createCharacteristicMemberProvider", "()Ldramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvChara" +
                "cteristicMemberMx;")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | 
                IKVM.Attributes.Modifiers.Synthetic | 
                IKVM.Attributes.Modifiers.Bridge)]
        [IKVM.Attributes.LineNumberTableAttribute(1)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderQvCharacteristicMemberMx __n1f01b6cee58f780e09858ff6() {
            // Delegates to createCharacteristicMemberProvider, so an override of that method also
            // changes the result here.
            return this.createCharacteristicMemberProvider();
        }
    }
}
