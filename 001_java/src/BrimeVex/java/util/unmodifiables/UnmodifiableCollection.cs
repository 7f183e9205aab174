/*
 * Wraps a collection by reference and exposes the java.util Collection interface over it. Queries
 * and both toArray overloads forward to the wrapped object. Each modifying call throws before it
 * reaches the wrapped object. Iteration goes through a private iterator wrapper that forwards
 * hasNext and next but throws on remove. The wrapped reference is the only state, so size,
 * contents and order are read fresh from the wrapped collection on each call.
 */
namespace BrimeVex.java.util.unmodifiables
{
    using System;
    using global::java.lang;
    using global::java.util;
    using Java.runtime;


    /// <summary>
    /// Read-only view: reads go to the wrapped collection, so changes made to it show through, and
    /// every mutator throws UnsupportedOperationException.
    /// </summary>
    [Serializable]
    internal class UnmodifiableCollection : global::java.util.Collection, global::java.lang.Iterable
    {
        /// <summary>
        /// Set only by the constructor and never reassigned, so a view always refers to the
        /// collection it was built with.
        /// </summary>
        private Collection mCollection;

        public UnmodifiableCollection(global::java.util.Collection iCollection)
        {
            // Stores the reference, not a copy. The argument is not checked for null, so with null
            // the first forwarding call throws NullReferenceException.
            mCollection = iCollection;
        }

        [global::IKVM.Attributes.NameSig("toString", "()Ljava.lang.String;")]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public)]
        public override string ToString()
        {
            return mCollection.ToString();
        }

        public bool add(object o)
        {
            throw new UnsupportedOperationException();
        }

        public bool addAll(Collection c)
        {
            // Throws even when c is empty, so the result never depends on the argument.
            throw new UnsupportedOperationException();
        }

        public void clear()
        {
            // Throws on an already empty view too.
            throw new UnsupportedOperationException();
        }

        public bool contains(object o)
        {
            return mCollection.contains(o);
        }

        public bool containsAll(Collection c)
        {
            return mCollection.containsAll(c);
        }

        public bool isEmpty()
        {
            return mCollection.isEmpty();
        }

        /// <summary>
        /// Wraps the iterator so that remove cannot change the underlying collection.
        /// </summary>
        public Iterator iterator()
        {
            return new UnmodifiableCollectionIterator(mCollection.iterator());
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

        public int size()
        {
            return mCollection.size();
        }

        public object[] toArray()
        {
            // Returns whatever array the wrapped collection gives; whether writes to it reach the
            // collection depends on that collection.
            return mCollection.toArray();
        }

        public object[] toArray(object[] a)
        {
            // The array a is passed straight through, so whether it is filled or a new array is
            // returned is up to the wrapped collection.
            return mCollection.toArray(a);
        }

        /// <summary>
        /// Holds no position of its own, so each next call advances the wrapped iterator directly.
        /// </summary>
        private class UnmodifiableCollectionIterator : global::java.util.Iterator
        {
            private Iterator mIterator;

            public UnmodifiableCollectionIterator(Iterator iIterator)
            {
                mIterator = iIterator;
            }

            public bool hasNext()
            {
                return mIterator.hasNext();
            }

            public object next()
            {
                return mIterator.next();
            }

            public void remove()
            {
                // Throws even right after next, so no element can be removed during iteration.
                throw new UnsupportedOperationException();
            }
        }
    }
}
