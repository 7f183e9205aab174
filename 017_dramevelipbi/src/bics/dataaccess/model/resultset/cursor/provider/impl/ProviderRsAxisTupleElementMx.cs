/*
 * Base provider cursor for one element of an axis tuple. It stores the consumer-side tuple element
 * it is attached to, does nothing on axis cursor changes and refuses to create characteristic
 * member providers. Subclasses override those two methods to do real work.
 */
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.impl {
    
    
    [IKVM.Attributes.ImplementsAttribute(new string[] {
            "dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.provider.IProviderRsAxis" +
                "TupleElementMx"})]
    public class ProviderRsAxisTupleElementMx : ProviderCursor, IProviderRsAxisTupleElementMx, dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.@base.IRsCursorMx {
        
        // Null until setTupleElement is called; getTupleElement returns it as stored.
        private dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx m_tupleElement;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(10)]
        public ProviderRsAxisTupleElementMx() {
        }
        
        public virtual void setTupleElement(dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx tupleElement) {
            this.m_tupleElement = tupleElement;
        }
        
        public virtual dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.IRsAxisTupleElementMx getTupleElement() {
            return this.m_tupleElement;
        }
        
        // Does nothing here; an override is the place to update the tuple element when the axis
        // cursor moves.
        public virtual void notifyAxisCursorChange(int newIndex, int delta) {
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(33)]
        public virtual IProviderQvCharacteristicMemberMx createCharacteristicMemberProvider() {
            // Throws UnsupportedOperationException on every call unless a subclass overrides it.
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }
    }
}
