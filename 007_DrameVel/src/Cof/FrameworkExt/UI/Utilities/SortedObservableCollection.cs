/*
 * Keeps an observable collection sorted by a comparer: after each add or remove it re-sorts the
 * underlying list and raises one Reset. FunctorComparer adapts a Comparison delegate to IComparer.
 * Range operations run the base batch methods without their Reset, sort once, and raise a single
 * Reset themselves, with _canSort marking that a batch is running. Add, Remove and Move hide the
 * base members, so calls through a base-class reference do not sort.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using DrameVel.Cof.Framework.Logging;
using DrameVel.Cof.Interfaces.Logging;

namespace DrameVel.Cof.FrameworkExt.UI.Utilities
{
    internal sealed class FunctorComparer<T> : IComparer<T>
    {
        private readonly Comparison<T> _comparison;

        public FunctorComparer( Comparison<T> comparison )
        {
            _comparison = comparison;
        }

        public int Compare( T x, T y )
        {
            return _comparison( x, y );
        }
    }

    public class SortedObservableCollection<T> :
       ObservableCollectionWithRanges<T>, IList<T>
    {
        private readonly IComparer<T> _comparer;

        #region public methods (override)

        public SortedObservableCollection( IEnumerable<T> collection, Comparison<T> comparison )
            : this( collection, new FunctorComparer<T>( comparison ) )
        {
        }

        public SortedObservableCollection( IEnumerable<T> collection, IComparer<T> comparer )
            : base( collection )
        {
            // The initial copy is sorted with notifications suppressed, so construction raises no
            // event.
            _comparer = comparer ?? throw new ArgumentNullException( "comparer" );
            try
            {
                SuppressCollectionChangedNotifications = true;
                Sort();
            }
            finally
            {
                SuppressCollectionChangedNotifications = false;
            }
        }

        public SortedObservableCollection( IComparer<T> comparer )
            : base()
        {
            _comparer = comparer ?? throw new ArgumentNullException( "comparer" );
        }

        public SortedObservableCollection( Comparison<T> comparison )
        {
            if (comparison == null)
            {
                throw new ArgumentNullException( "comparison" );
            }
            _comparer = new FunctorComparer<T>( comparison );
        }

        /// <summary>
        /// Suppression silences the base Add's own event. After sorting, one Reset reports the new
        /// order, and it is raised even when Add or Sort throws.
        /// </summary>
        public new void Add( T item )
        {
            if (!_canSort)
            {
                base.Add( item );
            }
            else
            {
                try
                {
                    SuppressCollectionChangedNotifications = true;
                    base.Add( item );
                    Sort();
                }
                finally
                {
                    SuppressCollectionChangedNotifications = false;
                    OnCollectionChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset ) );
                }
            }
        }

        /// <summary>
        /// Reset is raised even when the item was not in the collection.
        /// </summary>
        public new void Remove( T item )
        {
            if (!_canSort)
            {
                base.Remove( item );
            }
            else
            {
                try
                {
                    SuppressCollectionChangedNotifications = true;
                    base.Remove( item );
                    Sort();
                }
                finally
                {
                    SuppressCollectionChangedNotifications = false;
                    OnCollectionChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset ) );
                }
            }
        }

        /// <summary>
        /// Moving is refused because each element's position is set by the comparer.
        /// </summary>
        public new void Move( int oldIndex, int newIndex )
        {
            throw new InvalidOperationException( "Moving items is not allowed" );
        }

        /// <summary>
        /// Example: [1, 5] plus [3, 2] is appended silently as [1, 5, 3, 2], sorted once to [1, 2,
        /// 3, 5], then one Reset follows. A null collection still raises Reset before the
        /// ArgumentNullException propagates.
        /// </summary>
        public override void AddRange( IEnumerable<T> collection, bool clear = false )
        {
            try
            {
                _canSort = false;
                AddRangeInner( collection, clear, false );
                SuppressCollectionChangedNotifications = true;
                Sort();
            }
            finally
            {
                _canSort = true;
                SuppressCollectionChangedNotifications = false;
                OnCollectionChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset ) );
            }
        }

        public override void RemoveRange( IEnumerable<T> collection )
        {
            try
            {
                _canSort = false;
                RemoveRangeInner( collection, false );
                SuppressCollectionChangedNotifications = true;
                Sort();
            }
            finally
            {
                _canSort = true;
                SuppressCollectionChangedNotifications = false;
                OnCollectionChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset ) );
            }
        }

        /// <summary>
        /// Removes the element at index through the sorting Remove, which drops the first element
        /// equal to it. An invalid index throws from the Items indexer.
        /// </summary>
        public void RemoteAt( int index )
        {
            Remove( Items[index] );
        }

        #endregion

        #region private methods
        /// <summary>
        /// Synchronized locks on the instance, which serialises sorts but not the adds and removes
        /// around them. List&lt;T&gt;.Sort is unstable, so elements the comparer calls equal may
        /// swap places. If Items is not a List&lt;T&gt;, nothing is sorted.
        /// </summary>
        [MethodImpl( MethodImplOptions.Synchronized )]
        private void Sort()
        {
            var list = Items as List<T>;
            if (_comparer != null)
            {
                list?.Sort( _comparer );
            }
        }
        #endregion

        /// <summary>
        /// Set to false only during AddRange and RemoveRange, so that Add and Remove called
        /// meanwhile skip the sort and the Reset.
        /// </summary>
        private bool _canSort = true;
    }
}
