using java.lang;
using java.util;

namespace BrimeVex.java.util.empties
{
    /// <summary>
    /// Set with no elements; its iterator has nothing to yield and cannot remove.
    /// </summary>
    internal class EmptySet : AbstractSet
    {
        /// <summary>
        /// Each call builds a new iterator; it keeps no state, so any number of them may be used
        /// side by side.
        /// </summary>
        public override Iterator iterator()
        {
            return new EmptySetIterator();
        }

        public override int size()
        {
            return 0;
        }

        public override bool contains(object o)
        {
            return false;
        }

        private class EmptySetIterator : Iterator
        {
            public bool hasNext()
            {
                return false;
            }

            public object next()
            {
                throw new NoSuchElementException();
            }

            public void remove()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
