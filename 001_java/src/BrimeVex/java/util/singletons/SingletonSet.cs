/*
 * A set of exactly one element, which may be null, held directly in a field. Membership compares
 * against that element, and iteration uses a private iterator that yields it once, then throws
 * NoSuchElementException; removal through the iterator is refused.
 */
using java.lang;
using java.util;

namespace BrimeVex.java.util.singletons
{
    internal class SingletonSet : AbstractSet
    {
        private object mSingleton;

        public SingletonSet(object iSingleton)
        {
            mSingleton = iSingleton;
        }

        public override bool contains(object o)
        {
            bool contains = false;
            // Null needs its own branch because calling Equals on a null element would throw; a
            // null element matches only a null argument.
            if (mSingleton == null)
            {
                contains = o == null;
            }
            else
            {
                contains = mSingleton.Equals(o);
            }
            return contains;
        }

        public override Iterator iterator()
        {
            return new SingletonSetIterator(this);
        }

        public override int size()
        {
            return 1;
        }

        private class SingletonSetIterator : Iterator
        {
            private SingletonSet mSingletonSet;
            /// <summary>
            /// True until next has returned the element; each call to iterator makes a new
            /// iterator, so several can run independently.
            /// </summary>
            private bool mHasNext;

            public SingletonSetIterator(SingletonSet iSingletonSet)
            {
                mSingletonSet = iSingletonSet;
                mHasNext = true;
            }

            public bool hasNext()
            {
                return mHasNext;
            }

            public object next()
            {
                if (mHasNext)
                {
                    mHasNext = false;
                    return mSingletonSet.mSingleton;
                }
                throw new NoSuchElementException();
            }

            public void remove()
            {
                throw new UnsupportedOperationException();
            }
        }
    }
}
