/*
 * A fixed list holding exactly one element, kept in a one-slot ArrayList that the constructor
 * fills. Read calls are passed to that inner list, while size and isEmpty are answered as
 * constants. Each method that would change the list throws UnsupportedOperationException, as do
 * containsAll, subList and the typed toArray. Iterators are drawn from an unmodifiable view of the
 * inner list, so the element cannot be replaced or removed through them either.
 */
using java.lang;
using java.util;

namespace BrimeVex.java.util.singletons
{
    internal class SingletonList : List
    {
        /// <summary>
        /// Backing store for the one element; after construction it is never added to or removed
        /// from, since every changing method throws instead.
        /// </summary>
        private ArrayList mSingleton;

        public SingletonList(object obj)
        {
            // Capacity 1 because exactly one element is added; a null argument is stored like any
            // other value.
            mSingleton = new ArrayList(1);
            mSingleton.add(obj);
        }

        public object get(int index)
        {
            // Only index 0 is valid; any other index is rejected by the inner ArrayList with
            // IndexOutOfBoundsException.
            return mSingleton.get(index);
        }

        public int size()
        {
            return 1;
        }

        public void add(int index, object element)
        {
            throw new UnsupportedOperationException();
        }

        public bool add(object o)
        {
            throw new UnsupportedOperationException();
        }

        public bool addAll(Collection c)
        {
            throw new UnsupportedOperationException();
        }

        public bool addAll(int index, Collection c)
        {
            throw new UnsupportedOperationException();
        }

        public void clear()
        {
            throw new UnsupportedOperationException();
        }

        public bool contains(object o)
        {
            // Delegating lets the element's equals decide; a null argument matches only when the
            // stored element is null.
            return mSingleton.contains(o);
        }

        public bool containsAll(Collection c)
        {
            throw new UnsupportedOperationException();
        }

        public int indexOf(object o)
        {
            // Returns 0 when the element matches and -1 otherwise; lastIndexOf gives the same
            // answer since there is only one slot.
            return mSingleton.indexOf(o);
        }

        public bool isEmpty()
        {
            return false;
        }

        /// <summary>
        /// The iterators come from an unmodifiable view of the inner ArrayList, so their changing
        /// calls throw.
        /// </summary>
        public Iterator iterator()
        {
            return Collections.unmodifiableList(mSingleton).iterator();
        }

        public int lastIndexOf(object o)
        {
            return mSingleton.lastIndexOf(o);
        }

        public ListIterator listIterator()
        {
            return Collections.unmodifiableList(mSingleton).listIterator();
        }

        public ListIterator listIterator(int index)
        {
            return Collections.unmodifiableList(mSingleton).listIterator(index);
        }

        public object remove(int index)
        {
            throw new UnsupportedOperationException();
        }

        public bool remove(object o)
        {
            throw new UnsupportedOperationException();
        }

        public bool removeAll(Collection c)
        {
            throw new UnsupportedOperationException();
        }

        public bool retainAll(Collection c)
        {
            throw new UnsupportedOperationException();
        }

        public object set(int index, object element)
        {
            throw new UnsupportedOperationException();
        }

        public List subList(int fromIndex, int toIndex)
        {
            throw new UnsupportedOperationException();
        }

        public object[] toArray()
        {
            // Builds a fresh one-element array, so writing into the returned array does not touch
            // the stored element.
            return new object[] { mSingleton.get(0) };
        }

        public object[] toArray(object[] a)
        {
            throw new UnsupportedOperationException();
        }
    }
}
