/*
 * A set that can be shared between threads: it wraps a HashSet<T>, runs every read under a
 * ReaderWriterLockSlim read lock and every change under its write lock. Enumeration copies the
 * contents to an array under the read lock, so callers iterate a snapshot without holding the
 * lock, and later changes do not affect an iteration already in progress. Dispose releases the
 * lock object, after which lock-based members throw ObjectDisposedException. Serialization is
 * passed through to the inner HashSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using DrameVel.Cof.Framework.Extensions;

namespace DrameVel.Cof.FrameworkExt.Utils
{
    [Serializable]
    public class ConcurrentHashSet<T> : ISet<T>, IDisposable, ISerializable, IDeserializationCallback
    {
        private readonly HashSet<T> _hashSet;
        /// <summary>
        /// Recursion support lets a thread that holds the write lock take it again or take the read
        /// lock, for example when a RemoveAll predicate calls Contains on this same set.
        /// </summary>
        private readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

        public ConcurrentHashSet() => _hashSet = new HashSet<T>();
        /// <summary>
        /// A null comparer makes HashSet fall back to the default equality comparer for T.
        /// </summary>
        public ConcurrentHashSet(IEqualityComparer<T> comparer) : this(Array.Empty<T>(), comparer) { }

        public ConcurrentHashSet(IEnumerable<T> collection, IEqualityComparer<T> comparer = null) =>
            _hashSet = new HashSet<T>(collection, comparer);


        /// <summary>
        /// Dispose(false) releases nothing, because the lock is disposed only on the disposing
        /// path.
        /// </summary>
        ~ConcurrentHashSet()
        {
            Dispose(false);
        }

        public int Count => WithReadLock(() => _hashSet.Count);
        public bool IsReadOnly => false;

        public IEnumerator<T> GetEnumerator()
        {
            // Example: with {1, 2, 3}, the array [1, 2, 3] is made under the read lock; adding 4
            // during the loop does not show up in it and does not throw.
            return WithReadLock<IEnumerable<T>>(() => _hashSet.ToArray()).GetEnumerator();
        }

        public bool Add(T item)
        {
            return WithWriteLock(() => _hashSet.Add(item));
        }

        public void UnionWith(IEnumerable<T> other)
        {
            // The argument sequence is enumerated while the write lock is held, so all readers and
            // writers wait until it has been fully read.
            WithWriteLock(() => { _hashSet.UnionWith(other); });
        }

        public void IntersectWith(IEnumerable<T> other)
        {
            WithWriteLock(() => { _hashSet.IntersectWith(other); });
        }

        public void ExceptWith(IEnumerable<T> other)
        {
            WithWriteLock(() => { _hashSet.ExceptWith(other); });
        }

        public void SymmetricExceptWith(IEnumerable<T> other)
        {
            WithWriteLock(() => { _hashSet.SymmetricExceptWith(other); });
        }

        public bool IsSubsetOf(IEnumerable<T> other)
        {
            return WithReadLock(() => _hashSet.IsSubsetOf(other));
        }

        public bool IsSupersetOf(IEnumerable<T> other)
        {
            return WithReadLock(() => _hashSet.IsSupersetOf(other));
        }

        public bool IsProperSupersetOf(IEnumerable<T> other)
        {
            return WithReadLock(() => _hashSet.IsProperSupersetOf(other));
        }

        public bool IsProperSubsetOf(IEnumerable<T> other)
        {
            return WithReadLock(() => _hashSet.IsProperSubsetOf(other));
        }

        public bool Overlaps(IEnumerable<T> other)
        {
            return WithReadLock(() => _hashSet.Overlaps(other));
        }


        public bool SetEquals(IEnumerable<T> other)
        {
            return WithReadLock(() => _hashSet.SetEquals(other));
        }

        public void AddRange(IEnumerable<T> items) => WithWriteLock(() => _hashSet.AddRange(items));

        public void Clear() => WithWriteLock(() => _hashSet.Clear());
        public bool Contains(T item) => WithReadLock(() => _hashSet.Contains(item));

        public void CopyTo(T[] array, int arrayIndex) => WithWriteLock(() => _hashSet.CopyTo(array, arrayIndex));

        public bool Remove(T item) => WithWriteLock(() => _hashSet.Remove(item));

        /// <summary>
        /// Example: for {1, 2, 3, 4} and an even-number predicate, the matches are copied to [2, 4]
        /// and each successful Remove adds 1, giving 2. The copy is needed because removing from a
        /// HashSet while enumerating it throws.
        /// </summary>
        public int RemoveAll(Predicate<T> match)
        {
            return WithWriteLock(() => _hashSet.Where(item => match(item)).ToArray().Sum(item => !_hashSet.Remove(item) ? 0 : 1));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the inner set's data is written; the lock is not part of the serialized state.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            _hashSet.GetObjectData(info, context);
        }

        public void OnDeserialization(object sender)
        {
            _hashSet.OnDeserialization(sender);
        }


        #region Explicit interface implementations

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        #endregion

        #region Private methods

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _lock != null)
            {
                _lock.Dispose();
            }
        }

        /// <summary>
        /// Exits only when the lock is actually held, so the finally block does not throw on top of
        /// an exception from the function.
        /// </summary>
        private TResult WithReadLock<TResult>(Func<TResult> function)
        {
            _lock.EnterReadLock();

            try
            {
                return function();
            }
            finally
            {
                if (_lock.IsReadLockHeld)
                {
                    _lock.ExitReadLock();
                }
            }
        }

        private void WithWriteLock(Action predicate)
        {
            _lock.EnterWriteLock();

            try
            {
                predicate();
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        private TResult WithWriteLock<TResult>(Func<TResult> function)
        {
            _lock.EnterWriteLock();

            try
            {
                return function();
            }
            finally
            {
                if (_lock.IsWriteLockHeld)
                {
                    _lock.ExitWriteLock();
                }
            }
        }

        #endregion

        #region Explicit ICollection<T> overrides

        /// <summary>
        /// Only this ICollection&lt;T&gt; path rejects null; the public Add returns HashSet's bool
        /// and accepts null.
        /// </summary>
        void ICollection<T>.Add(T item)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }
            Add(item);
        }

        #endregion
    }
}
