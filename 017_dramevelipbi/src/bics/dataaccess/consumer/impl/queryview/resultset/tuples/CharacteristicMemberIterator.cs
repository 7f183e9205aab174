/*
 * Walks the elements of an RsAxisTupleBase in index order and yields each element's characteristic
 * member, giving a read-only Iterator over the tuple. It keeps the tuple and a cursor. hasNext
 * compares the cursor with tuple.size() on every call, so the bound follows the tuple's size at
 * that moment rather than a size fixed at creation.
 */
namespace dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples {

    using dramevel.ip.bi.bics.dataaccess.consumer.queryview;
    using System.Runtime.CompilerServices;
    using java;
    using java.lang;
    using java.util;

    using IKVM.Attributes;


    [Modifiers(Modifiers.Super)]
    [Signature("Ljava/lang/Object;Ljava/util/Iterator<Lcom/sap/ip/bi/bics/dataaccess/consumer/queryview/IQvCharacteristicMember;>;")]
    [SourceFile("RsAxisTupleBase.java")]
    [Implements(new string[] { "java.util.Iterator" })]
    [EnclosingMethod("dramevel.ip.bi.bics.dataaccess.consumer.impl.queryview.resultset.tuples.RsAxisTupleBase", "characteristicMemberIterator", "()Ljava.util.Iterator;")]
    [InnerClass(null, 0)]
    internal sealed class CharacteristicMemberIterator : Object, Iterator {

        [Modifiers(Modifiers.Final | Modifiers.Synthetic)]
        internal RsAxisTupleBase tuple;

        // Index of the next element to return. It starts at 0 and only rises, by one for each call
        // to next.
        internal int position;

        [LineNumberTable(new byte[] { 160, 115, 111, 39 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal CharacteristicMemberIterator(RsAxisTupleBase tuple) {
            this.tuple = tuple;
            position = 0;
        }

        [LineNumberTable(234)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool hasNext() {
            if (tuple.size() > position) {
                return true;
            }
            return false;
        }

        [LineNumberTable(244)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IQvCharacteristicMember next() {
            // Reads the element at the current index and then advances. No bound check is made
            // here, so callers should call hasNext first.
            return tuple.getElement(position++).getCharacteristicMember();
        }

        [LineNumberTable(239)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void remove() {
            // Removal is not supported: every call throws UnsupportedOperationException.
            throw Throwable.__unmap(new UnsupportedOperationException());
        }

        [LineNumberTable(1)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        object Iterator.next() {
            // The untyped Iterator.next delegates to the typed next, so both share one cursor.
            return next();
        }
    }
}
