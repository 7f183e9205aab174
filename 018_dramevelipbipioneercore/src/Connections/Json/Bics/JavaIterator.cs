using System.Collections.Generic;
using java.util;
using Newtonsoft.Json.Linq;

namespace dramevel.ip.bi.pioneer.core.Connections.Json.Bics
{
    /// <summary>
    /// Iterator/Enumerator class to be used for generic series of objects
    /// </summary>
    /// <typeparam name="T">type of the iterated objects</typeparam>
    public class JavaIterator<T> : Iterator
    {
        /// <summary>
        /// Same advance-once protocol as the property iterator, but over any sequence, returning
        /// the element itself.
        /// </summary>
        private IEnumerator<T> _enumerator;
        private bool _hasNext;
        private bool _moveNeeded = true;

        /// <summary>
        /// Iterator/Enumerator constructor
        /// </summary>
        /// <param name="iEnumerable">a list of objects</param>
        public JavaIterator(IEnumerable<T> iEnumerable)
        {
            // The enumerator is taken eagerly, so the sequence is walked once; the iterator cannot
            // restart.
            _enumerator = iEnumerable.GetEnumerator();
        }

        /// <summary>
        /// Java iterator method, to be used in Java applications
        /// </summary>
        /// <returns>true if there is a next element</returns>
        public bool hasNext()
        {
            if (_moveNeeded)
            {
                // The cached flag keeps hasNext idempotent: calling it twice in a row still yields
                // the same next element.
                _hasNext = _enumerator.MoveNext();
                _moveNeeded = false;
            }
            return _hasNext;
        }

        /// <summary>
        /// Java iterator method, to be used in Java applications
        /// 
        /// </summary>
        /// <returns>the next element</returns>
        public object next()
        {
            if (_moveNeeded)
            {
                // Without a prior hasNext, next advances itself and ignores whether an element
                // exists.
                _enumerator.MoveNext();
            }

            object current = _enumerator.Current;
            _moveNeeded = true;
            return current;
        }

        public void remove()
        {
            throw new dramevel.ip.bi.@base.exception.BIBaseRuntimeException("not supported");
        }
    }
}
