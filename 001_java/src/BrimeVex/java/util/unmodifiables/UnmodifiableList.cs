/*
 * Extends the read-only collection view with the List operations. Indexed reads and searches
 * forward to the list the base class also wraps. The index-based mutators throw
 * UnsupportedOperationException on their own, while add(object) and remove(object) still come from
 * the base class. List iterators and sublists are returned wrapped, so nothing handed out from
 * here can change the list.
 */
namespace BrimeVex.java.util.unmodifiables
{
    using global::java.lang;
    using global::java.util;
    using Java.runtime;

    [global::IKVM.Attributes.Implements(new string[] {
            "java.util.List"})]

    internal class UnmodifiableList : global::BrimeVex.java.util.unmodifiables.UnmodifiableCollection, global::java.util.List
    {
        // Refers to the same object the base class stores, so list reads and collection reads
        // always see the same contents.
        private List mList;

        // Keeps a typed List reference as well, because the base class holds only a Collection.
        public UnmodifiableList(List iList)
            : base(iList)
        {
            mList = iList;
        }

        public void add(int index, object element)
        {
            // Throws before the index is examined, so an out-of-range index also gives
            // UnsupportedOperationException rather than an index error.
            throw new UnsupportedOperationException();
        }

        public bool addAll(int index, Collection c)
        {
            throw new UnsupportedOperationException();
        }

        public object get(int index)
        {
            // Index checking is left to the wrapped list, so an out-of-range index fails there.
            return mList.get(index);
        }

        public int indexOf(object o)
        {
            return mList.indexOf(o);
        }

        public int lastIndexOf(object o)
        {
            return mList.lastIndexOf(o);
        }

        public ListIterator listIterator()
        {
            // Delegates with 0, so both overloads return the same wrapper type.
            return listIterator(0);
        }

        // Wraps the list iterator so that add, set and remove throw.
        public ListIterator listIterator(int index)
        {
            return new UnmodifiableListIterator(mList.listIterator(index));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Signature("(I)TE;")]
        public object remove(int index)
        {
            // Throws whatever the index is. For example, remove(99) on a 3-element list reports an
            // unsupported operation, not a bad index.
            throw new UnsupportedOperationException();
        }

        public object set(int index, object element)
        {
            // Also throws for an index out of range, before any lookup.
            throw new UnsupportedOperationException();
        }

        // Sublists are wrapped as well, so they cannot be used to modify the list.
        public List subList(int fromIndex, int toIndex)
        {
            // The wrapped list's subList checks the range before any wrapper is built.
            return new UnmodifiableList(mList.subList(fromIndex, toIndex));
        }

        // Forwards every cursor move and index query, so its position and the indices it reports
        // are those of the wrapped iterator.
        private class UnmodifiableListIterator : global::java.util.ListIterator
        {
            private ListIterator mListIterator;

            public UnmodifiableListIterator(ListIterator iListIterator)
            {
                mListIterator = iListIterator;
            }

            public void add(object o)
            {
                throw new UnsupportedOperationException();
            }

            public bool hasNext()
            {
                return mListIterator.hasNext();
            }

            public bool hasPrevious()
            {
                return mListIterator.hasPrevious();
            }

            public object next()
            {
                return mListIterator.next();
            }

            public int nextIndex()
            {
                return mListIterator.nextIndex();
            }

            public object previous()
            {
                return mListIterator.previous();
            }

            public int previousIndex()
            {
                return mListIterator.previousIndex();
            }

            public void remove()
            {
                throw new UnsupportedOperationException();
            }

            public void set(object o)
            {
                // Throws even right after next or previous, so no element can be replaced through
                // the iterator.
                throw new UnsupportedOperationException();
            }
        }
    }
}
