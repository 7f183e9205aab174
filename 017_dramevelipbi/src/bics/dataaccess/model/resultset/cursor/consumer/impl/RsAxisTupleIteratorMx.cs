/*
 * Walks the tuples of one RsAxisMx axis in ascending index order through the java.util.Iterator
 * contract, starting at an index chosen by the caller. The tuple count is read once in the
 * constructor, and both hasNext and next compare the running index against that stored count. Each
 * tuple is fetched on demand with getTuple. The typed next and the untyped Iterator.next share one
 * index. remove is not supported.
 */
using System;
using java;
using java.util;
namespace dramevel.ip.bi.bics.dataaccess.model.resultset.cursor.consumer.impl
{
    [IKVM.Attributes.Signature("Ljava/lang/Object;Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/model/resultset/cursor/consumer/IRsAxisTupleMx;>;")]
    [IKVM.Attributes.Implements(new string[] { "java.util.Iterator" })]
    public class RsAxisTupleIteratorMx : java.lang.Object, java.util.Iterator
    {
        // Tuple count taken from the axis at construction. It is never refreshed, so it is the
        // fixed upper bound for this iterator.
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private int m_size;

        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private RsAxisMx m_axis;

        // Index of the tuple the next call to next returns. It starts at the caller's startIndex
        // and only moves forward, by one per successful next.
        private int m_index;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 173, 113, 171
        })]
        public virtual IRsAxisTupleMx next()
        {
            // Reaching the stored count throws NoSuchElementException instead of returning null,
            // which is what the Iterator contract requires.
            if (this.m_index >= this.m_size)
            {
                throw java.lang.Throwable.__unmap(new NoSuchElementException());
            }
            // Post-increment. With startIndex 2 and a count of 4, next returns tuple 2, then tuple
            // 3, and after that hasNext is false.
            int tupleIndex = this.m_index;
            this.m_index = tupleIndex + 1;
            return this.m_axis.getTuple(tupleIndex);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[]
        {
            159, 160, 104, 108, 103, 103
        })]
        internal RsAxisTupleIteratorMx(RsAxisMx axis, int startIndex)
        {
            // startIndex is not range-checked here. A start at or past the count makes hasNext
            // false from the first call.
            this.m_size = axis.getTuplesCount();
            this.m_axis = axis;
            this.m_index = startIndex;
        }

        public virtual bool hasNext()
        {
            return this.m_index < this.m_size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(40)]
        public virtual void remove()
        {
            // Always throws, so the axis cannot be changed through this iterator.
            throw java.lang.Throwable.__unmap(new java.lang.UnsupportedOperationException());
        }

        // Object-returning next, used when the iterator is reached as a plain java.util.Iterator.
        // It forwards to the typed next, so the bounds check and index advance are the same.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(1)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Synthetic | IKVM.Attributes.Modifiers.Bridge)]
        [IKVM.Attributes.NameSig("next", "()Ljava.lang.Object;")]
        public virtual object __nd605ac004b3d4aa9663ba898()
        {
            return this.next();
        }

        // Explicit interface implementation of Iterator.next. It routes through the forwarding
        // method above and ends in the typed next.
        [IKVM.Attributes.HideFromJava]
        object java.util.Iterator.next()
        {
            return this.__nd605ac004b3d4aa9663ba898();
        }
    }
}
