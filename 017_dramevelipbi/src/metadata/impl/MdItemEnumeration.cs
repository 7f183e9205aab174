/*
 * Wraps a collection of IMdItem together with a single iterator created at construction.
 * hasMoreElements and nextElement walk that iterator forward once, and nothing can rewind it.
 * size, isEmpty, contains and both toArray methods read the collection directly and never move the
 * iterator, so they can be called at any point while walking.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace dramevel.ip.bi.metadata.impl
{

    public class MdItemEnumeration : java.lang.Object
    {
        /// <summary>
        /// Holds the given collection by reference rather than a copy, so size, contains and
        /// toArray reflect any later changes to it.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [Signature("Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdItem;>;")]
        private java.util.Collection collection;

        /// <summary>
        /// Created once in the constructor and never replaced; when it is used up, a new
        /// enumeration is needed to walk the items again.
        /// </summary>
        [IKVM.Attributes.Modifiers(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Final)]
        [Signature("Ljava/util/Iterator<Lcom/sap/ip/bi/metadata/IMdItem;>;")]
        private java.util.Iterator iterator;

        /// <summary>
        /// Takes the storage's elements() collection; the walk follows that collection's iteration
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 173, 104, 108, 113})]
        public MdItemEnumeration(OrderedUniqueMdItemStorage mdItemStorage)
        {
            collection = mdItemStorage.elements();
            iterator = collection.iterator();
        }

        /// <summary>
        /// Follows the Collection.toArray contract: a large-enough array is filled in place,
        /// otherwise a new array of the same runtime type is returned. The parameter is reassigned,
        /// so callers must use the return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {47, 147})]
        public virtual IMdItem[] toArray(IMdItem[] array)
        {
            array = (IMdItem[]) collection.toArray((object[]) array);
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {159, 183, 104, 103, 113})]
        [Signature("(Ljava/util/Collection<Lcom/sap/ip/bi/metadata/IMdItem;>;)V")]
        public MdItemEnumeration(java.util.Collection collection)
        {
            this.collection = collection;
            iterator = this.collection.iterator();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(54)]
        public virtual int size()
        => collection.size();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(63)]
        public virtual bool isEmpty()
        => collection.isEmpty();

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(73)]
        public virtual bool contains(IMdItem element)
        => collection.contains(element);

        /// <summary>
        /// Sizes the array exactly to the current count, for example 3 items gives a length-3
        /// array, so the collection fills it instead of allocating another.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] {32, 108, 135})]
        public virtual IMdItem[] toArray()
        {
            int count = collection.size();
            IMdItem[] array = new IMdItem[count];
            return toArray(array);
        }

        /// <summary>
        /// Returns false once every element has been returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(110)]
        public virtual bool hasMoreElements()
        => iterator.hasNext();

        /// <summary>
        /// Moves the shared iterator forward one step. Under the Iterator contract, calling it
        /// after the end throws NoSuchElementException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(119)]
        public virtual IMdItem nextElement()
        => (IMdItem) iterator.next();
    }
}
