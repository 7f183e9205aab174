/*
 * Wraps a collection of parameter references as an enumeration with one forward-only cursor, and
 * adds pass-through queries on the whole collection. The cursor is an iterator taken once in the
 * constructor, so hasMoreElements and nextElement walk the elements a single time. size, isEmpty,
 * contains and toArray always read the collection itself and are unaffected by how far the cursor
 * has moved.
 */
using System;

namespace dramevel.ip.bi.metadata.impl
{
    public class MdParameterReferenceEnumeration : java.lang.Object
    {
        
        [IKVM.Attributes.Signature("Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdParameterReference;>;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private java.util.Collection collection;

        [IKVM.Attributes.Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/metadata/IMdParameterReference;>;")]
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        private java.util.Iterator iterator;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {49, 147})]
        public virtual IMdParameterReference[] toArray(IMdParameterReference[] array) {
            // Follows Collection.toArray(Object[]): if the passed array is large enough it is
            // filled and returned, otherwise a new array of the same runtime type is made. The
            // cast back to IMdParameterReference[] relies on that runtime type.
            array = (IMdParameterReference[]) collection.toArray((object[]) array);
            return array;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 175, 104, 108, 113})]
        public MdParameterReferenceEnumeration(OrderedUniqueMdParameterReferenceStorage mdNestedParameterReferenceStorage) {
            // Keeps the collection returned by the storage's elements() rather than a copy of it.
            collection = mdNestedParameterReferenceStorage.elements();
            iterator = collection.iterator();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdParameterReference;>;)V")]
        [IKVM.Attributes.LineNumberTable(new byte[] {159, 185, 104, 103, 113})]
        public MdParameterReferenceEnumeration(java.util.Collection collection) {
            this.collection = collection;
            iterator = this.collection.iterator();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(56)]
        public virtual int size() {
            return collection.size();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(65)]
        public virtual bool isEmpty() {
            return collection.isEmpty();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(75)]
        public virtual bool contains(IMdParameterReference element) {
            return collection.contains ((object) element);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {34, 108, 135})]
        public virtual IMdParameterReference[] toArray() {
            // Sizing the array to the current count lets the collection fill it in place. With
            // three elements, for example, the returned array has length three.
            int count = collection.size();
            IMdParameterReference[] array = new IMdParameterReference[count];
            return toArray (array);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(113)]
        public virtual bool hasMoreElements() {
            return iterator.hasNext();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(122)]
        public virtual IMdParameterReference nextElement() {
            // Once the cursor has passed the last element, a further call fails with the
            // iterator's NoSuchElementException instead of returning null.
            return (IMdParameterReference) iterator.next();
        }
    }
}
